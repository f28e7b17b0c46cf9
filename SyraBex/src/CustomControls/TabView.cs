/*
 * Holds one tab's content together with a private Label that acts as the tab's title. The Label's
 * Text is bound one-way to TabTitle, while TabTitleFormattedText reads and writes the Label's
 * FormattedText directly. TabStripControl takes that Label for the tab's button and sets Index
 * when the tab is inserted.
 */
using System;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class TabView : ContentView
    {
        /// <summary>
        /// Backing store for Index.
        /// </summary>
        private int gbh;

        /// <summary>
        /// Created together with the TabView, so it exists before the constructor body runs.
        /// </summary>
        private Label m_Label = new Label();
        public TabView()
        {
            // The binding keeps the label's text in step with TabTitle. SetTabTitle also writes
            // the text directly from the property callback.
            m_Label.SetBinding(Label.TextProperty, new Binding(nameof(TabTitle), BindingMode.OneWay, null, null, null, source: this));
        }

        /// <summary>
        /// A plain CLR property, not a bindable one. It raises PropertyChanged only when the value
        /// differs.
        /// </summary>
        public int Index
        {
            get
            {
                return gbh;
            }
            set
            {
                if (gbh == value)
                {
                    return;
                }
                gbh = value;
                this.OnPropertyChanged();
            }
        }
        public static BindableProperty TabTitleProperty = BindableProperty.Create(
               propertyName: "TabTitle",
               returnType: typeof(string),
               declaringType: typeof(TabView),
               defaultValue: default(string),
               defaultBindingMode: BindingMode.OneWay,
               propertyChanged: (bindable, oldValue, newValue) =>
               {
                   var control = (TabView)bindable;
                   control.TabTitle = (string)newValue;
                   control.SetTabTitle(control.TabTitle);
               });



        internal void SetTabTitle(string value)
        {
            m_Label.Text = value;
        }

        public string TabTitle
        {
            get { return (string)GetValue(TabTitleProperty); }
            set
            {
                if (string.Equals(this.TabTitle, value))
                {
                    return;
                }
                SetValue(TabTitleProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal Label GetInternalLabel()
        {
            return m_Label;
        }

        /// <summary>
        /// Not backed by a bindable property. Reading returns whatever the label currently holds,
        /// and assigning an equal value is ignored.
        /// </summary>
        public FormattedString TabTitleFormattedText
        {
            get
            {
                return m_Label?.FormattedText;
            }
            set
            {
                if (object.Equals(this.TabTitleFormattedText, value))
                {
                    return;
                }
                m_Label.FormattedText = value;
                this.OnPropertyChanged();
            }
        }

    }
}
