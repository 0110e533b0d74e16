#nullable enable

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts the json value into a <see cref="CategorizationStatus"/>
    /// </summary>
    public static class CategorizationStatusValueConverter
    {
        /// <summary>
        /// Parses the string value
        /// </summary>
        public static CategorizationStatus FromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "pending" or "
            // READY" do not match. A null value throws NullReferenceException, so callers must
            // check for null first.
            if (value.Equals("PENDING")) {
                return CategorizationStatus.PENDING;
            }
            if (value.Equals("IN_PROGRESS")) {
                // The wire name "IN_PROGRESS" maps to the member INPROGRESS, so the member name
                // cannot be used for parsing.
                return CategorizationStatus.INPROGRESS;
            }
            if (value.Equals("READY")) {
                return CategorizationStatus.READY;
            }
            // Unknown values throw NotImplementedException, not JsonException. Use
            // FromStringOrDefault where an unknown value must be tolerated.
            throw new System.NotImplementedException($"Could not convert value to type CategorizationStatus: '{value}'");
        }

        /// <summary>
        /// Parses the string value, or returns null if it is unknown
        /// </summary>
        public static CategorizationStatus? FromStringOrDefault(string value)
        {
            // Same ordinal, case-sensitive matches as FromString, but an unknown value gives null
            // instead of throwing. The value itself must still be non-null.
            if (value.Equals("PENDING")) {
                return CategorizationStatus.PENDING;
            }
            if (value.Equals("IN_PROGRESS")) {
                return CategorizationStatus.INPROGRESS;
            }
            if (value.Equals("READY")) {
                return CategorizationStatus.READY;
            }
            return null;
        }

        /// <summary>
        /// Serializes to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(CategorizationStatus value)
        {
            // This is the reverse of FromString, so INPROGRESS is written as "IN_PROGRESS". A
            // number cast to CategorizationStatus outside the three members throws.
            if (value == CategorizationStatus.PENDING) {
                return "PENDING";
            }
            if (value == CategorizationStatus.INPROGRESS) {
                return "IN_PROGRESS";
            }
            if (value == CategorizationStatus.READY) {
                return "READY";
            }
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// Converts <see cref="CategorizationStatus"/> to and from the JSON value
    /// </summary>
    public class CategorizationStatusJsonConverter : JsonConverter<CategorizationStatus>
    {
        /// <summary>
        /// Returns a CategorizationStatus from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CategorizationStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var stringValue = reader.GetString();
            // The null check keeps FromStringOrDefault from being called on null. Both null and
            // unknown strings end in JsonException.
            var enumNullable = stringValue == null ? null : CategorizationStatusValueConverter.FromStringOrDefault(stringValue);
            if (!enumNullable.HasValue)
            {
                throw new JsonException();
            }

            return (CategorizationStatus) enumNullable;
        }

        /// <summary>
        /// Writes the CategorizationStatus to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CategorizationStatus categorizationStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(CategorizationStatusValueConverter.ToJsonValue(categorizationStatus));
        }
    }

    /// <summary>
    /// Converts <see cref="CategorizationStatus"/> to and from the JSON value
    /// </summary>
    public class CategorizationStatusNullableJsonConverter : JsonConverter<CategorizationStatus?>
    {
        /// <summary>
        /// Returns a CategorizationStatus from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CategorizationStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var stringValue = reader.GetString();
            // A null or unrecognised status is rejected here too, so Read never returns null.
            var enumNullable = stringValue == null ? null : CategorizationStatusValueConverter.FromStringOrDefault(stringValue);
            if (!enumNullable.HasValue)
            {
                throw new JsonException();
            }

            return (CategorizationStatus) enumNullable;
        }

        /// <summary>
        /// Writes the CategorizationStatus to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CategorizationStatus? categorizationStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(categorizationStatus.HasValue ? CategorizationStatusValueConverter.ToJsonValue(categorizationStatus.Value) : "null");
        }
    }
}
