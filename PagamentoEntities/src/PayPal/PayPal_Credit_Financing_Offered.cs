/*
 * Groups a financing offer's total cost, term and monthly payment, with the same compare, store
 * and notify setters as the other entities.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Credit_Financing_Offered : BaseDomain
    {
        private PayPal_Total_Cost total_cost1;
        private int term1;
        private PayPal_Monthly_Payment monthly_payment1;

        public PayPal_Total_Cost total_cost {
            get { return total_cost1; }
            set {
                // object.Equals returns true for the same reference or two nulls and otherwise
                // defers to PayPal_Total_Cost's own Equals, so whether an equal but distinct
                // instance notifies depends on that type.
                if (object.Equals(total_cost1, value))
                    return;
                total_cost1 = value;
                OnPropertyChanged("total_cost");
            }
        }

        public int term {
            get { return term1; }
            set {
                if (term1 == value)
                    return;
                term1 = value;
                OnPropertyChanged("term");
            }
        }

        public PayPal_Monthly_Payment monthly_payment {
            get { return monthly_payment1; }
            set {
                if (object.Equals(monthly_payment1, value))
                    return;
                monthly_payment1 = value;
                OnPropertyChanged("monthly_payment");
            }
        }
    }
}
