/*
 * A bindable row for a settings menu that carries a title, a description, whether it is shown as a
 * switch, an action to run on tap and a callback for switch changes. Every setter compares the new
 * value with the stored one and raises a change notification only when they differ. When
 * IsSelected changes, the notification fires first and then SelectAction receives the new value.
 */
using System;
using System.Runtime.CompilerServices;
using SyraBex.Core.Domain;

namespace SyraBex.ViewModels
{
    public class ItemConfiguracao : BaseDomain
    {
        private bool m_IsSelected;
        private string _nome;
        private string _descricao;
        private bool _isSwitch;
        private Action _actionToExecute;
        private Action<bool> _selectAction;

        public ItemConfiguracao() : this(false)
        {
        }

        /// <summary>
        /// Writes the backing field directly, so the starting state raises no notification and
        /// calls no SelectAction; a callback set in an object initializer only reacts to later
        /// changes.
        /// </summary>
        public ItemConfiguracao(bool isSelected)
        {
            m_IsSelected = isSelected;
        }

        public string Nome
        {
            get => _nome;
            set
            {
                // Ordinal comparison, so "Temp" to "temp" counts as a change; null to null does
                // not.
                if (string.Equals(_nome, value, StringComparison.Ordinal))
                {
                    return;
                }
                _nome = value;
                OnPropertyChanged();
            }
        }

        public string Descricao
        {
            get => _descricao;
            set
            {
                if (string.Equals(_descricao, value, StringComparison.Ordinal))
                {
                    return;
                }
                _descricao = value;
                OnPropertyChanged();
            }
        }

        public bool IsSwitch
        {
            get => _isSwitch;
            set
            {
                if (_isSwitch == value)
                {
                    return;
                }

                _isSwitch = value;
                OnPropertyChanged();
            }
        }

        public bool IsSelected
        {
            get => this.m_IsSelected;
            set
            {
                // Setting the same value again neither notifies nor calls SelectAction, so a
                // binding echoing the current state does not trigger the callback twice.
                if (this.m_IsSelected != value)
                {
                    this.m_IsSelected = value;
                    OnPropertyChanged();
                    this.SelectAction?.Invoke(this.m_IsSelected);
                }
            }
        }

        public Action ActionToExecute
        {
            get => _actionToExecute;
            set
            {
                // Delegate equality compares target and method, so assigning a different lambda
                // with the same body still counts as a change.
                if (Equals(_actionToExecute, value))
                {
                    return;
                }
                _actionToExecute = value;
                OnPropertyChanged();
            }
        }

        public Action<bool> SelectAction
        {
            get => _selectAction;
            set
            {
                if (Equals(SelectAction, value))
                {
                    return;
                }
                _selectAction = value;
                OnPropertyChanged();
            }
        }
    }
}
