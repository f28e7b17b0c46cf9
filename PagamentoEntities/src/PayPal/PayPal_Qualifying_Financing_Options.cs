/*
 * Describes one financing option as nine properties: a credit financing object, nested amount
 * objects for the minimum, monthly payment, discount, total interest and total cost, two rates
 * held as strings, and a boolean flag. Object setters compare with object.Equals, string setters
 * compare ordinally, and the flag compares with ==. A matching value returns early, and a
 * different one is stored and then announced through the inherited OnPropertyChanged with the
 * property's name.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
    public class PayPal_Qualifying_Financing_Options : BaseDomain
    {
        private PayPal_Credit_Financing credit_financing_;
        public PayPal_Credit_Financing credit_financing
        {
            get { return credit_financing_; }
            set
            {
                if (object.Equals(credit_financing_, value)) { return; }
                credit_financing_ = value;
                OnPropertyChanged("credit_financing");
            }
        }

        private PayPal_Min_Amount min_amount_;
        public PayPal_Min_Amount min_amount
        {
            get { return min_amount_; }
            set
            {
                // Two nulls or the same instance count as equal; beyond that the amount type's own
                // Equals decides, so a fresh object carrying the same figures may still notify.
                if (object.Equals(min_amount_, value)) { return; }
                min_amount_ = value;
                OnPropertyChanged("min_amount");
            }
        }

        private string monthly_percentage_rate_;
        public string monthly_percentage_rate
        {
            get { return monthly_percentage_rate_; }
            set
            {
                // The rate is text, not a number: replacing "1.5" with "1.50" is an ordinal change
                // that stores the value and notifies, although the numeric value is the same.
                if (string.Equals(monthly_percentage_rate_, value, System.StringComparison.Ordinal)) { return; }
                monthly_percentage_rate_ = value;
                OnPropertyChanged("monthly_percentage_rate");
            }
        }

        private PayPal_Monthly_Payment monthly_payment_;
        public PayPal_Monthly_Payment monthly_payment
        {
            get { return monthly_payment_; }
            set
            {
                if (object.Equals(monthly_payment_, value)) { return; }
                monthly_payment_ = value;
                OnPropertyChanged("monthly_payment");
            }
        }

        private PayPal_Discount_Amount discount_amount_;
        public PayPal_Discount_Amount discount_amount
        {
            get { return discount_amount_; }
            set
            {
                if (object.Equals(discount_amount_, value)) { return; }
                discount_amount_ = value;
                OnPropertyChanged("discount_amount");
            }
        }

        private string discount_percentage_;
        public string discount_percentage
        {
            get { return discount_percentage_; }
            set
            {
                // discount_percentage follows the same rule, so "10" and "10.0" differ.
                if (string.Equals(discount_percentage_, value, System.StringComparison.Ordinal)) { return; }
                discount_percentage_ = value;
                OnPropertyChanged("discount_percentage");
            }
        }

        private PayPal_Total_Interest total_interest_;
        public PayPal_Total_Interest total_interest
        {
            get { return total_interest_; }
            set
            {
                if (object.Equals(total_interest_, value)) { return; }
                total_interest_ = value;
                OnPropertyChanged("total_interest");
            }
        }

        private PayPal_Total_Cost total_cost_;
        public PayPal_Total_Cost total_cost
        {
            get { return total_cost_; }
            set
            {
                if (object.Equals(total_cost_, value)) { return; }
                total_cost_ = value;
                OnPropertyChanged("total_cost");
            }
        }

        private bool paypal_subsidy_;
        public bool paypal_subsidy
        {
            get { return paypal_subsidy_; }
            set
            {
                // The field starts as false, so setting false on a new instance returns early and
                // raises nothing; only true, or a later switch back, notifies.
                if (paypal_subsidy_ == value) { return; }
                paypal_subsidy_ = value;
                OnPropertyChanged("paypal_subsidy");
            }
        }
    }
}
