/*
 * Represents one dated amount together with a running total, as a BaseDomain object whose setters
 * notify only when the stored value actually changes.
 */
using System;
using SyraBex.Core.Domain;

namespace PedidoEntities
{
    public class ConsolidacaoEntrada : BaseDomain
    {
        private DateTime _data;
        public DateTime Data
        {
            get { return _data; }
            set
            {
                // DateTime.Equals compares ticks only, so two values that differ just in Kind
                // count as equal and raise no notification.
                if (DateTime.Equals(_data, value))
                    return;

                _data = value;
                OnPropertyChanged("Data");
            }
        }

        private decimal _valor;
        public decimal Valor
        {
            get { return _valor; }
            set
            {
                // decimal.Equals compares numeric value, not scale: replacing 10.0m with 10.00m
                // counts as no change, so the field keeps 10.0m and nothing is notified.
                if (decimal.Equals(_valor, value))
                    return;

                _valor = value;
                OnPropertyChanged("Valor");
            }
        }
        
        private decimal _valorAcumulado;
        public decimal ValorAcumulado
        {
            get { return _valorAcumulado; }
            set
            {
                // Only stored here; nothing in this class derives it from Valor, so whoever fills
                // it must keep the two consistent.
                if (decimal.Equals(_valorAcumulado, value))
                    return;

                _valorAcumulado = value;
                OnPropertyChanged("ValorAcumulado");
            }
        }
    }
}
