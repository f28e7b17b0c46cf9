/*
 * Base for reading polymorphic JSON with Newtonsoft: ReadJson loads the whole object, lets the
 * subclass's Create pick a concrete instance from it, then fills that instance from the same
 * loaded object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace DomainPayment.Entities.BrasPag.Services
{
    /// <summary>
    /// Reads a JSON object into the subclass of T that Create picks from it.
    /// </summary>
    public abstract class JsonCreationConverter<T> : JsonConverter
    {
        public abstract T Create(Type objectType, JObject jObject);

        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// Only reading is handled; with CanWrite false, Json.NET serializes these types normally
        /// and does not call WriteJson.
        /// </summary>
        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;

            var jObject = JObject.Load(reader);
            var target = Create(objectType, jObject);

            // When Create returns null, nothing is populated and null is returned.
            if (target != null)
                serializer.Populate(jObject.CreateReader(), target);

            return target;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
