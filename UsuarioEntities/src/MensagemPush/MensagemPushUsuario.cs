/*
 * Change-notifying entity for a push message: an id, a title, a text, a send time, an external
 * link, a target screen and three nullable timestamps. Every setter skips values equal to the
 * stored one. Otherwise it stores the value and calls OnPropertyChanged with the property's name.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class MensagemPushUsuario : BaseDomain
    {
        /// <summary>
        /// Backing field for IdMensagemPush, even though its name differs from the property's.
        /// </summary>
        private int iMensagemPush;
        public int IdMensagemPush
        {
            get => iMensagemPush;
            set
            {
                if (iMensagemPush == value)
                    return;
                iMensagemPush = value;
                OnPropertyChanged(nameof(IdMensagemPush));
            }
        }

        private string iTitulo;
        public string Titulo
        {
            get => iTitulo;
            set
            {
                // Ordinal, case-sensitive comparison; two nulls count as equal, so assigning null
                // to a fresh instance raises nothing.
                if (String.Equals(iTitulo, value, StringComparison.Ordinal))
                    return;
                iTitulo = value;
                OnPropertyChanged(nameof(Titulo));
            }
        }

        private string iDescricao;
        public string Descricao
        {
            get => iDescricao;
            set
            {
                if (String.Equals(iDescricao, value, StringComparison.Ordinal))
                    return;
                iDescricao = value;
                OnPropertyChanged(nameof(Descricao));
            }
        }

        private DateTime iDataHoraEnvio;
        public DateTime DataHoraEnvio
        {
            get => iDataHoraEnvio;
            set
            {
                // DateTime.Equals ignores Kind, so switching between Local and Utc with the same
                // ticks raises nothing.
                if (  DateTime.Equals( iDataHoraEnvio, value ))
                    return;
                iDataHoraEnvio = value;
                OnPropertyChanged(nameof(DataHoraEnvio));
            }
        }

        private string iLinkExterno;
        public string LinkExterno
        {
            get => iLinkExterno;
            set
            {
                if (String.Equals(iLinkExterno, value, StringComparison.Ordinal))
                    return;
                iLinkExterno = value;
                OnPropertyChanged(nameof(LinkExterno));
            }
        }

        /// <summary>
        /// Holds the TelaAplicativoPush object itself, not its id, and may be null.
        /// </summary>
        private TelaAplicativoPush iTelaAplicativo;
        public TelaAplicativoPush TelaAplicativo
        {
            get => iTelaAplicativo;
            set
            {
                // object.Equals returns true for two nulls and otherwise defers to the stored
                // screen's Equals, so a replacement that compares equal raises no notification.
                if (Equals(iTelaAplicativo, value))
                    return;
                iTelaAplicativo = value;
                OnPropertyChanged(nameof(TelaAplicativo));
            }
        }

        /// <summary>
        /// Null until assigned. The three nullable dates are set independently, and nothing here
        /// enforces an order between them.
        /// </summary>
        private DateTime? iDataEnviado;
        public DateTime? DataEnviado
        {
            get
            {
                return iDataEnviado;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a date as
                // different, so clearing a date that was set does raise a notification.
                if (Nullable.Equals(iDataEnviado, value))
                    return;
                iDataEnviado = value;
                OnPropertyChanged(nameof(DataEnviado));
            }
        }

        private DateTime? iDataRecebido;
        public DateTime? DataRecebido
        {
            get
            {
                return iDataRecebido;
            }
            set
            {
                if (Nullable.Equals(iDataRecebido, value))
                    return;
                iDataRecebido = value;
                OnPropertyChanged(nameof(DataRecebido));
            }
        }

        private DateTime? iDataAberto;
        public DateTime? DataAberto
        {
            get
            {
                return iDataAberto;
            }
            set
            {
                if (Nullable.Equals(iDataAberto, value))
                    return;
                iDataAberto = value;
                OnPropertyChanged(nameof(DataAberto));
            }
        }
    }
}
