/*
 * Horizontal strip of TabBarButton children paired with a CarouselViewControl. Callers move the
 * carousel with SetButtonPosition and mark one button selected with SetButtonSelected. When
 * UseExpandedTabs is on, layout stretches the visible buttons to fill the parent's width.
 */
using CarouselView.FormsPlugin.Abstractions;
using System.Linq;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class CustomStackLayoutEx : StackLayout
    {
        public CustomStackLayoutEx(CarouselViewControl tabManager)
        {
            TabManager = tabManager;
            // The carousel starts on its first page whenever a strip is built.
            TabManager.Position = 0;
        }

        public CarouselViewControl TabManager { get; }

        public void SetButtonPosition(int position)
        {
            if (TabManager != null)
                TabManager.Position = position;
        }

        /// <summary>
        /// index counts every child, hidden ones included; hidden or non-TabBarButton children are
        /// skipped and keep their current state.
        /// </summary>
        public void SetButtonSelected(int index)
        {
            for (var i = 0; i < Children.Count; i++)
            {
                if (!(Children[i] is TabBarButton child) || !child.IsVisible)
                    continue;

                child.SetIsSelected(i == index);
            }
        }

        private bool m_UseExpandedTabs;
        public bool UseExpandedTabs
        {
            get { return m_UseExpandedTabs; }
            set
            {
                if (m_UseExpandedTabs == value)
                    return;

                m_UseExpandedTabs = value;
                OnPropertyChanged();
            } 
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            if (!UseExpandedTabs)
                return;

            var totalButtonWidthDefined = Children.Select(v => v as TabBarButton).Where(t => t.IsVisible == true).Sum(t => t.Width);

            // Free space is measured against the parent's width, not the width passed to this
            // method.
            var parentWidth = (Parent as View).Width;
            if (totalButtonWidthDefined >= parentWidth)
                return;
            var buttonsToExpand = Children.Where(t => t.IsVisible == true).Count();
            // Spare width is split evenly: with the parent 300 wide and two visible buttons 100
            // wide each, each button grows by 50.
            var sizeDiff = (parentWidth - totalButtonWidthDefined) / buttonsToExpand;
            var newXPosition = 0.0;

            foreach (var button in Children.Where(t => t.IsVisible == true))
            {
                button.Layout(
                    new Rectangle(
                        button.X + newXPosition, 
                        button.Y, 
                        button.Width + sizeDiff, 
                        button.Height));
                // Each later button shifts right by the growth already given to those before it,
                // so the second button above moves 50 and both end up 150 wide.
                newXPosition += sizeDiff;
            }
        }
    }
}
