/*
 * Base class for domain objects that raises property-change events and serializes itself with
 * Newtonsoft.Json. Clone makes a copy by serializing this instance and deserializing the JSON into
 * TResult, so only members the serializer writes and reads survive the copy.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace SyraBex.Core.Domain
{
    public abstract class BaseDomain : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// When a setter calls this with no argument, CallerMemberName supplies that property's
        /// name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        public TResult Clone<TResult>()
        {
            return JsonConvert.DeserializeObject<TResult>(ToJson());
        }

        public static TResult FromJson<TResult>(string json)
        {
            return JsonConvert.DeserializeObject<TResult>(json);
        }
    }
}
