/*
 * Defines a model holding two required lists of user identifier strings, together with its
 * System.Text.Json converter. Read collects each list into an Option so it can tell a missing key
 * from a present one. It then rejects the payload unless both lists are present and non-null, and
 * only after that calls the constructor. WriteProperties checks the lists again, because the
 * constructor and public setters accept null, and hands the array bodies to JsonSerializer with
 * the caller's options.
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
    /// UserIdentifiersList
    /// </summary>
    [JsonConverter(typeof(UserIdentifiersListJsonConverter))]
    public class UserIdentifiersList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserIdentifiersList" /> class.
        /// </summary>
        /// <param name="deletedUsers">deletedUsers (required).</param>
        /// <param name="nonDeletedUsers">nonDeletedUsers (required).</param>
        [JsonConstructor]
        public UserIdentifiersList(List<string> deletedUsers, List<string> nonDeletedUsers)
        {
            // The lists are stored by reference without checks. A caller that later changes a
            // passed list changes this model too, and a null list is accepted here and only caught
            // on write.
            DeletedUsers = deletedUsers;
            NonDeletedUsers = nonDeletedUsers;
        }

        /// <summary>
        /// Gets or sets the DeletedUsers
        /// </summary>
        [JsonPropertyName("deletedUsers")]
        public List<string> DeletedUsers { get; set; }

        /// <summary>
        /// Gets or sets the NonDeletedUsers
        /// </summary>
        [JsonPropertyName("nonDeletedUsers")]
        public List<string> NonDeletedUsers { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="UserIdentifiersList" />
    /// </summary>
    public class UserIdentifiersListJsonConverter : JsonConverter<UserIdentifiersList>
    {
        /// <summary>
        /// Deserializes json to <see cref="UserIdentifiersList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UserIdentifiersList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so the loop can recognise its own closing brace and its own keys, which lie
            // exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // These are Option locals rather than plain lists, so the checks after the loop can
            // separate a key that never appeared from one that was read.
            Option<List<string>?> deletedUsers = default;
            Option<List<string>?> nonDeletedUsers = default;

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
                        case "deletedUsers":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop's next Read moves to the following key.
                            // Elements are read with the same options, and a value that cannot
                            // become a list of strings, such as an object or a numeric element,
                            // makes it throw JsonException.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                deletedUsers = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "nonDeletedUsers":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                nonDeletedUsers = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for both keys before nullness. Because a JSON null never sets
            // the Option, {"deletedUsers": null, "nonDeletedUsers": []} fails here with
            // ArgumentException, not with the ArgumentNullException further down.
            if (!deletedUsers.IsSet)
                throw new ArgumentException("Property is required for class UserIdentifiersList.", nameof(deletedUsers));

            if (!nonDeletedUsers.IsSet)
                throw new ArgumentException("Property is required for class UserIdentifiersList.", nameof(nonDeletedUsers));

            // These checks cover a set Option whose list is null. An empty array [] passes and
            // yields an empty list.
            if (deletedUsers.Value == null)
                throw new ArgumentNullException(nameof(deletedUsers), "Property is not nullable for class UserIdentifiersList.");

            if (nonDeletedUsers.Value == null)
                throw new ArgumentNullException(nameof(nonDeletedUsers), "Property is not nullable for class UserIdentifiersList.");

            // Both lists are proven non-null above, and the null-forgiving operators rely on that.
            return new UserIdentifiersList(deletedUsers.Value!, nonDeletedUsers.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="UserIdentifiersList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userIdentifiersList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UserIdentifiersList userIdentifiersList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, userIdentifiersList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UserIdentifiersList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userIdentifiersList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UserIdentifiersList userIdentifiersList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both lists are checked before anything is written, so a null NonDeletedUsers stops
            // the call before the deletedUsers key is emitted.
            if (userIdentifiersList.DeletedUsers == null)
                throw new ArgumentNullException(nameof(userIdentifiersList.DeletedUsers), "Property is required for class UserIdentifiersList.");

            if (userIdentifiersList.NonDeletedUsers == null)
                throw new ArgumentNullException(nameof(userIdentifiersList.NonDeletedUsers), "Property is required for class UserIdentifiersList.");

            // Keys are written in a fixed order, deletedUsers then nonDeletedUsers, and each list
            // is serialized as a JSON array through the caller's options.
            writer.WritePropertyName("deletedUsers");
            JsonSerializer.Serialize(writer, userIdentifiersList.DeletedUsers, jsonSerializerOptions);

            writer.WritePropertyName("nonDeletedUsers");
            JsonSerializer.Serialize(writer, userIdentifiersList.NonDeletedUsers, jsonSerializerOptions);
        }
    }
}
