/*
 * Change-notifying shipping option with integer id, cost, list_cost and shipping_method_id,
 * currency_id and name strings, and nested EstimatedDelivery and Speed objects. Each setter
 * returns early on an equal value. Otherwise it stores the value and calls OnPropertyChanged with
 * the property's name.
 */
using System;

using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
   public class ShippingOption:BaseDomain
    {
		int _id;
		public  int id
		{
			get { return _id; }
			set 
			{
				if(_id == value)
				{
					return;
				}
				
				_id = value;
				OnPropertyChanged("id");
			}
		}

		int _cost;
		/// <summary>
		/// cost is an int, so a decimal amount needs an explicit conversion before assignment.
		/// Assigning 0 to a fresh object raises no notification.
		/// </summary>
		public  int cost
		{
			get { return _cost; }
			set 
			{
				if(_cost == value)
				{
					return;
				}
				
				_cost = value;
				OnPropertyChanged("cost");
			}
		}

		string _currency_id;
		public  string currency_id
		{
			get { return _currency_id; }
			set 
			{
				if(string.Equals(_currency_id , value))
				{
					return;
				}
				
				_currency_id = value;
				OnPropertyChanged("currency_id");
			}
		}

		int _shipping_method_id;
		public  int shipping_method_id
		{
			get { return _shipping_method_id; }
			set 
			{
				if(_shipping_method_id == value)
				{
					return;
				}
				
				_shipping_method_id = value;
				OnPropertyChanged("shipping_method_id");
			}
		}

		EstimatedDelivery _estimated_delivery;
		public  EstimatedDelivery estimated_delivery
		{
			get { return _estimated_delivery; }
			set 
			{
				// object.Equals is used for the nested objects, so whether a new instance with the
				// same content counts as a change depends on that type's Equals. Under reference
				// equality, any new instance notifies.
				if(object.Equals(_estimated_delivery , value))
				{
					return;
				}
				
				_estimated_delivery = value;
				OnPropertyChanged("estimated_delivery");
			}
		}

		string _name;
		public  string name
		{
			get { return _name; }
			set 
			{
				if(string.Equals(_name , value))
				{
					return;
				}
				
				_name = value;
				OnPropertyChanged("name");
			}
		}

		int _list_cost;
		public  int list_cost
		{
			get { return _list_cost; }
			set 
			{
				if(_list_cost == value)
				{
					return;
				}
				
				_list_cost = value;
				OnPropertyChanged("list_cost");
			}
		}

		Speed _speed;
		public  Speed speed
		{
			get { return _speed; }
			set 
			{
				if(object.Equals(_speed , value))
				{
					return;
				}
				
				_speed = value;
				OnPropertyChanged("speed");
			}
		}

   }
}
