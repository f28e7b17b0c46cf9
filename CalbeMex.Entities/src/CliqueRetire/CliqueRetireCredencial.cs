/*
 * Holds an AppId and AppKey pair tied to a partner id and a user id, with an active flag and
 * creation and change timestamps.
 */
using System;
using SyraBex.Core.Domain;

namespace CalbeMex.Entities.CliqueRetire
{
    public class CliqueRetireCredencial : BaseDomain
    {
        public int IdParceiro { get; set; }
        public int IdUsuario { get; set; }
        public string AppId { get; set; }
        public string AppKey { get; set; }
        public bool Ativo { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue, never null.
        /// </summary>
        public DateTime DataCadastro { get; set; }
        public DateTime DataAlteracao { get; set; }
    }
}
