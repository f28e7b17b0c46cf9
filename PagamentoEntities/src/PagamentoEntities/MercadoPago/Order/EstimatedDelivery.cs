/*
 * Holds a delivery date plus start and end times typed as object. Each setter stores the value and
 * notifies only when it differs from the current one.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
    public class EstimatedDelivery : BaseDomain
    {
        private DateTime _date;
        private object _time_from;
        private object _time_to;

        public DateTime date
        {
            get { return _date; }
            set
            {
                // DateTime.Equals compares ticks only, so a UTC value and a Local value with the
                // same ticks count as equal; the new value's Kind is then not stored.
                if (DateTime.Equals(_date, value))
                    return;
                _date = value;
                OnPropertyChanged("date");
            }
        }
        public object time_from
        {
            get { return _time_from; }
            set
            {
                if (Equals(_time_from, value))
                    return;
                _time_from = value;
                OnPropertyChanged("time_from");
            }
        }
        public object time_to
        {
            get { return _time_to; }
            set
            {
                if (Equals(_time_to, value))
                    return;
                _time_to = value;
                OnPropertyChanged("time_to");
            }
        }
    }
}
