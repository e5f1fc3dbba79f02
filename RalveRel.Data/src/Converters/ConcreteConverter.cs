/*
 * Json.NET converter that reads a value as the concrete type T, so a property declared as an
 * interface can be filled from JSON. Writing hands the value to the serializer unchanged. It
 * applies only where an attribute names it, so CanConvert accepts any type.
 */
using Newtonsoft.Json;
using System;

namespace RalveRel.Data.Converters
{
    internal sealed class ConcreteConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return true;
        }

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize<T>(reader);
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
