using Xamarin.Forms;

namespace SyraBex.CustomControls
{
    /// <summary>
    /// Underlined entry for a Brazilian phone number: the mask follows the digit count, landline
    /// "(XX) XXXX-XXXX" or mobile "(XX) XXXXX-XXXX".
    /// </summary>
    public class ExtendedPhoneBrEntryWithLine : ExtendedEntryWithOutLine
    {
        public ExtendedPhoneBrEntryWithLine() : base()
        {
            IsTelephone = true;
            LineColor = Color.Gray;
        }
    }
}
