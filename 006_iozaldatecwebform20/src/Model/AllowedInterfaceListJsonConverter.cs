/*
 * Reads a JSON array of strings into a List<AllowedInterface> and writes such a list back as a
 * string array. Each element is mapped through AllowedInterfaceValueConverter in both directions,
 * so that converter decides which strings are accepted and how each member is spelled. Reading
 * expects the reader to sit on the array's opening token, and it rejects any string the converter
 * cannot map.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type `List<AllowedInterface>&#x60;
    /// </summary>
    public class AllowedInterfaceListJsonConverter : JsonConverter<List<AllowedInterface>>
    {
        /// <summary>
        /// Deserializes json to `List<AllowedInterface>`
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns>A `List<AllowedInterface>`</returns>
        public override List<AllowedInterface> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            List<AllowedInterface> allowedInterfaceList = new List<AllowedInterface>();

            // Precondition: the reader must already be on StartArray; any other token, including a
            // JSON null, throws JsonException.
            if (reader.TokenType == JsonTokenType.StartArray)
            {
                while (reader.Read())
                {
                    if (reader.TokenType == JsonTokenType.EndArray)
                    {
                        break;
                    }

                    // Tokens other than strings, such as numbers or null, are passed over without
                    // adding an element.
                    if (reader.TokenType == JsonTokenType.String)
                    {
                        string? rawValue = reader.GetString();

                        var allowedInterface = AllowedInterfaceValueConverter.FromStringOrDefault(rawValue);
                        // A null result means the string matched no member, so the whole read
                        // fails with the raw text in the message instead of dropping the entry.
                        if (allowedInterface != null)
                            allowedInterfaceList.Add(allowedInterface.Value);
                        else
                            throw new JsonException("Invalid AllowedInterface value: " + rawValue);
                    }
                }
            }
            else
                throw new JsonException();

            return allowedInterfaceList;
        }

        /// <summary>
        /// Serializes a `List<AllowedInterface>`
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, List<AllowedInterface> value, JsonSerializerOptions options)
        {
            // Elements are written in list order, and an empty list produces [].
            writer.WriteStartArray();

            foreach(AllowedInterface allowedInterface in value)
            {
                writer.WriteStringValue(AllowedInterfaceValueConverter.ToJsonValue(allowedInterface));
            }

            writer.WriteEndArray();
        }
    }
}
