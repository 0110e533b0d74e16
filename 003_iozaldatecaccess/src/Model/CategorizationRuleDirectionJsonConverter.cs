#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts <see cref="CategorizationRuleDirection"/> to and from the JSON value
    /// </summary>
    public class CategorizationRuleDirectionJsonConverter : JsonConverter<CategorizationRuleDirection>
    {
        /// <summary>
        /// Returns a CategorizationRuleDirection from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CategorizationRuleDirection Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is passed to this non-nullable converter and arrives as a null string. A
            // non-string token makes GetString throw InvalidOperationException instead.
            var stringValue = reader.GetString();
            var enumNullable = stringValue == null ? null : CategorizationRuleDirectionValueConverter.FromStringOrDefault(stringValue);
            // A null string and any string the lookup does not match both fail as JsonException.
            // No default direction is ever substituted.
            if (!enumNullable.HasValue)
            {
                throw new JsonException();
            }

            // The cast cannot fail because HasValue was checked just above.
            return (CategorizationRuleDirection) enumNullable;
        }

        /// <summary>
        /// Writes the CategorizationRuleDirection to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationRuleDirection"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CategorizationRuleDirection categorizationRuleDirection, JsonSerializerOptions options)
        {
            writer.WriteStringValue(categorizationRuleDirection.ToString());
        }
    }

    /// <summary>
    /// Converts <see cref="CategorizationRuleDirection"/> to and from the JSON value
    /// </summary>
    public class CategorizationRuleDirectionNullableJsonConverter : JsonConverter<CategorizationRuleDirection?>
    {
        /// <summary>
        /// Returns a CategorizationRuleDirection from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CategorizationRuleDirection? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Same rules as the non-nullable Read: a missing match is always an error and never
            // becomes a null result.
            var stringValue = reader.GetString();
            var enumNullable = stringValue == null ? null : CategorizationRuleDirectionValueConverter.FromStringOrDefault(stringValue);
            if (!enumNullable.HasValue)
            {
                throw new JsonException();
            }

            return (CategorizationRuleDirection) enumNullable;
        }

        /// <summary>
        /// Writes the CategorizationRuleDirection to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationRuleDirection"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CategorizationRuleDirection? categorizationRuleDirection, JsonSerializerOptions options)
        {
            writer.WriteStringValue(categorizationRuleDirection?.ToString() ?? "null");
        }
    }
}
