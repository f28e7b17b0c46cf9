/*
 * Draws an SVG swatch of circles stroked with up to four colors given as one delimited string.
 * Setting HexColorsStringArray picks an embedded template by color count and writes each color
 * into that template's stroke attributes. It then reparses the result into an SKSvg and asks the
 * canvas to repaint, and PaintSurface scales the picture to fit. Templates are loaded once into a
 * static cache that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using SkiaSharp;
using SkiaSharp.Extended.Svg;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    public class SvgView : Frame
    {
        private static Assembly m_MainAssembly = typeof(ZapApp).GetTypeInfo().Assembly;
        /// <summary>
        /// Keyed by resource file name. Each SetHexaColorsStringArray call edits the cached
        /// XmlDocument in place, so every instance shares those edits.
        /// </summary>
        private static Dictionary<string, XmlDocument> m_SvgColors = new Dictionary<string, XmlDocument>();

        private const string WhiteColorHex = "#FFFFFF";

        /// <summary>
        /// Null until colors are first applied; while it is null, PaintSurface draws nothing.
        /// </summary>
        private SKSvg m_CurrentSvg;
        private readonly SKCanvasView m_SvgView = new SKCanvasView();

        /// <summary>
        /// The numeric value becomes the two-digit suffix of the template file name, e.g. TwoColors
        /// gives sku_color_02.svg.
        /// </summary>
        public enum SvgDocumentType
        {
            OneColor = 1,
            TwoColors = 2,
            ThreeColors = 3,
            FourColors = 4
        }
        

        public SvgView()
        {
            Padding = new Thickness(0);
            HasShadow = false;
            BackgroundColor = Color.Transparent;
            Content = m_SvgView;
            m_SvgView.PaintSurface += M_SvgView_PaintSurface;
        }



        //props
        public static readonly BindableProperty HexColorsStringArrayProperty =
               BindableProperty.Create(nameof(HexColorsStringArray),
                   typeof(string),
                   typeof(SvgView),
                   "#FFFFFF",
                   BindingMode.OneWay,
                   propertyChanged: (bindable, oldValue, newValue) =>
                   {
                       (bindable as SvgView).HexColorsStringArray = (string)newValue;
                       (bindable as SvgView).SetHexaColorsStringArray((bindable as SvgView).HexColorsStringArray);
                   });

        internal void SetHexaColorsStringArray(string value)
        {
            const string colorAttName = "stroke";
            // A null or empty value falls back to a single white color. Entries may be separated
            // by commas, semicolons or pipes, e.g. "#000000;#FF00FF" yields two entries.
            var colors = (string.IsNullOrEmpty(value) ? WhiteColorHex : value).Split(new[] { ',', ';', '|' });
            XmlDocument svg = null;
            string[] circleIds = null;

            // More than four entries are capped at four and the extras are ignored. Split returns
            // at least one entry, so the default branch handles exactly four.
            var svgColorsCount = colors.Length > 4 ? 4 : colors.Length;
            switch (svgColorsCount)
            {
                case 1:
                    svg = GetSvgDocument(SvgDocumentType.OneColor);
                    circleIds = new[] { "color_01" };
                    break;
                case 2:
                    svg = GetSvgDocument(SvgDocumentType.TwoColors);
                    circleIds = new[] { "color_01", "color_02" };
                    break;
                case 3:
                    svg = GetSvgDocument(SvgDocumentType.ThreeColors);
                    circleIds = new[] { "color_01", "color_02", "color_03" };
                    break;
                default:
                    svg = GetSvgDocument(SvgDocumentType.FourColors);
                    circleIds = new[] { "color_01", "color_02", "color_03", "color_04" };
                    break;
            }

            for (var i = 0; i < svgColorsCount; i++)
            {
                // Blank entries become white, so "#000000,,#111111" strokes the second circle with
                // #FFFFFF.
                colors[i] = colors[i].IsNullOrEmpty() ? WhiteColorHex : colors[i];
                // Selects the circle with the matching id that is a child of an svg element, and
                // overwrites its stroke attribute.
                var svgNode = svg.SelectSingleNode("//svg/circle[@id='" + circleIds[i] + "']");
                var svgColorAttribute = svgNode.Attributes[colorAttName];
                svgColorAttribute.Value = colors[i];
            }

            // Saving and reloading turns the edited XML into a new SKSvg picture. Without
            // resetting Position, the load would start at the end of the stream.
            using (var stream = new System.IO.MemoryStream())
            {
                svg.Save(stream);
                stream.Position = 0; //important after a save
                m_CurrentSvg = new SKSvg();
                m_CurrentSvg.Load(stream);
            }

            m_SvgView.InvalidateSurface();
        }

        public string HexColorsStringArray
        {
            get { return (string)GetValue(HexColorsStringArrayProperty); }
            set
            {
                if (string.Equals(HexColorsStringArray, value))
                {
                    return;
                }

                SetValue(HexColorsStringArrayProperty, value);
                OnPropertyChanged(nameof(HexColorsStringArray));
            }
        }

        private XmlDocument GetSvgDocument(SvgDocumentType type)
        {
            string fileName = $"sku_color_{(int)type:00}.svg";

            if (m_SvgColors.ContainsKey(fileName)) return m_SvgColors[fileName];
            // The embedded resource name is the assembly's simple name (the text before the first
            // comma of FullName), then ".Resources.", then the file name.
            var resource = m_MainAssembly.FullName.Split(',')[0] + ".Resources." + fileName;

            using (var stream = m_MainAssembly.GetManifestResourceStream(resource))
            {
                // PreserveWhitespace keeps the template's formatting when it is saved back out.
                var xmlDoc = new XmlDocument() { PreserveWhitespace = true };
                xmlDoc.Load(stream);
                m_SvgColors.Add(fileName, xmlDoc);
            }

            return m_SvgColors[fileName];
        }

        private void M_SvgView_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
        {
            if (m_CurrentSvg == null) return;

            var canvas = e.Surface.Canvas;

            canvas.Clear();

            var info = e.Info;
            // Fits the ViewBox inside the canvas while keeping its aspect ratio. The origin moves
            // to the canvas center, the canvas is scaled by the smaller ratio, then shifted so the
            // ViewBox center sits at that origin. For a 200x100 canvas and a 50x50 ViewBox the
            // ratios are 4 and 2, so the picture is drawn 100x100 and centered.
            canvas.Translate(info.Width / 2f, info.Height / 2f);

            var skRect = m_CurrentSvg.ViewBox;
            float xRatio = info.Width / skRect.Width;
            float yRatio = info.Height / skRect.Height;
            float ratio = System.Math.Min(xRatio, yRatio);

            canvas.Scale(ratio);
            canvas.Translate(-skRect.MidX, -skRect.MidY);

            canvas.DrawPicture(m_CurrentSvg.Picture);
        }
    }
}
