/*
 * Pairs an Entity of any reference type with an EstadoItem value; StringEnumConverter makes
 * Json.NET write EstadoItem as its member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PedidoEntities.Integration
{
    public class QueueItem<TEntity> where TEntity : class
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enumAction EstadoItem { get; set; }
        public TEntity Entity { get; set; }
    }
}
