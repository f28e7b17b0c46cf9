/*
 * Holds one seller account's link to the Mercado Pago gateway: an id, the owning
 * IdVendedorUsuario, an active flag, the token and key strings, a user id and three nullable
 * timestamps. Every property follows one pattern. The getter returns its private backing field.
 * The setter returns early when the new value equals the current one; otherwise it stores the
 * value and passes the property's name, taken with nameof, to OnPropertyChanged inherited from
 * BaseDomain. So OnPropertyChanged is called only for real changes, and renaming a property keeps
 * the name passed in step.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MercadoPago
{
    public class GatewayMercadoPago : BaseDomain
    {
        #region [ Campos ]
        private int _IdGatewayMercadoPago;
        private int _IdVendedorUsuario;
        private bool _Ativo;
        private string _Code;
        private string _AccessToken;
        private string _PublicKey;
        private string _RefreshToken;
        private string _UserId;
        /// <summary>
        /// Nullable, so a record can have no expiry. In the setter, null == null is true and null
        /// compared with a date is false, so moving from null to a date or back calls
        /// OnPropertyChanged once.
        /// </summary>
        private DateTime? _ExpiresIn;
        private DateTime? _DataCadastro;
        private DateTime? _DataAlteracao;
        #endregion
        #region [ Propriedades ]
        public int IdGatewayMercadoPago
        {
            get { return _IdGatewayMercadoPago; }
            set
            {
                // The early return means assigning the same id twice, for example 5 and then 5
                // again, calls OnPropertyChanged only for the first assignment.
                if (_IdGatewayMercadoPago == value)
                    return;
                _IdGatewayMercadoPago = value;
                OnPropertyChanged(nameof(IdGatewayMercadoPago));
            }
        }
        public int IdVendedorUsuario
        {
            get { return _IdVendedorUsuario; }
            set
            {
                if (_IdVendedorUsuario == value)
                    return;
                _IdVendedorUsuario = value;
                OnPropertyChanged(nameof(IdVendedorUsuario));
            }
        }
        public bool Ativo
        {
            get { return _Ativo; }
            set
            {
                if (_Ativo == value)
                    return;
                _Ativo = value;
                OnPropertyChanged(nameof(Ativo));
            }
        }
        public string Code
        {
            get { return _Code; }
            set
            {
                // String == compares contents, not references, so assigning a different string
                // object with the same characters returns here without a notification.
                if (_Code == value)
                    return;
                _Code = value;
                OnPropertyChanged(nameof(Code));
            }
        }
        public string AccessToken
        {
            get { return _AccessToken; }
            set
            {
                if (_AccessToken == value)
                    return;
                _AccessToken = value;
                OnPropertyChanged(nameof(AccessToken));
            }
        }
        public string PublicKey
        {
            get { return _PublicKey; }
            set
            {
                if (_PublicKey == value)
                    return;
                _PublicKey = value;
                OnPropertyChanged(nameof(PublicKey));
            }
        }
        public string RefreshToken
        {
            get { return _RefreshToken; }
            set
            {
                if (_RefreshToken == value)
                    return;
                _RefreshToken = value;
                OnPropertyChanged(nameof(RefreshToken));
            }
        }
        public string UserId
        {
            get { return _UserId; }
            set
            {
                if (_UserId == value)
                    return;
                _UserId = value;
                OnPropertyChanged(nameof(UserId));
            }
        }
        public DateTime? ExpiresIn
        {
            get { return _ExpiresIn; }
            set
            {
                // Lifted DateTime equality compares ticks only. A value with the same ticks but a
                // different Kind counts as equal, so it is not stored and raises no notification.
                if (_ExpiresIn == value)
                    return;
                _ExpiresIn = value;
                OnPropertyChanged(nameof(ExpiresIn));
            }
        }
        public DateTime? DataCadastro
        {
            get { return _DataCadastro; }
            set
            {
                if (_DataCadastro == value)
                    return;
                _DataCadastro = value;
                OnPropertyChanged(nameof(DataCadastro));
            }
        }
        public DateTime? DataAlteracao
        {
            get { return _DataAlteracao; }
            set
            {
                if (_DataAlteracao == value)
                    return;
                _DataAlteracao = value;
                OnPropertyChanged(nameof(DataAlteracao));
            }
        }
        #endregion
    }
}
