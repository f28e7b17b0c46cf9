/*
 * Pairs an entity of a reference type with an enumAction state.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ProdutoEntities.Integration
{
    public class QueueItem<TEntity> where TEntity : class
    {
        /// <summary>
        /// StringEnumConverter makes Newtonsoft write the state as its name instead of a number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enumAction EstadoItem { get; set; }
        public TEntity Entity { get; set; }
    }
}
