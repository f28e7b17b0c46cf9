/*
 * Bindable message text: setting a different value raises a change notification, and reading turns
 * "<br/>" tags into CRLF line breaks.
 */
using System;
using SyraBex.Core.Domain;

namespace SyraBex.ApiAccess
{
    public class ReturnMessage : BaseDomain
    {
        private string m_Message = "";
        public string Message
        {
            // The stored text keeps the tags, so writing a value that was read back in counts as a
            // change.
            get { return m_Message.Replace("<br/>", "\r\n"); }
            set
            {
                if (m_Message == value) { return; }
                m_Message = value;
                OnPropertyChanged();
            }
        }
    }
}
