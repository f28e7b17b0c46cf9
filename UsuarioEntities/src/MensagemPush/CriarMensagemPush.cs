/*
 * Holds the input for creating a push message: a required title, an optional description, a
 * profile, an external link, an app screen id, a send time and two lists of destination ids. Each
 * setter compares the incoming value with the stored one and returns early when they match, so
 * OnPropertyChanged from BaseDomain is called only on an actual change. The setters do not check
 * the data-annotation attributes, so any string length can be stored. Those attributes take effect
 * only when a validator runs over the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class CriarMensagemPush : BaseDomain
    {
        string _titulo;
        string _descricao;
        Nullable<EnumPerfilUsuario> _idPerfilUsuario;
        string _linkExterno;
        Nullable<int> _idTelaAplicativoPush;
        System.DateTime _dataHoraEnvio;
        List<Nullable<int>> _idParceiroDestino;
        List<Nullable<int>> _idTipoParceiroDestino;

        /// <summary>
        /// A title passes only when it is not null, empty or whitespace (Required's default) and
        /// has at most 70 characters. StringLength alone lets null through, so both attributes are
        /// needed.
        /// </summary>
        [StringLength(70, ErrorMessage = "Titulo deve ter no máximo 70 caracteres.")]
        [Required(ErrorMessage = "Titulo não informado")]
        public string Titulo
        {
            get => _titulo;

            set
            {
                // Ordinal comparison is case-sensitive, so changing only the letter case counts as
                // a change. Two nulls compare equal and raise nothing.
                if (String.Equals(_titulo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _titulo = value;
                OnPropertyChanged(nameof(Titulo));
            }
        }

        /// <summary>
        /// Unlike Titulo there is no Required here. Null or empty passes, and only a length above
        /// 150 fails.
        /// </summary>
        [StringLength(150, ErrorMessage = "Descricao deve ter no máximo 150 caracteres.")]
        public string Descricao
        {
            get => _descricao;

            set
            {
                if (String.Equals(_descricao, value, StringComparison.Ordinal))
                {
                    return;
                }

                _descricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }

        public Nullable<EnumPerfilUsuario> IdPerfilUsuario
        {
            get => _idPerfilUsuario;

            set
            {
                // Nullable.Equals treats two nulls as equal and a null against any enum value as
                // different.
                if (System.Nullable.Equals(_idPerfilUsuario, value))
                {
                    return;
                }

                _idPerfilUsuario = value;
                OnPropertyChanged(nameof(IdPerfilUsuario));
            }
        }

        public string LinkExterno
        {
            get => _linkExterno;

            set
            {
                if (string.Equals(_linkExterno, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _linkExterno = value;
                OnPropertyChanged(nameof(LinkExterno));
            }
        }

        public Nullable<int> IdTelaAplicativoPush
        {
            get => _idTelaAplicativoPush;

            set
            {
                if (System.Nullable.Equals(_idTelaAplicativoPush, value))
                {
                    return;
                }

                _idTelaAplicativoPush = value;
                OnPropertyChanged(nameof(IdTelaAplicativoPush));
            }
        }

        [Required(ErrorMessage = "DataHoraEnvio não informada.")]
        public System.DateTime DataHoraEnvio
        {
            get => _dataHoraEnvio;

            set
            {
                if (System.DateTime.Equals(_dataHoraEnvio, value))
                {
                    return;
                }

                _dataHoraEnvio = value;
                OnPropertyChanged(nameof(DataHoraEnvio));
            }
        }

        public List<Nullable<int>> IdParceiroDestino
        {
            get => _idParceiroDestino;

            set
            {
                // object.Equals on a List compares references, since List does not override
                // Equals. Assigning a new list with the same items still notifies, while adding to
                // the current list in place never reaches this setter.
                if (object.Equals(_idParceiroDestino, value))
                {
                    return;
                }

                _idParceiroDestino = value;
                OnPropertyChanged(nameof(IdParceiroDestino));
            }
        }

        public List<Nullable<int>> IdTipoParceiroDestino
        {
            get => _idTipoParceiroDestino;

            set
            {
                if (object.Equals(_idTipoParceiroDestino, value))
                {
                    return;
                }

                _idTipoParceiroDestino = value;
                OnPropertyChanged(nameof(IdTipoParceiroDestino));
            }
        }
    }
}
