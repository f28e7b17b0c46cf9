/*
 * Change-notifying pair of integers, handling and shipping. Each setter ignores an equal value;
 * otherwise it stores the value and calls OnPropertyChanged with the property's name.
 */
using SyraBex.Core.Domain;

namespace PagamentoEntities.MercadoPago.Order
{
   public class Speed:BaseDomain
    {
		int _handling;
		public  int handling
		{
			get { return _handling; }
			set 
			{
				if(_handling == value)
				{
					return;
				}
				
				_handling = value;
				OnPropertyChanged("handling");
			}
		}

		int _shipping;
		public  int shipping
		{
			get { return _shipping; }
			set 
			{
				if(_shipping == value)
				{
					return;
				}
				
				_shipping = value;
				OnPropertyChanged("shipping");
			}
		}

   }
}
