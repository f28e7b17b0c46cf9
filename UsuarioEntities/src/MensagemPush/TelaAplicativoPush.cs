/*
 * Change-notifying entity for an app screen with an id, a name and a navigation link;
 * MensagemPushUsuario.TelaAplicativo holds instances of it. Setters skip values equal to the
 * stored one.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using UsuarioEntities.Integracao;
using SyraBex.Core.Domain;

namespace UsuarioEntities.MensagemPush
{
    public class TelaAplicativoPush : BaseDomain
    {
        private int iIdTelaAplicativoPush;
        public int IdTelaAplicativoPush
        {
            get => iIdTelaAplicativoPush;
            set
            {
                // The id defaults to 0, so assigning 0 on a fresh instance raises nothing.
                if (iIdTelaAplicativoPush == value)
                    return;
                iIdTelaAplicativoPush = value;
                OnPropertyChanged(nameof(IdTelaAplicativoPush));
            }
        }

        private String iNome;
        public String Nome
        {
            get => iNome;
            set
            {
                // Ordinal comparison: a change in letter case alone raises a notification, while
                // null replacing null does not.
                if (String.Equals(iNome, value, StringComparison.Ordinal))
                    return;
                iNome = value;
                OnPropertyChanged(nameof(Nome));
            }
        }

        private String iLinkNavegacao;
        public String LinkNavegacao
        {
            get => iLinkNavegacao;
            set
            {
                // Same ordinal rule as Nome, so links that differ only in case count as different
                // values.
                if (String.Equals(iLinkNavegacao, value, StringComparison.Ordinal))
                    return;
                iLinkNavegacao = value;
                OnPropertyChanged(nameof(LinkNavegacao));
            }
        }

    }
}
