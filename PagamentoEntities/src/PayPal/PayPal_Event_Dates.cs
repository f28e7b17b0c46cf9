/*
 * Pairs an event type string with its DateTime, notifying only on real changes.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Event_Dates : BaseDomain
    {
        private string event_type1;
        private DateTime event_date1;

        public string event_type {
            get { return event_type1; }
            set {
                if (string.Equals(event_type1, value, StringComparison.Ordinal))
                    return;
                event_type1 = value;
                OnPropertyChanged("event_type");
            }
        }

        public DateTime event_date {
            get { return event_date1; }
            set {
                // DateTime.Equals compares ticks only and ignores Kind, so replacing a Local time
                // with a Utc time of the same ticks stores nothing and raises no notification.
                if (DateTime.Equals(event_date1, value))
                    return;
                event_date1 = value;
                OnPropertyChanged("event_date");
            }
        }
    }
}
