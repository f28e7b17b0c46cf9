/*
 * A list-view cell with a bindable, two-way Command and CommandParameter whose setters skip values
 * equal to the current one and raise PropertyChanged after storing. A tap runs the base handling
 * but discards any InvalidOperationException it throws.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
namespace SyraBex.CustomControls
{
    public class CustomCell : ViewCell
    {
        protected override void OnTapped()
        {
            try
            {
                base.OnTapped();
            }
            catch(InvalidOperationException)
            {

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }
        public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create("CommandParameter", typeof(object), typeof(CustomCell), null, BindingMode.TwoWay);
        public object CommandParameter {
            get
            {
                return GetValue(CommandParameterProperty);
            }
            set
            {
                if (Object.Equals(CommandParameter, value))
                {
                    return;
                }

                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }

        public static readonly BindableProperty CommandProperty =
        BindableProperty.Create("Command", typeof(ICommand), typeof(CustomCell), null, BindingMode.TwoWay, null, OnCommandPropertyChanged);

        /// <summary>
        /// Runs when the stored Command changes, including through bindings that bypass the setter,
        /// and forwards to OnCommandChanged only when the target is a CustomCell.
        /// </summary>
        private static void OnCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var cell = bindable as CustomCell;
            if (cell == null) return;
            cell.OnCommandChanged();
        }

        private void OnCommandChanged()
        { 
            OnPropertyChanged("Command");
           
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                if (object.Equals(Command, value))
                {
                    return;
                }

                SetValue(CommandProperty, value);

                OnCommandChanged();
                OnPropertyChanged(nameof(Command));
            }
        }

    }
}
