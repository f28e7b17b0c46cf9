/*
 * Holds an e-mail integration record: its own id, a partner id, recipient and copy addresses, an
 * active flag and a date. Each setter returns early when the new value equals the stored one.
 * Otherwise it stores the value and calls BaseDomain's OnPropertyChanged with the property name,
 * so notifications fire only on real changes.
 */
using System;
using SyraBex.Core.Domain;

namespace UsuarioEntities.Integracao
{
    public class IntegracaoUsuarioEmail : BaseDomain
    {
        private int iIdIntegracaoUsuarioEmail;
        public int IdIntegracaoUsuarioEmail
        {
            get => iIdIntegracaoUsuarioEmail;
            set
            {
                // On a new instance the field already holds 0, so assigning 0 raises nothing.
                if (iIdIntegracaoUsuarioEmail == value)
                    return;
                iIdIntegracaoUsuarioEmail = value;
                OnPropertyChanged(nameof(IdIntegracaoUsuarioEmail));
            }
        }


        private int iIdParceiro;
        public int IdParceiro
        {
            get => iIdParceiro;
            set
            {
                if (iIdParceiro == value)
                    return;
                iIdParceiro = value;
                OnPropertyChanged(nameof(IdParceiro));
            }
        }


        private string iEmailDestinatario;
        public string EmailDestinatario
        {
            get => iEmailDestinatario;
            set
            {
                // The ordinal comparison is case-sensitive, so changing only letter case raises a
                // notification; assigning null over null does not.
                if (String.Equals(iEmailDestinatario, value, StringComparison.Ordinal))
                    return;
                iEmailDestinatario = value;
                OnPropertyChanged(nameof(EmailDestinatario));
            }
        }

        private string iEmailDestinatarioCopia;
        public string EmailDestinatarioCopia
        {
            get => iEmailDestinatarioCopia;
            set
            {
                if (String.Equals(iEmailDestinatarioCopia, value, StringComparison.Ordinal))
                    return;
                iEmailDestinatarioCopia = value;
                OnPropertyChanged(nameof(EmailDestinatarioCopia));
            }
        }

        /// <summary>
        /// Defaults to false, so setting false on a new instance raises nothing.
        /// </summary>
        private bool iAtivo;
        public bool Ativo
        {
            get => iAtivo;
            set
            {
                if (iAtivo == value)
                    return;
                iAtivo = value;
                OnPropertyChanged(nameof(Ativo));
            }
        }

        private DateTime iDataCadastro;
        public DateTime DataCadastro
        {
            get => iDataCadastro;
            set
            {
                // DateTime.Equals compares ticks only, so two values that differ only in Kind
                // count as equal and raise nothing.
                if (DateTime.Equals(iDataCadastro, value))
                    return;
                iDataCadastro = value;
                OnPropertyChanged(nameof(DataCadastro));
            }
        }
    }
}
