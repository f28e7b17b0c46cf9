using SyraBex.Core.Domain;

namespace SyraBex.Models
{
    /// <summary>
    /// Server message whose stored text keeps the "&lt;br/&gt;" markers; only the getter turns them
    /// into line breaks.
    /// </summary>
    public class ResponseMessage : BaseDomain
    {
        string m_Message = "";

        public string Message
        {
            // Replace is called on the stored field, which may be null; null is returned as is.
            get => m_Message?.Replace("<br/>", "\r\n");
            set
            {
                // The comparison uses the raw text, so setting the already-converted value back
                // counts as a change.
                if (string.Equals(m_Message, value)) return;
                m_Message = value;
                OnPropertyChanged(nameof(Message));
            }
        }
    }
}
