/*
 * Holds a minimum and a maximum amount object as notifying BaseDomain properties.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class PayPal_Annual_Sales_Volume_Range : BaseDomain
	{
		private PayPal_Minimum_Amount _minimum_amount;

		private PayPal_Maximum_Amount _maximum_amount;

		public PayPal_Minimum_Amount minimum_amount
		{
			get
			{
				return _minimum_amount;
			}
			set
			{
				// Nothing here checks that the minimum is at most the maximum; both are stored as
				// given.
				if (!object.Equals(_minimum_amount, value))
				{
					_minimum_amount = value;
					OnPropertyChanged("minimum_amount");
				}
			}
		}

		public PayPal_Maximum_Amount maximum_amount
		{
			get
			{
				return _maximum_amount;
			}
			set
			{
				if (!object.Equals(_maximum_amount, value))
				{
					_maximum_amount = value;
					OnPropertyChanged("maximum_amount");
				}
			}
		}
	}
}
