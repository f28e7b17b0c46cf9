/*
 * Entry base for the app's input fields that wires three pieces together at construction: a
 * MaskedBehaviorPhone driven by the bindable Mask, a handler that runs the bindable
 * UnfocusedCommand when focus is lost, and a binding-context hook that finds the enclosing
 * IBaseContentPage and registers the control with it. Subclasses change what the command receives
 * by overriding GetValueForUnfocusedCommand.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using SyraBex.Behaviors;
using SyraBex.Services;
using SyraBex.Views;

namespace SyraBex.CustomControls
{
    public abstract class BaseExtendedEntry : Entry, IPageEntry
    {
        protected BaseExtendedEntry() : base()
        {
            this.BindingContextChanged += ExtendedEntry_BindingContextChanged;
            // Must stay the first behavior added, because SetMask reads it back from index 0 of
            // Behaviors.
            Behaviors.Add(new MaskedBehaviorPhone());
            base.Unfocused += Entry_Unfocused;
        }

        /// <summary>
        /// Subclasses override this to hand the command a value other than the raw text.
        /// </summary>
        internal virtual object GetValueForUnfocusedCommand()
        {
            return Text;
        }

        private void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            var command = UnfocusedCommand;
            var parameter = GetValueForUnfocusedCommand();
            // CanExecute is asked with the same parameter that Execute gets; a null command or a
            // false answer makes losing focus a no-op.
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }

        public ISnackBarService SnackBarService { get; } = 
            DependencyService.Get<ISnackBarService>();

        /// <summary>
        /// The changed callback writes the value back through UnfocusedCommand, whose setter finds
        /// it already equal and returns, so no loop occurs.
        /// </summary>
        public static BindableProperty UnfocusedCommandProperty = BindableProperty.Create(
           propertyName: "UnfocusedCommand",
           returnType: typeof(ICommand),
           declaringType: typeof(ExtendedEntry),
           defaultValue: default(ICommand),
           defaultBindingMode: BindingMode.TwoWay,
           propertyChanged: (bindable, oldValue, newValue) =>
           {
               ((BaseExtendedEntry)bindable).UnfocusedCommand = (ICommand)newValue;
           }
           );

        public ICommand UnfocusedCommand
        {
            get { return (ICommand)GetValue(UnfocusedCommandProperty); }
            set
            {
                if (object.Equals(UnfocusedCommand, value))
                    return;
                SetValue(UnfocusedCommandProperty, value);
                OnPropertyChanged();
            }
        }
        private bool m_CompletedBehaviorAdded;

        /// <summary>
        /// Page is re-resolved from the parent chain on every binding-context change and a null
        /// result is stored too, so going from page A to detached and back to A calls AddView a
        /// second time.
        /// </summary>
        private void ExtendedEntry_BindingContextChanged(object sender, EventArgs e)
        {
            var previousPage = Page;
            Page = this.GetPage();
            // Registration happens when a binding-context change finds a different page; the
            // EntryCompletedBehavior is added only once.
            if (Page != null && !Object.Equals(Page, previousPage))
            {
                Page.AddView(this);

                if (!m_CompletedBehaviorAdded)
                {
                    Behaviors.Add(new EntryCompletedBehavior());
                    m_CompletedBehaviorAdded = true;
                }
            }
        }

        /// <summary>
        /// Pushes the mask into the behavior the constructor put at index 0; with any other
        /// behavior there the cast yields null.
        /// </summary>
        internal void SetMask(string value)
        {
            (this.Behaviors[0] as MaskedBehaviorPhone).Mask = value;
        }

        private IBaseContentPage m_Page;
        public IBaseContentPage Page
        {
            get { return m_Page; }
            private set
            {
                if (Object.Equals(m_Page, value))
                    return;
                m_Page = value;
                OnPropertyChanged();
            }
        }


        #region Mask - Indicate the Mask to be used in this control

        public static BindableProperty MaskProperty = BindableProperty.Create(
           propertyName: "Mask",
           returnType: typeof(string),
           declaringType: typeof(ExtendedEntry),
           defaultValue: "",
           defaultBindingMode: BindingMode.TwoWay,
           propertyChanged: (bindable, oldValue, newValue) =>
           {
               var extendedEntry = (BaseExtendedEntry)bindable;
               extendedEntry.Mask = (string)newValue;
               // Setting Mask just above is a no-op because the stored value already matches; this
               // call is what reaches the behavior.
               extendedEntry.SetMask(extendedEntry.Mask);
           }
           );

        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set
            {
                // Ordinal comparison, so a value differing only by letter case counts as a change.
                if (string.Equals(Mask, value, StringComparison.Ordinal))
                    return;
                SetValue(MaskProperty, value);
                OnPropertyChanged();
            }
        }

        #endregion




    }
}
