/*
 * Change-notifying receiver address with the snake_case properties street_name, street_number,
 * zip_code, city_name and state_name. Each setter returns early on an equal value. Otherwise it
 * stores the value and calls OnPropertyChanged with the property's exact name.
 */
using System;

using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
   public class ReceiverAddress:BaseDomain
    {
		string _street_name;
		public  string street_name
		{
			get { return _street_name; }
			set 
			{
				if(string.Equals(_street_name , value))
				{
					return;
				}
				
				_street_name = value;
				OnPropertyChanged("street_name");
			}
		}

		int _street_number;
		/// <summary>
		/// street_number is an int, so an unset number reads as 0, and assigning 0 to a fresh
		/// object notifies nothing.
		/// </summary>
		public  int street_number
		{
			get { return _street_number; }
			set 
			{
				if(_street_number == value)
				{
					return;
				}
				
				_street_number = value;
				OnPropertyChanged("street_number");
			}
		}

		string _zip_code;
		public  string zip_code
		{
			get { return _zip_code; }
			set 
			{
				// zip_code is kept as a string compared ordinally, stored exactly as given with no
				// format check.
				if(string.Equals(_zip_code , value))
				{
					return;
				}
				
				_zip_code = value;
				OnPropertyChanged("zip_code");
			}
		}

		string _city_name;
		public  string city_name
		{
			get { return _city_name; }
			set 
			{
				if(string.Equals(_city_name , value))
				{
					return;
				}
				
				_city_name = value;
				OnPropertyChanged("city_name");
			}
		}

		string _state_name;
		public  string state_name
		{
			get { return _state_name; }
			set 
			{
				if(string.Equals(_state_name , value))
				{
					return;
				}
				
				_state_name = value;
				OnPropertyChanged("state_name");
			}
		}

   }
}
