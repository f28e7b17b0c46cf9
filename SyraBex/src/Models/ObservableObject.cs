/*
 * Gives subclasses one INotifyPropertyChanged event, raised by a protected method they call from
 * their setters.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SyraBex.Models
{
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no argument is passed. The
        /// null-conditional call does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
