/*
 * Aggregates the statistics panel result: a GMV total, its count, the average ticket, the per-card
 * Estatisticas list and the top-selling ProdutoTopVenda list. TicketMedio is stored as given, and
 * no code here computes it from GMV and QuantidadeGmv. Keeping those three values consistent is
 * left to the code that fills this object.
 */
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace UsuarioEntities.Metricas
{
    public class ResultPainelEstatisticas : BaseDomain
    {
        decimal _GMV;
        int _quantidadeGmv;
        decimal _ticketMedio;
        List<Estatisticas> _quadrosEstatisticas;
        List<ProdutoTopVenda> _topProdutosVendidos;

        public decimal GMV
        {
            get => _GMV;

            set
            {
                // Decimal equality ignores trailing zeros, so 100m and 100.00m are treated as no
                // change.
                if (decimal.Equals(_GMV, value))
                {
                    return;
                }

                _GMV = value;
                OnPropertyChanged(nameof(GMV));
            }
        }

        public int QuantidadeGmv
        {
            get => _quantidadeGmv;

            set
            {
                if (_quantidadeGmv == value)
                {
                    return;
                }

                _quantidadeGmv = value;
                OnPropertyChanged(nameof(QuantidadeGmv));
            }
        }

        public decimal TicketMedio
        {
            get => _ticketMedio;

            set
            {
                if (decimal.Equals(_ticketMedio, value))
                {
                    return;
                }

                _ticketMedio = value;
                OnPropertyChanged(nameof(TicketMedio));
            }
        }

        public List<Estatisticas> QuadrosEstatisticas
        {
            get => _quadrosEstatisticas;

            set
            {
                // Lists compare by reference; only assigning a different list instance notifies.
                if (object.Equals(_quadrosEstatisticas, value))
                {
                    return;
                }

                _quadrosEstatisticas = value;
                OnPropertyChanged(nameof(QuadrosEstatisticas));
            }
        }

        public List<ProdutoTopVenda> TopProdutosVendidos
        {
            get => _topProdutosVendidos;

            set
            {
                if (object.Equals(_topProdutosVendidos, value))
                {
                    return;
                }

                _topProdutosVendidos = value;
                OnPropertyChanged(nameof(TopProdutosVendidos));
            }
        }
    }
}
