using SyraBex.CustomControls;

namespace SyraBex.Behaviours
{
    /// <summary>
    /// The entry without underline that ExtendedEntryWithOutLineRenderer is exported for.
    /// </summary>
    public class ExtendedEntryWithOutLineBehaviour : ExtendedEntryWithOutLine
    {
    }
}
