/*
 * Change-notifying id and name strings. The setters compare ordinally and case-sensitively, so
 * only a real change stores the value and calls OnPropertyChanged.
 */
using System;

using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
   public class State:BaseDomain
    {
		string _id;
		public  string id
		{
			get { return _id; }
			set 
			{
				if(string.Equals(_id , value))
				{
					return;
				}
				
				_id = value;
				OnPropertyChanged("id");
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

   }
}
