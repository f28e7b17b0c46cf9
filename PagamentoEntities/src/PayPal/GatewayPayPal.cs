/*
 * Holds one PayPal gateway record as properties on BaseDomain, each backed by a private field.
 * Every setter compares the incoming value with the stored one and calls OnPropertyChanged with
 * the property's own name only when they differ, so assigning an equal value does nothing. Strings
 * are compared ordinally, ints and bools with !=.
 */
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.PayPal
{
	public class GatewayPayPal : BaseDomain
	{
		/// <summary>
		/// Starts at 0 on a new instance, so assigning 0 first raises no notification because
		/// nothing changed.
		/// </summary>
		private int _IdGatewayPayPal;

		private int _IdVendedorUsuario;

		private string _ClientId;

		/// <summary>
		/// Kept and returned exactly as assigned; the class does no masking or transformation of
		/// its own.
		/// </summary>
		private string _Secret;

		/// <summary>
		/// A new instance starts with Ativo false, and setting false then is silent.
		/// </summary>
		private bool _Ativo;

		private string _MerchantId;

		private bool _PermissionsGranted;

		private string _AccountStatus;

		private bool _IsEmailConfirmed;

		private string _MerchantIdInPayPal;

		public int IdGatewayPayPal
		{
			get
			{
				return _IdGatewayPayPal;
			}
			set
			{
				if (_IdGatewayPayPal != value)
				{
					_IdGatewayPayPal = value;
					// The literal must match the property name by hand; renaming the property
					// means renaming this string with it, since nothing in the code ties the two
					// together.
					OnPropertyChanged("IdGatewayPayPal");
				}
			}
		}

		public int IdVendedorUsuario
		{
			get
			{
				return _IdVendedorUsuario;
			}
			set
			{
				if (_IdVendedorUsuario != value)
				{
					_IdVendedorUsuario = value;
					OnPropertyChanged("IdVendedorUsuario");
				}
			}
		}

		public string ClientId
		{
			get
			{
				return _ClientId;
			}
			set
			{
				// Ordinal comparison is case-sensitive: "abc" over "ABC" notifies, and so does ""
				// over null, since null and the empty string count as different values.
				if (!string.Equals(_ClientId, value, System.StringComparison.Ordinal))
				{
					_ClientId = value;
					OnPropertyChanged("ClientId");
				}
			}
		}

		public string Secret
		{
			get
			{
				return _Secret;
			}
			set
			{
				if (!string.Equals(_Secret, value, System.StringComparison.Ordinal))
				{
					_Secret = value;
					OnPropertyChanged("Secret");
				}
			}
		}

		public bool Ativo
		{
			get
			{
				return _Ativo;
			}
			set
			{
				if (_Ativo != value)
				{
					_Ativo = value;
					OnPropertyChanged("Ativo");
				}
			}
		}

		public string MerchantId
		{
			get
			{
				return _MerchantId;
			}
			set
			{
				if (!string.Equals(_MerchantId, value, System.StringComparison.Ordinal))
				{
					_MerchantId = value;
					OnPropertyChanged("MerchantId");
				}
			}
		}

		public bool PermissionsGranted
		{
			get
			{
				return _PermissionsGranted;
			}
			set
			{
				if (_PermissionsGranted != value)
				{
					_PermissionsGranted = value;
					OnPropertyChanged("PermissionsGranted");
				}
			}
		}

		public string AccountStatus
		{
			get
			{
				return _AccountStatus;
			}
			set
			{
				if (!string.Equals(_AccountStatus, value, System.StringComparison.Ordinal))
				{
					_AccountStatus = value;
					OnPropertyChanged("AccountStatus");
				}
			}
		}

		public bool IsEmailConfirmed
		{
			get
			{
				return _IsEmailConfirmed;
			}
			set
			{
				if (_IsEmailConfirmed != value)
				{
					_IsEmailConfirmed = value;
					OnPropertyChanged("IsEmailConfirmed");
				}
			}
		}

		public string MerchantIdInPayPal
		{
			get
			{
				return _MerchantIdInPayPal;
			}
			set
			{
				if (!string.Equals(_MerchantIdInPayPal, value, System.StringComparison.Ordinal))
				{
					_MerchantIdInPayPal = value;
					OnPropertyChanged("MerchantIdInPayPal");
				}
			}
		}
	}
}
