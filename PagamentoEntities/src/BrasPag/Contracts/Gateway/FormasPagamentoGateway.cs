/*
 * Three linked types: FormaPagamentoBraspag holds a list of DetalheBandeira, and each
 * DetalheBandeira holds its chosen Adquirente plus the list of Adquirente entries it could use.
 */
using System.Collections.Generic;

namespace PagamentoEntities.Entities.BrasPag.Contracts.Gateway
{
    public class DetalheBandeira
    {
        public int IdFormaPagamentoBandeiraUsuario { get; set; }
        public int IdVendedorUsuario { get; set; }
        public int IdFormaPagamentoBandeira { get; set; }
        public string Bandeira { get; set; }
        public Adquirente Adquirente { get; set; }
        public bool Ativo { get; set; }
        /// <summary>
        /// Both boolean flags are false when unset.
        /// </summary>
        public bool AnaliseRisco { get; set; }
        public List<Adquirente> AdquirentesDisponiveis { get; set; }
    }

    public class Adquirente
    {
        /// <summary>
        /// Nullable, so an Adquirente can exist without an id.
        /// </summary>
        public int? IdAdquirente { get; set; }
        public string Nome { get; set; }
    }

    public class FormaPagamentoBraspag
    {
        public int IdFormaPagamento { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
        public List<DetalheBandeira> FormasPagamento { get; set; }
    }
}
