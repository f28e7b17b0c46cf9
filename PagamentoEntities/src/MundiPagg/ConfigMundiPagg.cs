/*
 * Holds one seller's gateway settings: the account id and key pair, whether a payment may be split
 * over two cards and from which minimum amount, whether 3DS is used together with its data, a URL,
 * bank-slip instruction text and a homologation flag. Every property follows one pattern: the
 * setter returns at once when the new value equals the stored one, and otherwise stores it and
 * calls OnPropertyChanged, inherited from BaseDomain, with the property's name. No setter
 * validates its input or ties one setting to another.
 */
using System;
using SyraBex.Core.Domain;

namespace PagamentoEntities.Entities.MundiPagg
{
    public class ConfigMundiPagg : BaseDomain
    {
        private int idVendedorUsuario;
        private string idAccount;
        private string publicKey;
        private string secretKey;
        private bool useTwoCards;
        /// <summary>
        /// Nothing checks this against UseTwoCards or rejects a negative amount, and it keeps its
        /// value while UseTwoCards is false.
        /// </summary>
        private decimal minimumValueTwoCards;
        private bool use3DS;
        /// <summary>
        /// Null until assigned; setting Use3DS to true does not create it.
        /// </summary>
        private MundiPagg3DS mundiPagg3DS;
        private string uRL;
        private string instructionBankSlip;
        private bool homologation;

        public int IdVendedorUsuario
        {
            get => idVendedorUsuario;
            set
            {
                // Skipping equal values means that assigning the same id again raises no change
                // event.
                if (idVendedorUsuario == value)
                {
                    return;
                }

                idVendedorUsuario = value;
                // The string must match the property name exactly, or listeners keyed on the name
                // miss the change.
                OnPropertyChanged("IdVendedorUsuario");
            }
        }

        public string IdAccount
        {
            get => idAccount;
            set
            {
                // Strings compare by content, so an equal string from another source is a no-op,
                // while going from null to an empty string counts as a change and notifies.
                if (idAccount == value)
                {
                    return;
                }

                idAccount = value;
                OnPropertyChanged("IdAccount");
            }
        }

        public string PublicKey
        {
            get => publicKey;
            set
            {
                if (publicKey == value)
                {
                    return;
                }

                publicKey = value;
                OnPropertyChanged("PublicKey");
            }
        }

        public string SecretKey
        {
            get => secretKey;
            set
            {
                if (secretKey == value)
                {
                    return;
                }

                secretKey = value;
                OnPropertyChanged("SecretKey");
            }
        }

        public bool UseTwoCards
        {
            get => useTwoCards;
            set
            {
                if (useTwoCards == value)
                {
                    return;
                }

                useTwoCards = value;
                OnPropertyChanged("UseTwoCards");
            }
        }

        public decimal MinimumValueTwoCards
        {
            get => minimumValueTwoCards;
            set
            {
                if (minimumValueTwoCards == value)
                {
                    return;
                }

                minimumValueTwoCards = value;
                OnPropertyChanged("MinimumValueTwoCards");
            }
        }

        public bool Use3DS
        {
            get => use3DS;
            set
            {
                if (use3DS == value)
                {
                    return;
                }

                use3DS = value;
                OnPropertyChanged("Use3DS");
            }
        }

        public MundiPagg3DS MundiPagg3DS
        {
            get => mundiPagg3DS;
            set
            {
                // object.Equals copes with null on either side; for two distinct instances the
                // outcome rests on the Equals of MundiPagg3DS.
                if (object.Equals(mundiPagg3DS, value))
                {
                    return;
                }

                mundiPagg3DS = value;
                OnPropertyChanged("MundiPagg3DS");
            }
        }

        public string URL
        {
            get => uRL;
            set
            {
                if (uRL == value)
                {
                    return;
                }

                uRL = value;
                OnPropertyChanged("URL");
            }
        }

        public string InstructionBankSlip
        {
            get => instructionBankSlip;
            set
            {
                if (instructionBankSlip == value)
                {
                    return;
                }

                instructionBankSlip = value;
                OnPropertyChanged("InstructionBankSlip");
            }
        }

        public bool Homologation
        {
            get => homologation;
            set
            {
                if (homologation == value)
                {
                    return;
                }

                homologation = value;
                OnPropertyChanged("Homologation");
            }
        }
    }
}
