/*
 * Holds one selectable application entry with authorization state, name, id, days, rate, info
 * message and a special-app flag, raising change notifications through the base class so bound
 * views refresh. Autorizado and NaoAutorizado are two views of one backing field. Every property
 * set funnels into the overridden OnPropertyChanged, which also fires SelectedChanged whenever the
 * Selected notification passes through, so listeners can react to selection alone.
 */
using CalbeMex.Entities;
using System;
using Xamarin.Forms;
using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    public class AplicacaoPagSeguro : BaseDomain
    {
        bool m_Autorizado;

        public bool Autorizado
        {
            get
            {
                return m_Autorizado;
            }
            set
            {
                // Equal values return early to avoid redundant notifications; both names are
                // raised on a real change because NaoAutorizado is computed from the same field.
                if (m_Autorizado == value)
                    return;

                m_Autorizado = value;

                OnPropertyChanged(nameof(NaoAutorizado));
                OnPropertyChanged(nameof(Autorizado));
            }
        }


        public bool NaoAutorizado
        {
            get
            {
                return !Autorizado;
            }

            set
            {
                // Writing through Autorizado keeps a single stored field; the notification below
                // is raised on every set of NaoAutorizado, including when the value is unchanged.
                Autorizado = !value;

                OnPropertyChanged(nameof(NaoAutorizado));
            }
        }

        private string nome;
        public string Nome
        {
            get
            {
                return nome;
            }

            set
            {
                // The static string.Equals accepts nulls, so replacing null with null returns here
                // without notifying.
                if (string.Equals(nome, value))
                    return;

                nome = value;

                OnPropertyChanged();
            }
        }

        private int id;
        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                if (id == value)
                    return;

                id = value;

                OnPropertyChanged();
            }
        }

        private int dias;
        public int Dias
        {
            get
            {
                return dias;
            }

            set
            {
                if (dias == value)
                    return;

                dias = value;

                OnPropertyChanged();
            }
        }

        private double taxa;
        public double Taxa
        {
            get
            {
                return taxa;
            }

            set
            {
                // Exact double comparison: any difference in value, however small, counts as a
                // change and notifies.
                if (taxa == value)
                    return;

                taxa = value;

                OnPropertyChanged();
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

                OnPropertyChanged();
            }
        }


        private bool isNotAppEspecial;
        public bool IsNotAppEspecial
        {
            get
            {
                return isNotAppEspecial;
            }
            set
            {
                if (isNotAppEspecial == value)
                    return;

                isNotAppEspecial = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raised with a new empty EventArgs and this instance as sender, right after the Selected
        /// property notification.
        /// </summary>
        public event EventHandler<EventArgs> SelectedChanged;


        private string mensagemInfo;
        public string MensagemInfo
        {
            get
            {
                return mensagemInfo;
            }

            set
            {
                if (string.Equals(mensagemInfo, value))
                    return;

                mensagemInfo = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// CallerMemberName fills propertyName when a setter calls without an argument, so the
        /// Selected setter arrives here as "Selected".
        /// </summary>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == nameof(Selected))
                SelectedChanged?.Invoke(this, new EventArgs());
        }

    }

}
