/*
 * Stores an address as seven string properties on BaseDomain, each compared ordinally and
 * notifying via OnPropertyChanged only when the text actually changes. Names are snake_case,
 * matching JSON keys of the same spelling under Json.NET's default binding.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class PayPal_Address : BaseDomain
	{
		/// <summary>
		/// Every field is null on a new instance; nothing here fills in defaults or trims input.
		/// </summary>
		private string _address_line_1;

		private string _address_line_2;

		private string _admin_area_2;

		private string _admin_area_1;

		private string _postal_code;

		private string _country_code;

		private string _type;

		public string address_line_1
		{
			get
			{
				return _address_line_1;
			}
			set
			{
				// Changing only case, as "ab" to "AB", counts as a change and notifies, as does
				// replacing null with "".
				if (!string.Equals(_address_line_1, value, System.StringComparison.Ordinal))
				{
					_address_line_1 = value;
					OnPropertyChanged("address_line_1");
				}
			}
		}

		public string address_line_2
		{
			get
			{
				return _address_line_2;
			}
			set
			{
				if (!string.Equals(_address_line_2, value, System.StringComparison.Ordinal))
				{
					_address_line_2 = value;
					OnPropertyChanged("address_line_2");
				}
			}
		}

		public string admin_area_2
		{
			get
			{
				return _admin_area_2;
			}
			set
			{
				if (!string.Equals(_admin_area_2, value, System.StringComparison.Ordinal))
				{
					_admin_area_2 = value;
					OnPropertyChanged("admin_area_2");
				}
			}
		}

		public string admin_area_1
		{
			get
			{
				return _admin_area_1;
			}
			set
			{
				if (!string.Equals(_admin_area_1, value, System.StringComparison.Ordinal))
				{
					_admin_area_1 = value;
					OnPropertyChanged("admin_area_1");
				}
			}
		}

		public string postal_code
		{
			get
			{
				return _postal_code;
			}
			set
			{
				if (!string.Equals(_postal_code, value, System.StringComparison.Ordinal))
				{
					_postal_code = value;
					OnPropertyChanged("postal_code");
				}
			}
		}

		public string country_code
		{
			get
			{
				return _country_code;
			}
			set
			{
				// No format or length check is made; whatever string arrives is stored.
				if (!string.Equals(_country_code, value, System.StringComparison.Ordinal))
				{
					_country_code = value;
					OnPropertyChanged("country_code");
				}
			}
		}

		public string type
		{
			get
			{
				return _type;
			}
			set
			{
				// type is stored as free text; the class does not check it against any fixed set
				// of values.
				if (!string.Equals(_type, value, System.StringComparison.Ordinal))
				{
					_type = value;
					OnPropertyChanged("type");
				}
			}
		}
	}
}
