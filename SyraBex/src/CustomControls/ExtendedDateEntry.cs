/*
 * Date text field that checks typed dd/MM/yyyy input against MinimumDate and MaximumDate.
 * Validation runs on focus loss and also once the text reaches eight characters. An unparsable or
 * impossible date clears the field and shows a snackbar, and an out-of-range date shows an alert
 * and clears it. The bound MinimumDate and MaximumDate are themselves checked against static
 * bounds, and a rejected value is replaced by the previous one after the alert closes.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using SyraBex.Services;

namespace SyraBex.CustomControls
{
    public class ExtendedDateEntry : ExtendedEntry
    {
        /// <summary>
        /// Static bounds used to vet MinimumDate and MaximumDate; the upper one is fixed once,
        /// fifty years after the moment the type is first initialized.
        /// </summary>
        private static DateTime m_MinimumDate = (new DateTime(1800, 01, 01, 0, 0, 0));
        private static DateTime m_MaximumDate = (DateTime.Now.AddYears(50));
        public ExtendedDateEntry()
        {
            Unfocused += ExtendedDateEntry_Unfocused;
            TextChanged += ExtendedDateEntry_TextChanged;
        }

        /// <summary>
        /// Reaching eight characters runs the same check as focus loss, so a complete date is
        /// validated while typing; shorter text is ignored.
        /// </summary>
        private void ExtendedDateEntry_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.NewTextValue == null ||
                     e.NewTextValue.Length < 8)
                return;
            ExtendedDateEntry_Unfocused(sender, new FocusEventArgs((VisualElement)sender, true));
        }

        internal async Task<bool> ValidateMinimum(DateTime value)
        {
            if (value >= m_MinimumDate)
                return true;

            await
                Prism.PrismApplicationBase.Current.MainPage.DisplayAlert("Atenção", string.Format("O valor mínimo da data não pode ser inferior a {0:dd/MM/yyyy}", m_MinimumDate), "Ok");
            return false;
        }

        /// <summary>
        /// When ValidateMinimum fails, the new value stays stored while the alert is awaited and is
        /// then swapped for oldValue; a value that passes is written back as a no-op through the
        /// setter's equality check.
        /// </summary>
        public static readonly BindableProperty MinimumDateProperty = BindableProperty.Create("MinimumDate", typeof(DateTime), typeof(ExtendedDateEntry), m_MinimumDate, BindingMode.OneWay, propertyChanged: async (bindable, oldValue, newValue) =>
        {
            var control = bindable as ExtendedDateEntry;
            if (await control.ValidateMinimum((DateTime)newValue))
                control.MinimumDate = (DateTime)newValue;
            else
                control.MinimumDate = (DateTime)oldValue;
        });

        public DateTime MinimumDate
        {
            get { return (DateTime)GetValue(MinimumDateProperty); }
            set
            {
                if (DateTime.Equals(this.MinimumDate, value))
                    return;
                this.SetValue(MinimumDateProperty, value);
                this.OnPropertyChanged();
            }
        }

        internal async Task<bool> ValidateMaximum(DateTime value)
        {
            if (value <= m_MaximumDate)
                return true;

            await 
                Prism.PrismApplicationBase.Current.MainPage.DisplayAlert("Atenção", string.Format("O valor máximo da data não pode ser superior a {0:dd/MM/yyyy}", m_MaximumDate), "Ok");
            return false;
        }

        /// <summary>
        /// Mirrors MinimumDateProperty, checking against the static upper bound instead.
        /// </summary>
        public static readonly BindableProperty MaximumDateProperty = BindableProperty.Create("MaximumDate", typeof(DateTime), typeof(ExtendedDateEntry), m_MaximumDate, BindingMode.OneWay, propertyChanged: async (bindable, oldValue, newValue) =>
        {
            var control = bindable as ExtendedDateEntry;
            if (await control.ValidateMaximum((DateTime)newValue))
                control.MaximumDate = (DateTime)newValue;
            else
                control.MaximumDate = (DateTime)oldValue;
        });

        public DateTime MaximumDate
        {
            get { return (DateTime)GetValue(MaximumDateProperty); }
            set
            {
                if (DateTime.Equals(this.MaximumDate, value))
                    return;
                this.SetValue(MaximumDateProperty, value);
                this.OnPropertyChanged();
            }
        }
        private async void ExtendedDateEntry_Unfocused(object sender, FocusEventArgs e)
        {
            var control = (ExtendedDateEntry)sender;
            // Parts are read as day, month and year in that order; '15/03/2024 10:30' splits into
            // five parts and only the first three are used.
            var dataInformada = ((control.Text.IsNullOrEmpty()) ? "" : control.Text).ToString().Split('/', ' ', ':');
            // Fewer than three parts, or a year part shorter than four characters, is treated as
            // incomplete input, so nothing is checked or cleared.
            if (dataInformada.Length >= 3 && dataInformada[2].Length >= 4)
            {
                // A non-numeric part clears the field and notifies, like an impossible date.
                if (!int.TryParse(dataInformada[2], out int year) ||
                    !int.TryParse(dataInformada[1], out int month) ||
                    !int.TryParse(dataInformada[0], out int day))
                {
                    control.Text = ("");
                    SnackBarService.Notify("Data infomada inválida!", SnackBarDuration.Short);
                    return;
                }
                DateTime date = default;
                bool any = false;
                try
                {
                    // The constructor throws for impossible dates such as 31/02/2024, which the
                    // first handler below catches.
                    date = new DateTime(year, month, day);
                    any = true;
                }
                catch (ArgumentOutOfRangeException)
                {
                    control.Text = ("");
                    SnackBarService.Notify("Data infomada inválida!", SnackBarDuration.Short);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
                // Range checks use this instance's MinimumDate and MaximumDate, not the static
                // bounds; both checks run, each with its own alert.
                if (any)
                {
                    if (date < this.MinimumDate)
                    {
                        await
                            Prism.PrismApplicationBase.Current.MainPage.DisplayAlert("Atenção", string.Format("O valor mínimo da data não pode ser inferior a {0:dd/MM/yyyy}", this.MinimumDate), "Ok");
                        this.Text = "";
                    }
                    if (date > this.MaximumDate)
                    {
                        await
                            Prism.PrismApplicationBase.Current.MainPage.DisplayAlert("Atenção", string.Format("O valor máximo da data não pode ser superior a {0:dd/MM/yyyy}", this.MaximumDate), "Ok");
                        this.Text = "";
                    }
                }
            }
        }


        #region LeftPadding - Add padding to left side of control

        /// <summary>
        /// As with RightPadding, the changed callback writes back through a setter whose equality
        /// check stops it from looping.
        /// </summary>
        public static BindableProperty LeftPaddingProperty = BindableProperty.Create(
           propertyName: "LeftPadding",
           returnType: typeof(double),
           declaringType: typeof(ExtendedDateEntry),
           defaultValue: 0d,
           defaultBindingMode: BindingMode.TwoWay,
           propertyChanged: (bindable, oldValue, newValue) =>
           {
               ((ExtendedDateEntry)bindable).LeftPadding = (double)newValue;
           }
           );

        public double LeftPadding
        {
            get { return (double)GetValue(LeftPaddingProperty); }
            set
            {
                if (LeftPadding == value)
                    return;
                SetValue(LeftPaddingProperty, value);
                OnPropertyChanged();
            }
        }
        #endregion

        #region RightPadding - Add padding to right side of control

        public static BindableProperty RightPaddingProperty = BindableProperty.Create(
           propertyName: "RightPadding",
           returnType: typeof(double),
           declaringType: typeof(ExtendedDateEntry),
           defaultValue: 0d,
           defaultBindingMode: BindingMode.TwoWay,
           propertyChanged: (bindable, oldValue, newValue) =>
           {
               ((ExtendedDateEntry)bindable).RightPadding = (double)newValue;
           }
           );

        public double RightPadding
        {
            get { return (double)GetValue(RightPaddingProperty); }
            set
            {
                if (RightPadding == value)
                    return;
                SetValue(RightPaddingProperty, value);
                OnPropertyChanged();
            }
        }
        #endregion
    }
}
