/*
 * Makes a stack layout act as a button. A tap gesture added in the constructor calls
 * CustomLabelTap, which raises LabelButtonTapped and then runs Command with CommandParameter if
 * CanExecute allows. Both Command and CommandParameter are bindable, one-way by default.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyraBex.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabelButton : StackLayout
    {
        public LabelButton()
        {
            InitializeComponent();

            // The lambda reads CommandParameter when the tap happens, so a parameter bound after
            // construction is the one passed.
            GestureRecognizers.Add(new TapGestureRecognizer()
            {
                Command = new Command(() => CustomLabelTap(CommandParameter)),
            });

        }

        public event EventHandler<ItemTappedEventArgs> LabelButtonTapped;

        #region propriedades

        internal void CustomLabelTap(object item)
        {
            // The event fires first, with no group and the parameter as the item, even when
            // Command is null or refuses to run.
            LabelButtonTapped?.Invoke(this, new ItemTappedEventArgs(null, item));
            var command = Command;
            if (command != null && command.CanExecute(item))
                command.Execute(item);
        }
        /// <summary>
        /// By the time this callback runs the value is already stored, so the setter's equality
        /// check returns at once and nothing recurses.
        /// </summary>
        public static BindableProperty CommandProperty =
     BindableProperty.Create("Command", typeof(ICommand), typeof(LabelButton),
                             defaultValue: default(ICommand),
                             defaultBindingMode: BindingMode.OneWay,
                             propertyChanged: (bindable, oldValue, newValue) => ((LabelButton)bindable).Command = (ICommand)newValue);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                // The static Equals also covers null on either side.
                if (Equals(Command, value))
                    return;
                SetValue(CommandProperty, value);
                OnPropertyChanged("Command");
            }
        }

        /// <summary>
        /// Same write-back pattern as CommandProperty; the default parameter is null.
        /// </summary>
        public static BindableProperty CommandParameterProperty =
    BindableProperty.Create("CommandParameter", typeof(object), typeof(LabelButton),
                            defaultValue: default(object),
                            defaultBindingMode: BindingMode.OneWay,
                            propertyChanged: (bindable, oldValue, newValue) => ((LabelButton)bindable).CommandParameter = newValue);

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set
            {
                if (Equals(CommandParameter, value))
                    return;
                SetValue(CommandParameterProperty, value);
                OnPropertyChanged("CommandParameter");
            }
        }

        #endregion
    }
}
