/*
 * Pairs a type tag with an untyped payload; consumers cast DataObject according to CustomDataType.
 */
namespace SyraBex.Models
{
    public class CustomData
    {
        public CustomDataType CustomDataType { get; set; }
        public object DataObject { get; set; }
    }
}
