/*
 * Option sets for custom controls: image stretching and alignment, chip check state, image-to-text
 * spacing, highlight line side, image placement and touch phases.
 */
namespace SyraBex.CustomControls
{
    public enum BitmapStretch
    {
        None,
        Fill,
        Uniform,
        UniformToFill,
        /// <summary>
        /// Aliases share values, so AspectFit equals Uniform (2) and AspectFill equals
        /// UniformToFill (3), and ToString may return either name.
        /// </summary>
        AspectFit = Uniform,
        AspectFill = UniformToFill
    }

    public enum BitmapAlignment
    {
        Start,
        Center,
        End
    }

    public enum ChipActivatedState
    {
        Unknown,
        Unchecked,
        Checked
    }

    public enum ImageAndTextGap
    {
        Far,
        Near,
        None
    }

    public enum ToggledLinePosition
    {
        None,
        Top,
        Bottom,
        Left,
        Right
    }

    public enum ImagePosition
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public enum TouchActionType
    {
        Entered,
        Pressed,
        Moved,
        Released,
        Exited,
        Cancelled
    }
}
