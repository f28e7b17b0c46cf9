/*
 * Flat record of name, contact, document, address, status and dates, made of plain auto-properties
 * with no notification or validation.
 */
namespace UsuarioEntities
{
    using System;

    public class ExportacaoProprietario
    {
        public string Codigo { get; set; }

        public string Nome { get; set; }

        public string NomeFantasia { get; set; }

        public string Celular { get; set; }

        public string Email { get; set; }

        public string TipoPessoa { get; set; }

        public string CpfCnpj { get; set; }

        public string Cep { get; set; }

        public string Endereco { get; set; }

        public string Numero { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string Estado { get; set; }

        /// <summary>
        /// Non-nullable, so it defaults to DateTime.MinValue; UltimoAcesso is nullable and stays
        /// null when absent.
        /// </summary>
        public DateTime DataCadastro { get; set; }

        public string Status { get; set; }

        public DateTime? UltimoAcesso { get; set; }
    }
}
