/*
 * Carries token data as BaseDomain properties whose snake_case names match JSON keys of the same
 * spelling, which Json.NET's default name matching binds. Each setter notifies only when the value
 * differs.
 */
using Newtonsoft.Json;
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class PayPal_AccessToken : BaseDomain
	{
		private string _scope;

		private string _access_token;

		private string _token_type;

		private string _app_id;

		/// <summary>
		/// Whole seconds or any other unit are not enforced here; the int is stored exactly as set.
		/// </summary>
		private int _expires_in;

		private string _nonce;

		/// <summary>
		/// Not computed from expires_in anywhere in this class; each of the two is stored only as
		/// assigned.
		/// </summary>
		private DateTime _expiration_date;

		public string scope
		{
			get
			{
				return _scope;
			}
			set
			{
				if (!string.Equals(_scope, value, StringComparison.Ordinal))
				{
					_scope = value;
					OnPropertyChanged("scope");
				}
			}
		}

		public string access_token
		{
			get
			{
				return _access_token;
			}
			set
			{
				if (!string.Equals(_access_token, value, StringComparison.Ordinal))
				{
					_access_token = value;
					OnPropertyChanged("access_token");
				}
			}
		}

		public string token_type
		{
			get
			{
				return _token_type;
			}
			set
			{
				if (!string.Equals(_token_type, value, StringComparison.Ordinal))
				{
					_token_type = value;
					OnPropertyChanged("token_type");
				}
			}
		}

		public string app_id
		{
			get
			{
				return _app_id;
			}
			set
			{
				if (!string.Equals(_app_id, value, StringComparison.Ordinal))
				{
					_app_id = value;
					OnPropertyChanged("app_id");
				}
			}
		}

		public int expires_in
		{
			get
			{
				return _expires_in;
			}
			set
			{
				if (_expires_in != value)
				{
					_expires_in = value;
					OnPropertyChanged("expires_in");
				}
			}
		}

		public string nonce
		{
			get
			{
				return _nonce;
			}
			set
			{
				if (!string.Equals(_nonce, value, StringComparison.Ordinal))
				{
					_nonce = value;
					OnPropertyChanged("nonce");
				}
			}
		}

		public DateTime expiration_date
		{
			get
			{
				return _expiration_date;
			}
			set
			{
				// DateTime.Equals compares Ticks only and ignores Kind, so a Utc and a Local value
				// with the same ticks count as equal and raise no notification.
				if (!DateTime.Equals(_expiration_date, value))
				{
					_expiration_date = value;
					OnPropertyChanged("expiration_date");
				}
			}
		}
	}
}
