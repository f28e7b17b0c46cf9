// Stand-in for Xamarin.Forms.Skeleton (not served here): while Skeleton.IsBusy is true a view shows
// its Skeleton.BackgroundColor as a placeholder and runs its Skeleton.Animation; it is put back when IsBusy ends.
using System;
using Xamarin.Forms.Skeleton.Animations;
using Xamarin.Forms.Xaml;

namespace Xamarin.Forms.Skeleton
{
    public static class Skeleton
    {
        public static readonly BindableProperty IsBusyProperty = BindableProperty.CreateAttached("IsBusy", typeof(bool), typeof(Skeleton), false,
            propertyChanged: (bindable, oldValue, newValue) => OnIsBusyChanged((View)bindable, (bool)newValue));
        public static readonly BindableProperty BackgroundColorProperty = BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(Skeleton), Color.Default);
        public static readonly BindableProperty IsParentProperty = BindableProperty.CreateAttached("IsParent", typeof(bool), typeof(Skeleton), false);
        public static readonly BindableProperty AnimationProperty = BindableProperty.CreateAttached("Animation", typeof(BaseAnimation), typeof(Skeleton), null);

        private static readonly BindableProperty SavedBackgroundProperty = BindableProperty.CreateAttached("SavedBackground", typeof(Brush), typeof(Skeleton), null);

        public static bool GetIsBusy(BindableObject view) => (bool)view.GetValue(IsBusyProperty);
        public static Color GetBackgroundColor(BindableObject view) => (Color)view.GetValue(BackgroundColorProperty);
        public static bool GetIsParent(BindableObject view) => (bool)view.GetValue(IsParentProperty);
        public static BaseAnimation GetAnimation(BindableObject view) => (BaseAnimation)view.GetValue(AnimationProperty);

        /// <summary>The placeholder colour goes in through Background (a brush), so BackgroundColor and its resources stay untouched.</summary>
        private static void OnIsBusyChanged(View view, bool isBusy)
        {
            if (isBusy)
            {
                view.SetValue(SavedBackgroundProperty, view.IsSet(VisualElement.BackgroundProperty) ? view.Background : null);
                if (GetBackgroundColor(view) != Color.Default)
                    view.Background = new SolidColorBrush(GetBackgroundColor(view));
                GetAnimation(view)?.Start(view);
                return;
            }
            GetAnimation(view)?.Stop(view);
            var saved = (Brush)view.GetValue(SavedBackgroundProperty);
            if (saved == null)
                view.ClearValue(VisualElement.BackgroundProperty);
            else
                view.Background = saved;
        }
    }

    public enum AnimationTypes
    {
        Fade
    }

    public class DefaultAnimationExtension : IMarkupExtension<BaseAnimation>
    {
        public AnimationTypes Source { get; set; }

        public int Interval { get; set; } = 500;

        /// <summary>
        /// Source is ignored here and a FadeAnimation is always returned, whereas the library
        /// builds the animation that Source names.
        /// </summary>
        public BaseAnimation ProvideValue(IServiceProvider serviceProvider)
        {
            return new FadeAnimation((uint)Interval);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }
    }
}

namespace Xamarin.Forms.Skeleton.Animations
{
    public abstract class BaseAnimation
    {
        protected BaseAnimation(uint interval)
        {
            Interval = interval;
        }

        public uint Interval { get; }

        public abstract void Start(View view);

        public abstract void Stop(View view);
    }

    /// <summary>Dims the view to half and back once per Interval for as long as it stays busy.</summary>
    internal class FadeAnimation : BaseAnimation
    {
        private const string Name = "SkeletonFade";

        public FadeAnimation(uint interval) : base(interval)
        {
        }

        public override void Start(View view)
        {
            view.Animate(Name, v => view.Opacity = 1 - 0.5 * Math.Sin(Math.PI * v), length: Interval, repeat: () => Skeleton.GetIsBusy(view));
        }

        public override void Stop(View view)
        {
            view.AbortAnimation(Name);
            view.Opacity = 1;
        }
    }
}
