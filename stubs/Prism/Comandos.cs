// Stand-in for Prism 8 (Prism.Core, not served here): DelegateCommand, DelegateCommand<T> and the
// observation of ViewModel properties that raises CanExecuteChanged.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    public abstract class DelegateCommandBase : ICommand
    {
        private readonly SynchronizationContext _contexto = SynchronizationContext.Current;

        public event EventHandler CanExecuteChanged;

        /// <summary>Raised on the context the command was created on, when there is one.</summary>
        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler == null)
            {
                return;
            }
            if (_contexto != null && _contexto != SynchronizationContext.Current)
            {
                _contexto.Post(_ => handler(this, EventArgs.Empty), null);
            }
            else
            {
                handler(this, EventArgs.Empty);
            }
        }

        bool ICommand.CanExecute(object parameter) => CanExecute(parameter);

        void ICommand.Execute(object parameter) => Execute(parameter);

        protected abstract bool CanExecute(object parameter);

        protected abstract void Execute(object parameter);

        /// <summary>Raises CanExecuteChanged whenever the owner of the property in () => Owner.Property notifies it.</summary>
        protected void ObservesPropertyInternal<T>(Expression<Func<T>> propertyExpression)
        {
            // Prism follows a chain such as () => A.B.C and re-subscribes when an inner object is
            // replaced. This stub subscribes once, only to the object that owns the last member,
            // and it does not reject a property observed twice, so each repeat adds another
            // handler.
            var membro = (MemberExpression)(propertyExpression.Body is UnaryExpression conversao ? conversao.Operand : propertyExpression.Body);
            var dono = membro.Expression is ConstantExpression constante
                ? constante.Value
                : Expression.Lambda(membro.Expression).Compile().DynamicInvoke();
            var nome = membro.Member.Name;
            ((INotifyPropertyChanged)dono).PropertyChanged += (s, e) =>
            {
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nome)
                {
                    RaiseCanExecuteChanged();
                }
            };
        }
    }

    public class DelegateCommand : DelegateCommandBase
    {
        private readonly Action _executar;
        private Func<bool> _podeExecutar;

        public DelegateCommand(Action executeMethod) : this(executeMethod, () => true)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            _executar = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _podeExecutar = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        /// <summary>
        /// Prism's DelegateCommand also has public Execute() and CanExecute(), while in this stub
        /// both are reachable only through ICommand.
        /// </summary>
        protected override void Execute(object parameter) => _executar();

        protected override bool CanExecute(object parameter) => _podeExecutar();

        public DelegateCommand ObservesProperty<T>(Expression<Func<T>> propertyExpression)
        {
            ObservesPropertyInternal(propertyExpression);
            return this;
        }

        /// <summary>The property becomes the command's CanExecute (replacing the one given to the ctor) and is observed.</summary>
        public DelegateCommand ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
        {
            _podeExecutar = canExecuteExpression.Compile();
            ObservesPropertyInternal(canExecuteExpression);
            return this;
        }
    }

    public class DelegateCommand<T> : DelegateCommandBase
    {
        private readonly Action<T> _executar;
        private Func<T, bool> _podeExecutar;

        public DelegateCommand(Action<T> executeMethod) : this(executeMethod, _ => true)
        {
        }

        /// <summary>
        /// Prism's constructor rejects a non-nullable value type for T. This stub accepts one, and
        /// a null parameter then fails at the cast.
        /// </summary>
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            _executar = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _podeExecutar = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        protected override void Execute(object parameter) => _executar((T)parameter);

        protected override bool CanExecute(object parameter) => _podeExecutar((T)parameter);

        public DelegateCommand<T> ObservesProperty<TType>(Expression<Func<TType>> propertyExpression)
        {
            ObservesPropertyInternal(propertyExpression);
            return this;
        }

        public DelegateCommand<T> ObservesCanExecute(Expression<Func<bool>> canExecuteExpression)
        {
            var podeExecutar = canExecuteExpression.Compile();
            _podeExecutar = _ => podeExecutar();
            ObservesPropertyInternal(canExecuteExpression);
            return this;
        }
    }
}
