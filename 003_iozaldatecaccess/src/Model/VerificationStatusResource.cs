/*
 * Models a user's verification result and converts it to and from a JSON object with the
 * properties userId and isUserVerified. Reading walks the current object's tokens and stores each
 * known top-level property in an Option, so a missing property and a null one can be told apart.
 * It then rejects either case before building the instance. Writing opens an object and hands the
 * body to WriteProperties, which refuses a null UserId.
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
    /// VerificationStatusResource
    /// </summary>
    [JsonConverter(typeof(VerificationStatusResourceJsonConverter))]
    public class VerificationStatusResource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VerificationStatusResource" /> class.
        /// </summary>
        /// <param name="userId">userId (required).</param>
        /// <param name="isUserVerified">isUserVerified (required).</param>
        [JsonConstructor]
        public VerificationStatusResource(string userId, bool isUserVerified)
        {
            // The constructor does no checks; a null userId is rejected only by the converter,
            // both when reading and when writing.
            UserId = userId;
            IsUserVerified = isUserVerified;
        }

        /// <summary>
        /// Gets or sets the UserId
        /// </summary>
        [JsonPropertyName("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the IsUserVerified
        /// </summary>
        [JsonPropertyName("isUserVerified")]
        public bool IsUserVerified { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="VerificationStatusResource" />
    /// </summary>
    public class VerificationStatusResourceJsonConverter : JsonConverter<VerificationStatusResource>
    {
        /// <summary>
        /// Deserializes json to <see cref="VerificationStatusResource" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override VerificationStatusResource Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: the matching end token comes back to this depth, and
            // this object's own property names sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must stand on the opening token; a bare string, number or null is
            // rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Default options are unset, so after the loop IsSet shows whether the property
            // appeared at all.
            Option<string?> userId = default;
            Option<bool?> isUserVerified = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct properties count: with the object at depth 0 its names are at depth
                // 1, while in {"x":{"userId":"a"}} the inner userId is at depth 2 and is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value; a nested value of an unknown property is then walked
                    // token by token by the loop and skipped by the depth checks.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "userId":
                            // A JSON null is stored as a set option holding null and caught below;
                            // a non-string token makes GetString throw.
                            userId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "isUserVerified":
                            // A JSON null leaves the option unset, so a null isUserVerified is
                            // reported as a missing property.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isUserVerified = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Missing properties fail with ArgumentException rather than JsonException.
            if (!userId.IsSet)
                throw new ArgumentException("Property is required for class VerificationStatusResource.", nameof(userId));

            if (!isUserVerified.IsSet)
                throw new ArgumentException("Property is required for class VerificationStatusResource.", nameof(isUserVerified));

            if (userId.Value == null)
                throw new ArgumentNullException(nameof(userId), "Property is not nullable for class VerificationStatusResource.");

            if (isUserVerified.Value == null)
                throw new ArgumentNullException(nameof(isUserVerified), "Property is not nullable for class VerificationStatusResource.");

            // Both values were checked non-null above, so the forgiving operators hide no null.
            return new VerificationStatusResource(userId.Value!, isUserVerified.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="VerificationStatusResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="verificationStatusResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, VerificationStatusResource verificationStatusResource, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, verificationStatusResource, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="VerificationStatusResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="verificationStatusResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, VerificationStatusResource verificationStatusResource, JsonSerializerOptions jsonSerializerOptions)
        {
            // Runs after Write has opened the object, so a null UserId throws with the object half
            // written.
            if (verificationStatusResource.UserId == null)
                throw new ArgumentNullException(nameof(verificationStatusResource.UserId), "Property is required for class VerificationStatusResource.");

            writer.WriteString("userId", verificationStatusResource.UserId);

            // A bool always has a value, so isUserVerified needs no check and is always written.
            writer.WriteBoolean("isUserVerified", verificationStatusResource.IsUserVerified);
        }
    }
}
