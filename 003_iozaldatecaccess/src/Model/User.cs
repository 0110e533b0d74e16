/*
 * Represents a user with a required id and auto-update flag and an optional email and phone, and
 * converts it to and from JSON through the attached converter. The optional pair sits in Option
 * wrappers so a value never supplied can be told apart from one supplied as null. Read collects
 * the four values into local Options, checks the required pair, then builds the instance.
 * WriteProperties always writes the required pair and writes each optional value only when it is
 * set and non-null.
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
    /// User
    /// </summary>
    [JsonConverter(typeof(UserJsonConverter))]
    public class User
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="User" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="isAutoUpdateEnabled">isAutoUpdateEnabled (required).</param>
        /// <param name="email">email.</param>
        /// <param name="phone">phone.</param>
        [JsonConstructor]
        public User(string id, bool isAutoUpdateEnabled, Option<string?> email = default, Option<string?> phone = default)
        {
            // Id is taken as given, and a null here is only caught when the user is written.
            Id = id;
            IsAutoUpdateEnabled = isAutoUpdateEnabled;
            EmailOption = email;
            PhoneOption = phone;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the IsAutoUpdateEnabled
        /// </summary>
        [JsonPropertyName("isAutoUpdateEnabled")]
        public bool IsAutoUpdateEnabled { get; set; }

        /// <summary>
        /// Used to track the state of Email
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EmailOption { get; private set; }

        /// <summary>
        /// Gets or sets the Email
        /// </summary>
        [JsonPropertyName("email")]
        public string? Email { get { return this.EmailOption; } set { this.EmailOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Phone
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PhoneOption { get; private set; }

        /// <summary>
        /// Gets or sets the Phone
        /// </summary>
        [JsonPropertyName("phone")]
        public string? Phone { get { return this.PhoneOption; } set { this.PhoneOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="User" />
    /// </summary>
    public class UserJsonConverter : JsonConverter<User>
    {
        /// <summary>
        /// Deserializes json to <see cref="User" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override User Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop only at this object's own closing token and
            // match only its direct property names.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar or null start throws JsonException before any property is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All start unset, and a JSON null leaves the three checked properties unset, while id
            // is handled differently below.
            Option<string?> id = default;
            Option<bool?> isAutoUpdateEnabled = default;
            Option<string?> email = default;
            Option<string?> phone = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names deeper than one level, such as those inside the values of unknown
                // properties, are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // Unlike the other cases there is no null check, so a JSON null sets
                            // id with a null value. GetString throws if the value is neither a
                            // string nor null, for example a number.
                            id = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "isAutoUpdateEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isAutoUpdateEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "email":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                email = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "phone":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                phone = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // For id, a missing value and a null value fail differently: {} fails here with
            // ArgumentException, while {"id":null,...} passes this check and fails the null check
            // below with ArgumentNullException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class User.", nameof(id));

            // An isAutoUpdateEnabled given as JSON null never gets set, so it fails here as
            // missing rather than at the null check.
            if (!isAutoUpdateEnabled.IsSet)
                throw new ArgumentException("Property is required for class User.", nameof(isAutoUpdateEnabled));

            if (id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class User.");

            if (isAutoUpdateEnabled.Value == null)
                throw new ArgumentNullException(nameof(isAutoUpdateEnabled), "Property is not nullable for class User.");

            // The flag is unwrapped twice, first the Option and then the nullable bool, while
            // email and phone pass through as read so their unset state is kept.
            return new User(id.Value!, isAutoUpdateEnabled.Value!.Value!, email, phone);
        }

        /// <summary>
        /// Serializes a <see cref="User" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="user"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, User user, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write frames the object and delegates the fields to WriteProperties.
            writer.WriteStartObject();

            WriteProperties(writer, user, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="User" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="user"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, User user, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Id throws before any property is written, and nameof gives the parameter name
            // "Id".
            if (user.Id == null)
                throw new ArgumentNullException(nameof(user.Id), "Property is required for class User.");

            writer.WriteString("id", user.Id);

            // The flag is always written, including when it is false.
            writer.WriteBoolean("isAutoUpdateEnabled", user.IsAutoUpdateEnabled);

            // An email that is unset or null is left out rather than written as null, and phone
            // follows the same rule.
            if (user.EmailOption.IsSet && user.EmailOption.Value != null)
                writer.WriteString("email", user.Email);

            if (user.PhoneOption.IsSet && user.PhoneOption.Value != null)
                writer.WriteString("phone", user.Phone);
        }
    }
}
