/*
 * Turns a round view into a tappable button with a press animation, a Clicked event and a bindable
 * command. A TapGestureRecognizer added in the constructor runs the sequence: dim and shrink,
 * raise Clicked and run Command with CommandParameter, wait, then restore the colour and size.
 * Command and CommandParameter are bindable properties whose CLR setters and change callbacks feed
 * each other.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class CircularButtonControl : CircularView
    {
        /// <summary>
        /// The change callback assigns the CLR property. By then GetValue already returns the new
        /// value, so the setter's equality check exits and the two do not loop.
        /// </summary>
        public static BindableProperty CommandProperty = BindableProperty.Create(
            propertyName: "Command",
            returnType: typeof(ICommand),
            declaringType: typeof(CircularButtonControl),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((CircularButtonControl)bindable).Command = (ICommand)newValue;
            });

        public static BindableProperty CommandParameterProperty = BindableProperty.Create(
            propertyName: "CommandParameter",
            returnType: typeof(object),
            declaringType: typeof(CircularButtonControl),
            defaultValue: null,
            defaultBindingMode: BindingMode.OneWay,
            validateValue: null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((CircularButtonControl)bindable).CommandParameter = newValue;
            });

        #region Events

        public event EventHandler Clicked;

        #endregion Events

        public CircularButtonControl()
        {
            this.GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(async () =>
                {
                    SetBackgroundAlfa(true);
                    await this.ScaleTo(0.8, 65, Easing.CubicInOut);
                    PerformHyperLinkLabelTap(CommandParameter);
                    await Task.Delay(200);
                    SetBackgroundAlfa(false);
                    await this.ScaleTo(1, 65, Easing.CubicInOut);
                }),
            });
        }

        /// <summary>
        /// Clicked is raised before the command. The command runs only when it is set and
        /// CanExecute accepts the item, which the constructor supplies as CommandParameter.
        /// </summary>
        internal void PerformHyperLinkLabelTap(object item)
        {
            this.Clicked?.Invoke(this, new EventArgs());
            var cc = this.Command;
            if (cc != null && cc.CanExecute(item))
            {
                cc.Execute(item);
            }
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set
            {
                if (object.Equals(Command, value))
                    return;
                SetValue(CommandProperty, value);
                OnPropertyChanged(nameof(Command));
            }
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set
            {
                if (object.Equals(CommandParameter, value))
                    return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged(nameof(CommandParameter));
            }
        }

        /// <summary>
        /// 0.7 alpha while pressed, unless the colour is still the default. The alpha is reset to 1
        /// using the current colour, so a colour set during the tap is kept.
        /// </summary>
        private void SetBackgroundAlfa(bool state)
        {
            Color currentColor = BackgroundColor;
            if (currentColor.IsDefault)
                return;
            BackgroundColor = Color.FromRgba(currentColor.R, currentColor.G, currentColor.B, state ? 0.7 : 1);
        }
    }
}
