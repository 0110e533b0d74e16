/*
 * Defines a model carrying one required list of user identifiers, together with the
 * System.Text.Json converter that maps it to and from an object with a single userIds key. Read
 * gathers that key into an Option and throws unless it was present with a non-null array. Write
 * emits the object, and WriteProperties refuses a null list.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// UserIdentifiersParams
    /// </summary>
    [JsonConverter(typeof(UserIdentifiersParamsJsonConverter))]
    public class UserIdentifiersParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserIdentifiersParams" /> class.
        /// </summary>
        /// <param name="userIds">userIds (required).</param>
        [JsonConstructor]
        public UserIdentifiersParams(List<string> userIds)
        {
            // Stores the caller's list reference as is. A null list is not rejected here, only
            // later by WriteProperties.
            UserIds = userIds;
        }

        /// <summary>
        /// Gets or sets the UserIds
        /// </summary>
        [JsonPropertyName("userIds")]
        public List<string> UserIds { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="UserIdentifiersParams" />
    /// </summary>
    public class UserIdentifiersParamsJsonConverter : JsonConverter<UserIdentifiersParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="UserIdentifiersParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UserIdentifiersParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks which property names belong to this object: for a root
            // object at depth 0, userIds must appear at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<string>?> userIds = default;

            // Loops until the end token at the starting depth, leaving the reader on that token.
            // Unknown keys and anything nested in them are skipped.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "userIds":
                            // A JSON null keeps the Option at its default, so it is reported by
                            // the required check below rather than the null check. Otherwise the
                            // serializer reads the whole array and stops on its closing bracket.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                userIds = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Example: {} or {"userIds": null} throws ArgumentException here, while {"userIds":
            // []} passes both checks and yields an empty list.
            if (!userIds.IsSet)
                throw new ArgumentException("Property is required for class UserIdentifiersParams.", nameof(userIds));

            if (userIds.Value == null)
                throw new ArgumentNullException(nameof(userIds), "Property is not nullable for class UserIdentifiersParams.");

            return new UserIdentifiersParams(userIds.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="UserIdentifiersParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userIdentifiersParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UserIdentifiersParams userIdentifiersParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, userIdentifiersParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UserIdentifiersParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userIdentifiersParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UserIdentifiersParams userIdentifiersParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // The public setter can leave UserIds null after construction, so it is checked before
            // the key is written.
            if (userIdentifiersParams.UserIds == null)
                throw new ArgumentNullException(nameof(userIdentifiersParams.UserIds), "Property is required for class UserIdentifiersParams.");

            // Written as a JSON array with the caller's options; an empty list produces "userIds":
            // [].
            writer.WritePropertyName("userIds");
            JsonSerializer.Serialize(writer, userIdentifiersParams.UserIds, jsonSerializerOptions);
        }
    }
}
