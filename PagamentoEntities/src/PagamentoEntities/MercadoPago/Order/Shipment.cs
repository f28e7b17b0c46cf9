/*
 * Holds a single ReceiverAddress and calls OnPropertyChanged when the reference is replaced by one
 * that object.Equals considers different.
 */
using System;

using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
   public class Shipment:BaseDomain
    {
		ReceiverAddress _receiver_address;
		public  ReceiverAddress receiver_address
		{
			get { return _receiver_address; }
			set 
			{
				if(object.Equals(_receiver_address , value))
				{
					return;
				}
				
				_receiver_address = value;
				OnPropertyChanged("receiver_address");
			}
		}

   }
}
