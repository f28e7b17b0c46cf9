/*
 * Represents a stored push message: its id, the user id, title, description, send time, optional
 * profile, external link and app screen id. It repeats CriarMensagemPush's message fields, without
 * the destination lists or validation attributes, and adds the two integer ids. Every setter
 * returns early when the incoming value equals the stored one, so OnPropertyChanged fires only on
 * real changes.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class MensagemPush : BaseDomain
    {
        int _idMensagemPush;
        int _idUsuario;
        string _titulo;
        string _descricao;
        DateTime _dataHoraEnvio;
        Nullable<EnumPerfilUsuario> _idPerfilUsuario;
        string _linkExterno;
        Nullable<int> _idTelaAplicativoPush;

        public int IdMensagemPush
        {
            get => _idMensagemPush;

            set
            {
                // Plain int comparison. The default 0 is also the starting value, so assigning 0
                // to a fresh instance raises no notification.
                if (_idMensagemPush == value)
                {
                    return;
                }

                _idMensagemPush = value;
                OnPropertyChanged(nameof(IdMensagemPush));
            }
        }

        public int IdUsuario
        {
            get => _idUsuario;

            set
            {
                if (_idUsuario == value)
                {
                    return;
                }

                _idUsuario = value;
                OnPropertyChanged(nameof(IdUsuario));
            }
        }

        public string Titulo
        {
            get => _titulo;

            set
            {
                // Ordinal, case-sensitive match; null to null is treated as unchanged.
                if (String.Equals(_titulo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _titulo = value;
                OnPropertyChanged(nameof(Titulo));
            }
        }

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

        public DateTime DataHoraEnvio
        {
            get => _dataHoraEnvio;

            set
            {
                // DateTime.Equals compares ticks only. Two values with the same ticks but a
                // different Kind (Local vs Utc) count as equal, so the Kind of the later value is
                // not stored.
                if (DateTime.Equals(_dataHoraEnvio, value))
                {
                    return;
                }

                _dataHoraEnvio = value;
                OnPropertyChanged(nameof(DataHoraEnvio));
            }
        }

        public Nullable<EnumPerfilUsuario> IdPerfilUsuario
        {
            get => _idPerfilUsuario;

            set
            {
                // A null profile and a set profile differ; two nulls are equal and skip the
                // notification.
                if (Nullable.Equals(_idPerfilUsuario, value))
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
                if (String.Equals(_linkExterno, value, StringComparison.Ordinal))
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
                // Same null-aware check as IdPerfilUsuario, applied to the screen id.
                if (Nullable.Equals(_idTelaAplicativoPush, value))
                {
                    return;
                }

                _idTelaAplicativoPush = value;
                OnPropertyChanged(nameof(IdTelaAplicativoPush));
            }
        }
    }
}
