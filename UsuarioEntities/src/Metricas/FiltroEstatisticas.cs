/*
 * Filters a statistics query by name and an optional date range. Both dates are nullable so either
 * end can be left open. Nothing checks that DataInicial comes before DataFinal. Setters raise
 * OnPropertyChanged only when the value changes.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities.Metricas
{
    public class FiltroEstatisticas : BaseDomain
    {
        String _nome;
        Nullable<System.DateTime> _dataInicial;
        Nullable<System.DateTime> _dataFinal;

        public String Nome
        {
            get => _nome;

            set
            {
                if (String.Equals(_nome, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        public Nullable<System.DateTime> DataInicial
        {
            get => _dataInicial;

            set
            {
                // Nullable.Equals compares the dates by ticks when both are set and treats two
                // nulls as equal.
                if (System.Nullable.Equals(_dataInicial, value))
                {
                    return;
                }

                _dataInicial = value;
                OnPropertyChanged(nameof(DataInicial));
            }
        }

        public Nullable<System.DateTime> DataFinal
        {
            get => _dataFinal;

            set
            {
                if (System.Nullable.Equals(_dataFinal, value))
                {
                    return;
                }

                _dataFinal = value;
                OnPropertyChanged(nameof(DataFinal));
            }
        }
    }
}
