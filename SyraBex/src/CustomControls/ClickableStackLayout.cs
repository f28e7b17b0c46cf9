/*
 * Turns a stack layout into a tap target. A tap gesture added in the constructor calls
 * PerformStackLayoutTap with the current CommandParameter. That method first raises
 * ClickableStackLayoutTapped and then runs the bound Command if it allows the parameter.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class ClickableStackLayout : StackLayout
    {
        public event EventHandler<ItemTappedEventArgs> ClickableStackLayoutTapped;

        public ClickableStackLayout()
        {
            var gesture = new TapGestureRecognizer();
            // The lambda reads CommandParameter when the tap happens, not when the control is
            // built, so a parameter bound later is still used.
            gesture.Command = new Command(() => PerformStackLayoutTap(CommandParameter));
            this.GestureRecognizers.Add(gesture);
        }

        internal void PerformStackLayoutTap(object item)
        {
            // The event is raised on every tap, even when Command is null or refuses to run. Its
            // group argument is null and its item is the parameter.
            ClickableStackLayoutTapped?.Invoke(this, new ItemTappedEventArgs(null, item));

            // Copying Command into a local means the null check, CanExecute and Execute all use
            // the same command object.
            var command = Command;
            if (command != null && command.CanExecute(item))
            {
                command.Execute(item);
            }
        }

        public static BindableProperty CommandProperty = BindableProperty.Create(
            "Command",
            typeof(ICommand),
            typeof(ClickableStackLayout),
            default(ICommand),
            BindingMode.OneWay,
            null, (bindable, oldValue, newValue) =>
            {
                (bindable as ClickableStackLayout).Command = (ICommand)newValue;
            }, null, null);

        public static BindableProperty CommandParameterProperty = BindableProperty.Create(
            "CommandParameter",
            typeof(object),
            typeof(ClickableStackLayout),
            null, BindingMode.OneWay, propertyChanged: (bindable, oldvalue, newvalue) =>
             {
                 (bindable as ClickableStackLayout).CommandParameter = newvalue;
             });

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                if (Equals(Command, value))
                    return;

                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof( Command));
            }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set
            {
                if (Equals(CommandParameter, value))
                    return;

                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }
    }
}
