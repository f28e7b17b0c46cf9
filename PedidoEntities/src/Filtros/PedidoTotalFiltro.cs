/*
 * Requests totals for one IdVendedorUsuario over a Periodo chosen from the nested EnumPeriodo.
 */
using System.ComponentModel.DataAnnotations;

namespace PedidoEntities.Filtros
{
    public class PedidoTotalFiltro
    {
        [Required(ErrorMessage = "Código do vendedor é obrigatório")]
        public int IdVendedorUsuario { get; set; }
        /// <summary>
        /// EnumDataType makes validation reject a number with no matching member, such as
        /// (EnumPeriodo)8.
        /// </summary>
        [Required(ErrorMessage = "Período da consulta é obrigatório")]
        [EnumDataType(typeof(EnumPeriodo))]
        public EnumPeriodo Periodo { get; set; }

        /// <summary>
        /// Values are explicit and run 0 to 7; Sete is listed last but takes 7.
        /// </summary>
        public enum EnumPeriodo
        {
            Todos = 0,
            Hoje = 1,
            Ontem = 2,
            Quinze = 3,
            Trinta = 4,
            Sessenta = 5,
            Noventa = 6,
            Sete = 7
        }
    }
}
