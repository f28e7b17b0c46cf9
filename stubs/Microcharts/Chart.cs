// Stand-in for Microcharts (not served here): the line chart the sales page shows, drawn with the served
// SkiaSharp on whatever canvas it is given (Microcharts.Forms' ChartView hands it one).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using SkiaSharp;

[assembly: InternalsVisibleTo("Microcharts.Forms")]

namespace Microcharts
{
    public enum LineMode
    {
        Straight
    }

    public enum Orientation
    {
        Horizontal
    }

    public class ChartEntry
    {
        public ChartEntry(float value)
        {
            Value = value;
        }

        public float Value { get; }

        public string Label { get; set; }

        public string ValueLabel { get; set; }

        public SKColor Color { get; set; } = SKColors.Black;

        public SKColor ValueLabelColor { get; set; } = SKColors.Black;
    }

    public abstract class Chart
    {
        private IEnumerable<ChartEntry> _entries = Enumerable.Empty<ChartEntry>();

        /// <summary>Raised when the entries change, so a view showing the chart paints it again.</summary>
        internal event EventHandler Invalidated;

        public IEnumerable<ChartEntry> Entries
        {
            get { return _entries; }
            set
            {
                _entries = value ?? Enumerable.Empty<ChartEntry>();
                Invalidated?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// IsAnimated and AnimationDuration are never read in this stub, which draws the finished
        /// chart at once, whereas Microcharts animates the entries in when IsAnimated is set.
        /// </summary>
        public bool IsAnimated { get; set; }

        public TimeSpan AnimationDuration { get; set; }

        public float LabelTextSize { get; set; } = 16;

        public void Draw(SKCanvas canvas, int width, int height)
        {
            canvas.Clear(SKColors.White);
            var entries = Entries.ToList();
            if (entries.Count > 0)
                DrawContent(canvas, width, height, entries);
        }

        protected abstract void DrawContent(SKCanvas canvas, int width, int height, IList<ChartEntry> entries);
    }

    /// <summary>Joins the entries left to right with straight segments, a dot and its value above each, its label below.</summary>
    public class LineChart : Chart
    {
        /// <summary>
        /// These three settings are never read in this stub, which always draws straight segments
        /// with horizontal labels. Microcharts also has spline and no-line modes and vertical
        /// labels.
        /// </summary>
        public LineMode LineMode { get; set; }

        public Orientation LabelOrientation { get; set; }

        public Orientation ValueLabelOrientation { get; set; }

        protected override void DrawContent(SKCanvas canvas, int width, int height, IList<ChartEntry> entries)
        {
            var margin = LabelTextSize * 1.5f;
            var min = entries.Min(e => e.Value);
            var range = Math.Max(entries.Max(e => e.Value) - min, 1f);
            var step = width / (float)entries.Count;
            var points = entries.Select((e, i) => new SKPoint(step * (i + 0.5f), height - margin - (e.Value - min) / range * (height - 2 * margin))).ToList();
            using (var paint = new SKPaint { IsAntialias = true, StrokeWidth = 3, TextSize = LabelTextSize, TextAlign = SKTextAlign.Center })
            {
                for (var i = 0; i < entries.Count; i++)
                {
                    paint.Color = entries[i].Color;
                    paint.Style = SKPaintStyle.Stroke;
                    if (i > 0)
                        canvas.DrawLine(points[i - 1], points[i], paint);
                    paint.Style = SKPaintStyle.Fill;
                    canvas.DrawCircle(points[i], 5, paint);
                    if (entries[i].Label != null)
                        canvas.DrawText(entries[i].Label, points[i].X, height - LabelTextSize * 0.3f, paint);
                    paint.Color = entries[i].ValueLabelColor;
                    if (entries[i].ValueLabel != null)
                        canvas.DrawText(entries[i].ValueLabel, points[i].X, points[i].Y - 10, paint);
                }
            }
        }
    }
}
