/*
 * Models an account status payload as notifying BaseDomain properties, with snake_case names that
 * Json.NET's default matching binds to keys of the same spelling. Scalars notify on value change;
 * the two lists notify only when a different list reference (or null) is assigned, never when
 * items are added or removed.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class PayPal_Account_Status : BaseDomain
	{
		private string _merchant_id;

		private string _tracking_id;

		/// <summary>
		/// Null until assigned; code reading products must allow for null as well as an empty list.
		/// </summary>
		private List<PayPal_Product> _products;

		private bool _payments_receivable;

		private bool _primary_email_confirmed;

		private List<PayPal_Oauth_Integration> _oauth_integrations;

		public string merchant_id
		{
			get
			{
				return _merchant_id;
			}
			set
			{
				if (!string.Equals(_merchant_id, value, System.StringComparison.Ordinal))
				{
					_merchant_id = value;
					OnPropertyChanged("merchant_id");
				}
			}
		}

		public string tracking_id
		{
			get
			{
				return _tracking_id;
			}
			set
			{
				if (!string.Equals(_tracking_id, value, System.StringComparison.Ordinal))
				{
					_tracking_id = value;
					OnPropertyChanged("tracking_id");
				}
			}
		}

		public List<PayPal_Product> products
		{
			get
			{
				return _products;
			}
			set
			{
				// Adding to or removing from the current list never reaches this setter, so no
				// notification follows; only swapping in another list (or null) notifies.
				if (!object.Equals(_products, value))
				{
					_products = value;
					OnPropertyChanged("products");
				}
			}
		}

		public bool payments_receivable
		{
			get
			{
				return _payments_receivable;
			}
			set
			{
				if (_payments_receivable != value)
				{
					_payments_receivable = value;
					OnPropertyChanged("payments_receivable");
				}
			}
		}

		public bool primary_email_confirmed
		{
			get
			{
				return _primary_email_confirmed;
			}
			set
			{
				if (_primary_email_confirmed != value)
				{
					_primary_email_confirmed = value;
					OnPropertyChanged("primary_email_confirmed");
				}
			}
		}

		public List<PayPal_Oauth_Integration> oauth_integrations
		{
			get
			{
				return _oauth_integrations;
			}
			set
			{
				if (!object.Equals(_oauth_integrations, value))
				{
					_oauth_integrations = value;
					OnPropertyChanged("oauth_integrations");
				}
			}
		}
	}
}
