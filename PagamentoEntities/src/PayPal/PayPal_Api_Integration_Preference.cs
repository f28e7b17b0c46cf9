/*
 * Wraps one nested object as a notifying BaseDomain property, raised only on a different value.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class PayPal_Api_Integration_Preference : BaseDomain
	{
		private PayPal_Rest_Api_Integration _rest_api_integration;

		public PayPal_Rest_Api_Integration rest_api_integration
		{
			get
			{
				return _rest_api_integration;
			}
			set
			{
				if (!object.Equals(_rest_api_integration, value))
				{
					_rest_api_integration = value;
					OnPropertyChanged("rest_api_integration");
				}
			}
		}
	}
}
