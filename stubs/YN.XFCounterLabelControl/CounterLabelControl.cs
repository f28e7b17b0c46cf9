// Stand-in for YN.XFCounterLabelControl (not served here): a Label that counts from StartValue up to
// TargetValue over AnimationDuration milliseconds, shown as a whole number or as currency.
using System;
using Xamarin.Forms;

namespace YN.XFCounterLabelControl
{
    public enum CounterTypeEnum
    {
        Integer,
        Currency
    }

    public class CounterLabelControl : Label
    {
        private const string AnimationName = "Counter";

        public static readonly BindableProperty AnimationDurationProperty = BindableProperty.Create(nameof(AnimationDuration), typeof(uint), typeof(CounterLabelControl), 1000u);
        public static readonly BindableProperty CounterTypeProperty = BindableProperty.Create(nameof(CounterType), typeof(CounterTypeEnum), typeof(CounterLabelControl), CounterTypeEnum.Integer,
            propertyChanged: (bindable, oldValue, newValue) => ((CounterLabelControl)bindable).Count());
        public static readonly BindableProperty StartValueProperty = BindableProperty.Create(nameof(StartValue), typeof(double), typeof(CounterLabelControl), 0d);
        public static readonly BindableProperty TargetValueProperty = BindableProperty.Create(nameof(TargetValue), typeof(double), typeof(CounterLabelControl), 0d,
            propertyChanged: (bindable, oldValue, newValue) => ((CounterLabelControl)bindable).Count());

        public uint AnimationDuration
        {
            get { return (uint)GetValue(AnimationDurationProperty); }
            set { SetValue(AnimationDurationProperty, value); }
        }

        public CounterTypeEnum CounterType
        {
            get { return (CounterTypeEnum)GetValue(CounterTypeProperty); }
            set { SetValue(CounterTypeProperty, value); }
        }

        public double StartValue
        {
            get { return (double)GetValue(StartValueProperty); }
            set { SetValue(StartValueProperty, value); }
        }

        public double TargetValue
        {
            get { return (double)GetValue(TargetValueProperty); }
            set { SetValue(TargetValueProperty, value); }
        }

        /// <summary>The target text is set first, so it stands even where no animation ticks; the count then runs up to it.</summary>
        private void Count()
        {
            var target = TargetValue;
            this.AbortAnimation(AnimationName);
            Text = Format(target);
            this.Animate(AnimationName, v => Text = Format(v), StartValue, target, length: AnimationDuration,
                finished: (v, cancelled) => Text = Format(target));
        }

        private string Format(double value)
        {
            return CounterType == CounterTypeEnum.Currency ? value.ToString("C") : Math.Round(value).ToString("N0");
        }
    }
}
