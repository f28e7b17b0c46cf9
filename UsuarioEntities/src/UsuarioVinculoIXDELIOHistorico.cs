/*
 * Keeps one history row for a UsuarioVinculoIXDELIO link: a PublicId, an Ativo flag and a Data
 * time, plus an internal id and creation and update times. The three JsonIgnore properties stay
 * out of Newtonsoft.Json output, so serialized history carries only PublicId, Ativo and Data.
 * Setters skip unchanged values and otherwise call OnPropertyChanged with the property name.
 */
using System;
using Newtonsoft.Json;
using SyraBex.Core.Domain;

namespace UsuarioEntities
{
    public class UsuarioVinculoIXDELIOHistorico : BaseDomain
    {
        private int _idUsuarioVinculoIXDELIOHistorico;

        /// <summary>
        /// Ignored in JSON, so a deserialized entry keeps this id at 0 until code assigns it.
        /// </summary>
        [JsonIgnore]
        public int IdUsuarioVinculoIXDELIOHistorico
        {
            get { return _idUsuarioVinculoIXDELIOHistorico; }
            set
            {
                if (_idUsuarioVinculoIXDELIOHistorico == value) return;
                _idUsuarioVinculoIXDELIOHistorico = value;
                OnPropertyChanged("IdUsuarioVinculoIXDELIOHistorico");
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

        /// <summary>
        /// Defaults to false here, whereas UsuarioParceiro.Ativo starts as true.
        /// </summary>
        private bool _ativo;
        public bool Ativo
        {
            get { return _ativo; }
            set
            {
                if (_ativo == value) return;
                _ativo = value;
                OnPropertyChanged("Ativo");
            }
        }

        /// <summary>
        /// Not nullable, so an unset Data reads as DateTime.MinValue and is serialized with that
        /// value.
        /// </summary>
        private DateTime _data;
        public DateTime Data
        {
            get { return _data; }
            set
            {
                if (DateTime.Equals(_data, value)) return;
                _data = value;
                OnPropertyChanged("Data");
            }
        }

        private DateTime? _dataCadastro;

        [JsonIgnore]
        public DateTime? DataCadastro
        {
            get { return _dataCadastro; }
            set
            {
                if (DateTime.Equals(_dataCadastro, value)) return;
                _dataCadastro = value;
                OnPropertyChanged("DataCadastro");
            }
        }

        private DateTime? _dataUltimaAtualizacao;

        [JsonIgnore]
        public DateTime? DataUltimaAtualizacao
        {
            get { return _dataUltimaAtualizacao; }
            set
            {
                if (DateTime.Equals(_dataUltimaAtualizacao, value)) return;
                _dataUltimaAtualizacao = value;
                OnPropertyChanged("DataUltimaAtualizacao");
            }
        }
    }
}
