/*
 * A JSON converter that reads a value as the concrete type T, so properties typed as interfaces
 * can be filled during deserialization.
 */
using Newtonsoft.Json;
using System;

namespace RalveRel.Data.Converters
{
    internal sealed class ConcreteConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType) => true;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize<T>(reader);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Writing needs no type swap: the runtime object is serialized as it is.
            serializer.Serialize(writer, value);
        }
    }
}
