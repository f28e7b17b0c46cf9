/*
 * Pairs an amount with an item list as two notifying properties on BaseDomain, each stored as the
 * reference it is given.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class PayPalCreateOrder : BaseDomain
	{
		private PayPal_Amount _PayPal_Amount;

		private PayPal_Item_List _PayPal_Item_List;

		public PayPal_Amount PayPal_Amount
		{
			get
			{
				return _PayPal_Amount;
			}
			set
			{
				// object.Equals returns true at once for the same reference, so assigning back the
				// instance already held is silent, even if that instance was changed in place.
				if (!object.Equals(_PayPal_Amount, value))
				{
					_PayPal_Amount = value;
					OnPropertyChanged("PayPal_Amount");
				}
			}
		}

		public PayPal_Item_List PayPal_Item_List
		{
			get
			{
				return _PayPal_Item_List;
			}
			set
			{
				if (!object.Equals(_PayPal_Item_List, value))
				{
					_PayPal_Item_List = value;
					OnPropertyChanged("PayPal_Item_List");
				}
			}
		}
	}
}
