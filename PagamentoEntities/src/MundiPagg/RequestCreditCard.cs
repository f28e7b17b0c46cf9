/*
 * Defines the credit card and debit card request parts. Both wrap a RequestCard and a
 * RequestAuthentication, and the credit variant also carries an installment count and a capture
 * flag. Setters skip values equal to the stored one and otherwise store them and pass the property
 * name to the inherited OnPropertyChanged. The two classes share no base beyond BaseDomain, so a
 * change made to one class's members is not picked up by the other.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class RequestCreditCard : BaseDomain
    {
        private int installmentsField;

        private bool captureField;

        private bool recurrenceField;

        private RequestCard cardField;

        private RequestAuthentication authenticationField;


        public int installments
        {
            get
            {
                return this.installmentsField;
            }
            set
            {
                // installments starts at 0 and is not range-checked. Setting 0 on a new object
                // notifies nothing; setting 3 notifies once, and a second 3 is skipped because
                // int.Equals finds no change.
                if ((this.installmentsField.Equals(value)))
                    return;

                this.installmentsField = value;
                OnPropertyChanged("installments");
            }
        }


        public bool capture
        {
            get
            {
                return this.captureField;
            }
            set
            {
                // Both bool flags default to false, so on a fresh object only assigning true
                // counts as a change.
                if ((this.captureField.Equals(value)))
                    return;

                this.captureField = value;
                OnPropertyChanged("capture");
            }
        }


        public bool recurrence
        {
            get
            {
                return this.recurrenceField;
            }
            set
            {
                if ((this.recurrenceField.Equals(value)))
                    return;

                this.recurrenceField = value;
                OnPropertyChanged("recurrence");
            }
        }


        public RequestCard card
        {
            get
            {
                return this.cardField;
            }
            set
            {
                if (object.Equals(this.cardField, value))
                    return;

                this.cardField = value;
                OnPropertyChanged("card");
            }
        }


        public RequestAuthentication authentication
        {
            get
            {
                return authenticationField;
            }
            set
            {
                if (object.Equals(this.authenticationField, value))
                    return;

                this.authenticationField = value;
                OnPropertyChanged("authentication");
            }
        }
    }

	/// <summary>
	/// Mirrors RequestCreditCard without installments or capture. Its recurrence, card and
	/// authentication setters use the same equality guards.
	/// </summary>
	public class RequestDebitCard : BaseDomain
    {
        private bool recurrenceField;

        private RequestCard cardField;

        private RequestAuthentication authenticationField;


        public bool recurrence
        {
            get
            {
                return this.recurrenceField;
            }
            set
            {
                if ((this.recurrenceField.Equals(value)))
                    return;

                this.recurrenceField = value;
                OnPropertyChanged("recurrence");
            }
        }


        public RequestCard card
        {
            get
            {
                return this.cardField;
            }
            set
            {
                // object.Equals defers to RequestCard's Equals when the type overrides it.
                // Otherwise only a different instance counts as a change, even if its fields
                // match.
                if (object.Equals(this.cardField, value))
                    return;

                this.cardField = value;
                OnPropertyChanged("card");
            }
        }


        public RequestAuthentication authentication
        {
            get
            {
                return authenticationField;
            }
            set
            {
                if (object.Equals(this.authenticationField, value))
                    return;

                this.authenticationField = value;
                OnPropertyChanged("authentication");
            }
        }
    }

}
