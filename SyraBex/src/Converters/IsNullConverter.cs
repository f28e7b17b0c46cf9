namespace SyraBex.Converters
{
    /// <summary>
    /// The same test as NullToBoolConverter, under the name other pages' XAML uses.
    /// </summary>
    public class IsNullConverter : NullToBoolConverter
    {
    }
}
