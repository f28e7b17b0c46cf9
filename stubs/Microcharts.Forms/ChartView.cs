// Stand-in for Microcharts.Forms (not served here): ChartView, a Skia canvas view that draws its Chart
// whenever it paints and paints again when the chart or its entries change.
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Microcharts.Forms
{
    public class ChartView : SKCanvasView
    {
        public static readonly BindableProperty ChartProperty = BindableProperty.Create(nameof(Chart), typeof(Chart), typeof(ChartView), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ChartView)bindable).OnChartChanged((Chart)oldValue, (Chart)newValue));

        public Chart Chart
        {
            get { return (Chart)GetValue(ChartProperty); }
            set { SetValue(ChartProperty, value); }
        }

        private void OnChartChanged(Chart oldChart, Chart newChart)
        {
            if (oldChart != null)
                oldChart.Invalidated -= Chart_Invalidated;
            if (newChart != null)
                newChart.Invalidated += Chart_Invalidated;
            InvalidateSurface();
        }

        private void Chart_Invalidated(object sender, System.EventArgs e)
        {
            InvalidateSurface();
        }

        protected override void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            Chart?.Draw(e.Surface.Canvas, e.Info.Width, e.Info.Height);
            base.OnPaintSurface(e);
        }
    }
}
