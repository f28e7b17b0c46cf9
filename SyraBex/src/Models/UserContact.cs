/*
 * Bindable phone contact with avatar, name, number, selection and import status. Number is
 * normalized lazily on its first read and then cached, and equality and hashing use that
 * normalized number together with the name. Changing Selected resets StatusImportacao to false, so
 * an earlier import result is cleared whenever the selection changes.
 */
using System;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class UserContact : BaseDomain, IEquatable<UserContact>
    {
        #region [ PropertyChanged ]

        /// <summary>
        /// m_Number holds the raw value until the first successful read of Number rewrites it;
        /// m_isformatted then marks it as already normalized, so later reads return it unchanged.
        /// </summary>
        private string m_Number;
        private bool m_isformatted;

        private string avatar;
        public string Avatar
        {
            get
            {
                return avatar;
            }
            set
            {
                if (String.Equals(avatar, value))
                    return;

                avatar = value;
                OnPropertyChanged(nameof(Avatar));
            }
        }
        private string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (String.Equals(name, value))
                    return;

                name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        public string Number 
        {
            get 
            {
                if (string.IsNullOrEmpty(m_Number))
                    return m_Number;
                if (m_isformatted)
                    return m_Number;

                // On iOS, a value containing "stringValue" has its spaces removed and is split on
                // "stringValue=" and "initialCountryCode"; the second non-empty piece is kept, so
                // the split must yield at least two pieces.
                if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
                {
                    if (m_Number.Contains("stringValue"))
                    {
                        var x = m_Number.Replace(" ", "").Split(new string[] { "stringValue=", "initialCountryCode" }, StringSplitOptions.RemoveEmptyEntries);
                        m_Number = x[1];
                    }
                    Console.WriteLine("numero: " +m_Number);
                }

                // A leading "+" drops the first three characters: the plus sign and the two
                // characters after it.
                m_Number = m_Number.StartsWith("+") ? m_Number.Substring(3) : m_Number;
                m_Number = m_Number.ClearNumber();

                // Fewer than ten characters returns null without setting m_isformatted, so the
                // next read processes the already-stripped value again.
                if (m_Number.Length < 10)
                    return null;

                // Keeps the last 11 characters when there are 11 or more, otherwise all 10; for
                // example, "5511987654321" after ClearNumber keeps "11987654321". Convert.ToInt64
                // then needs only digits and drops leading zeros, so "0119876543" becomes
                // "119876543".
                int maxLenght = m_Number.Length >= 11 ? 11 : 10;
                m_Number = m_Number.PadLeft(maxLenght, '*');

                var withdrawed = m_Number.Substring(m_Number.Length - maxLenght);

                m_isformatted = true;

                m_Number = Convert.ToInt64(withdrawed).ToString();

                return m_Number;
            }

            set 
            {
                if (String.Equals(m_Number, value))
                    return;

                m_Number = value;
                OnPropertyChanged(nameof(Number));
            }
        }

        private bool selected;
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                if (selected == value)
                    return;

                selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }

        private bool statusImportacao;
        public bool StatusImportacao
        {
            get
            {
                return statusImportacao;
            }
            set
            {
                if (statusImportacao == value)
                    return;

                statusImportacao = value;
                OnPropertyChanged(nameof(StatusImportacao));
            }
        }
        private string msgImportacao;
        public string MsgImportacao
        {
            get
            {
                return msgImportacao;
            }
            set
            {
                if (String.Equals(msgImportacao, value))
                    return;

                msgImportacao = value;
                OnPropertyChanged(nameof(MsgImportacao));
            }
        }

        #endregion

        public UserContact() : base()
        {
        }

        #region [ IEquatable ]

        public bool Equals(UserContact other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Reading Number here can normalize the stored values of both contacts as a side
            // effect.
            return String.Equals(Number, other.Number) && String.Equals(Name, other.Name);
        }

        public override int GetHashCode()
        {
            int hashName = Name == null ? 0 : Name.GetHashCode();
            int hashNumber = Number == null ? 0 : Number.GetHashCode();
            // Uses the same two values as Equals, so equal contacts hash alike; a null part counts
            // as 0.
            return hashName ^ hashNumber;
        }

        #endregion

        #region [ METHOD ]

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(Selected))
            {
                StatusImportacao = false;
            }
        }

        #endregion
    }
}
