/*
 * Holds a UsuarioVinculoIXDELIO link between an IdUsuario and the PublicId, Token, Refresh_Token
 * and HashSyraBex strings, plus creation and last-update times. Setters store and notify only on a
 * change, using the exact property name as the notification key. Under Newtonsoft.Json every
 * property except EmailSyraBex is serialized, so Token and Refresh_Token appear in JSON output.
 */
using System;
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class UsuarioVinculoIXDELIO : BaseDomain
    {
        private int _idUsuarioVinculoIXDELIO;
        public int IdUsuarioVinculoIXDELIO
        {
            get { return _idUsuarioVinculoIXDELIO; }
            set
            {
                if (_idUsuarioVinculoIXDELIO == value) return;
                _idUsuarioVinculoIXDELIO = value;
                OnPropertyChanged("IdUsuarioVinculoIXDELIO");
            }
        }

        private int _idUsuario;
        public int IdUsuario
        {
            get { return _idUsuario; }
            set
            {
                if (_idUsuario == value) return;
                _idUsuario = value;
                OnPropertyChanged("IdUsuario");
            }
        }

        private string _publicId;
        public string PublicId
        {
            get { return _publicId; }
            set
            {
                if (string.Equals(_publicId, value)) return;
                _publicId = value;
                OnPropertyChanged("PublicId");
            }
        }

        private string _token;
        public string Token
        {
            get { return _token; }
            set
            {
                if (string.Equals(_token, value)) return;
                _token = value;
                OnPropertyChanged("Token");
            }
        }

        private string _refresh_token;
        public string Refresh_Token
        {
            get { return _refresh_token; }
            set
            {
                // The notification name keeps the underscore, matching the property name
                // Refresh_Token rather than the field name.
                if (string.Equals(_refresh_token, value)) return;
                _refresh_token = value;
                OnPropertyChanged("Refresh_Token");
            }
        }

        private string _hashSyraBex;
        public string HashSyraBex
        {
            get { return _hashSyraBex; }
            set
            {
                if (string.Equals(_hashSyraBex, value)) return;
                _hashSyraBex = value;
                OnPropertyChanged("HashSyraBex");
            }
        }

        /// <summary>
        /// Nullable, so null means no date has been set; the field starts as null.
        /// </summary>
        private DateTime? _dataCadastro;
        public DateTime? DataCadastro
        {
            get { return _dataCadastro; }
            set
            {
                // With nullable arguments this call binds to object.Equals. Two nulls count as
                // equal and raise nothing, a null against a date counts as different, and two
                // dates compare by ticks.
                if (DateTime.Equals(_dataCadastro, value)) return;
                _dataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }

        private DateTime? _dataUltimaAtualizacao;
        public DateTime? DataUltimaAtualizacao
        {
            get { return _dataUltimaAtualizacao; }
            set
            {
                // Uses the same null-aware comparison as DataCadastro, so setting this back to
                // null from a date does notify.
                if (DateTime.Equals(_dataUltimaAtualizacao, value)) return;
                _dataUltimaAtualizacao = value;
                OnPropertyChanged("DataUltimaAtualizacao");
            }
        }

        private string _emailSyraBex;

        /// <summary>
        /// JsonIgnore keeps this value out of Newtonsoft.Json output and skips it on input. In
        /// memory its setter still notifies like the others.
        /// </summary>
        [JsonIgnore]
        public string EmailSyraBex
        {
            get { return _emailSyraBex; }
            set
            {
                if (string.Equals(_emailSyraBex, value)) return;
                _emailSyraBex = value;
                OnPropertyChanged("EmailSyraBex");
            }
        }
    }
}
