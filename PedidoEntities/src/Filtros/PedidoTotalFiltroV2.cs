/*
 * Carries only Periodo, reusing PedidoTotalFiltro.EnumPeriodo and its validation, without
 * IdVendedorUsuario.
 */
using System.ComponentModel.DataAnnotations;

namespace PedidoEntities.Filtros
{

    public class PedidoTotalFiltroV2
    {

        [Required(ErrorMessage = "Período da consulta é obrigatório")]
        [EnumDataType(typeof(PedidoTotalFiltro.EnumPeriodo))]
        public PedidoTotalFiltro.EnumPeriodo Periodo { get; set; }
    }
}
