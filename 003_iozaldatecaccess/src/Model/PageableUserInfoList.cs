/*
 * Pairs a page of user info entries with its paging data and maps the pair to and from JSON. Read
 * walks one JSON object, captures the users and paging properties in Option holders and ignores
 * every other name. It builds the instance only when both were assigned non-null values. Write
 * emits users and then paging inside an object.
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
    /// PageableUserInfoList
    /// </summary>
    [JsonConverter(typeof(PageableUserInfoListJsonConverter))]
    public class PageableUserInfoList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableUserInfoList" /> class.
        /// </summary>
        /// <param name="users">users (required).</param>
        /// <param name="paging">paging (required).</param>
        [JsonConstructor]
        public PageableUserInfoList(List<UserInfo> users, io.zaldatec.common.Model.Paging paging)
        {
            // These values are stored as passed, without null checks. A null here surfaces only
            // when the instance is serialized.
            Users = users;
            Paging = paging;
        }

        /// <summary>
        /// Gets or sets the Users
        /// </summary>
        [JsonPropertyName("users")]
        public List<UserInfo> Users { get; set; }

        /// <summary>
        /// Gets or sets the Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public io.zaldatec.common.Model.Paging Paging { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="PageableUserInfoList" />
    /// </summary>
    public class PageableUserInfoListJsonConverter : JsonConverter<PageableUserInfoList>
    {
        /// <summary>
        /// Deserializes json to <see cref="PageableUserInfoList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PageableUserInfoList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembering the starting depth lets the loop find the matching close and pick out
            // this object's direct property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The holders start at their default and are assigned only for a non-null JSON value,
            // so the IsSet checks below treat an explicit null as missing.
            Option<List<UserInfo>?> users = default;
            Option<io.zaldatec.common.Model.Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array input is walked to its matching EndArray without any property being
                // matched, so the required checks then throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: for an object starting at depth 0, the names at depth 1 pass this test.
                // Names inside a nested unknown value sit at depth 2 or deeper and are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This steps onto the value token that the cases below inspect.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "users":
                            // Deserialize reads the whole users array with the given options and
                            // stops on its closing bracket, so the loop's next Read moves to the
                            // following token.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                users = new Option<List<UserInfo>?>(JsonSerializer.Deserialize<List<UserInfo>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paging = new Option<io.zaldatec.common.Model.Paging?>(JsonSerializer.Deserialize<io.zaldatec.common.Model.Paging>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing users or paging property throws ArgumentException, not JsonException.
            if (!users.IsSet)
                throw new ArgumentException("Property is required for class PageableUserInfoList.", nameof(users));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableUserInfoList.", nameof(paging));

            if (users.Value == null)
                throw new ArgumentNullException(nameof(users), "Property is not nullable for class PageableUserInfoList.");

            if (paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableUserInfoList.");

            // The null-forgiving operators rely on the two null checks just above.
            return new PageableUserInfoList(users.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableUserInfoList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableUserInfoList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PageableUserInfoList pageableUserInfoList, JsonSerializerOptions jsonSerializerOptions)
        {
            // The object is opened here and closed after WriteProperties, which writes only the
            // two name-value pairs.
            writer.WriteStartObject();

            WriteProperties(writer, pageableUserInfoList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableUserInfoList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableUserInfoList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PageableUserInfoList pageableUserInfoList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks come before any output from this method, so a failure reached through
            // Write leaves just the opening brace written.
            if (pageableUserInfoList.Users == null)
                throw new ArgumentNullException(nameof(pageableUserInfoList.Users), "Property is required for class PageableUserInfoList.");

            if (pageableUserInfoList.Paging == null)
                throw new ArgumentNullException(nameof(pageableUserInfoList.Paging), "Property is required for class PageableUserInfoList.");

            // The list is serialized with the caller's options. An empty list is written as [] and
            // still counts as present and non-null on a later Read.
            writer.WritePropertyName("users");
            JsonSerializer.Serialize(writer, pageableUserInfoList.Users, jsonSerializerOptions);

            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableUserInfoList.Paging, jsonSerializerOptions);
        }
    }
}
