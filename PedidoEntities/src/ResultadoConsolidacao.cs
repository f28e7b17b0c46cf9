/*
 * Bundles chart data, a sales summary and a list of entries into one result. It starts with no
 * null members because the constructor creates empty instances through the setters.
 */
using SyraBex.Core.Domain;
using System.Collections.Generic;

namespace PedidoEntities
{
    public class ResultadoConsolidacao : BaseDomain
    {
        private ConsolidacaoGraficoVenda _dadosGrafico;
        private ConsolidacaoResumoVenda _resumoVenda;
        private List<ConsolidacaoEntrada> _resumoExtrato;

        /// <summary>
        /// Assigning through the properties rather than the fields means each line here calls
        /// OnPropertyChanged, since the null fields differ from the new instances.
        /// </summary>
        public ResultadoConsolidacao()
        {
            DadosGrafico = new ConsolidacaoGraficoVenda();
            ResumoVenda = new ConsolidacaoResumoVenda();
            ResumoExtrato = new List<ConsolidacaoEntrada>();
        }

        public ConsolidacaoGraficoVenda DadosGrafico
        {
            get => _dadosGrafico;
            set
            {
                if (Equals(_dadosGrafico, value)) return;
                _dadosGrafico = value;
                OnPropertyChanged("DadosGrafico");
            }
        }

        public ConsolidacaoResumoVenda ResumoVenda
        {
            get => _resumoVenda;
            set
            {
                if (Equals(_resumoVenda, value)) return;
                _resumoVenda = value;
                OnPropertyChanged("ResumoVenda");
            }
        }

        public List<ConsolidacaoEntrada> ResumoExtrato
        {
            get => _resumoExtrato;
            set
            {
                // Static Equals falls back to reference equality for List, so a different list
                // holding the same items still replaces the stored one and notifies.
                if (Equals(_resumoExtrato, value)) return;
                _resumoExtrato = value;
                OnPropertyChanged("ResumoExtrato");
            }
        }
    }
}
