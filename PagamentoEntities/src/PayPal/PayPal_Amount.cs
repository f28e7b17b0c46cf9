/*
 * Groups a currency, a total and a details object as notifying BaseDomain properties.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class PayPal_Amount : BaseDomain
	{
		private string _currency;

		/// <summary>
		/// A string, not a number: "10.0" over "10.00" counts as a change and notifies, since the
		/// comparison is ordinal text, not numeric.
		/// </summary>
		private string _total;

		private PayPal_Details _details;

		public string currency
		{
			get
			{
				return _currency;
			}
			set
			{
				if (!string.Equals(_currency, value, System.StringComparison.Ordinal))
				{
					_currency = value;
					OnPropertyChanged("currency");
				}
			}
		}

		public string total
		{
			get
			{
				return _total;
			}
			set
			{
				if (!string.Equals(_total, value, System.StringComparison.Ordinal))
				{
					_total = value;
					OnPropertyChanged("total");
				}
			}
		}

		public PayPal_Details details
		{
			get
			{
				return _details;
			}
			set
			{
				// Same instance reassigned is silent, as object.Equals short-circuits on reference
				// equality.
				if (!object.Equals(_details, value))
				{
					_details = value;
					OnPropertyChanged("details");
				}
			}
		}
	}
}
