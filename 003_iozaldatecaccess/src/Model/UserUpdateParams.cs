/*
 * Defines the update-user request model, whose three fields are all optional, and the
 * System.Text.Json converter attached to it. Each field lives in an Option that the public
 * nullable property reads through and replaces on assignment. This lets the writer emit only the
 * fields a caller actually supplied with a value. Read fills the same Options from the JSON and
 * never throws for missing keys, so {} becomes a model with nothing set, and that model writes
 * back as {}.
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
    /// UserUpdateParams
    /// </summary>
    [JsonConverter(typeof(UserUpdateParamsJsonConverter))]
    public class UserUpdateParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserUpdateParams" /> class.
        /// </summary>
        /// <param name="email">email.</param>
        /// <param name="phone">phone.</param>
        /// <param name="isAutoUpdateEnabled">isAutoUpdateEnabled.</param>
        [JsonConstructor]
        public UserUpdateParams(Option<string?> email = default, Option<string?> phone = default, Option<bool?> isAutoUpdateEnabled = default)
        {
            // Arguments are kept as given. An omitted one stays at the default Option, the same
            // value Read produces for an absent or null key.
            EmailOption = email;
            PhoneOption = phone;
            IsAutoUpdateEnabledOption = isAutoUpdateEnabled;
        }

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

        /// <summary>
        /// Used to track the state of IsAutoUpdateEnabled
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> IsAutoUpdateEnabledOption { get; private set; }

        /// <summary>
        /// Gets or sets the IsAutoUpdateEnabled
        /// </summary>
        [JsonPropertyName("isAutoUpdateEnabled")]
        public bool? IsAutoUpdateEnabled { get { return this.IsAutoUpdateEnabledOption; } set { this.IsAutoUpdateEnabledOption = new Option<bool?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="UserUpdateParams" />
    /// </summary>
    public class UserUpdateParamsJsonConverter : JsonConverter<UserUpdateParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="UserUpdateParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UserUpdateParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's keys are the property names found one
            // level deeper, for example depth 1 for a root object at depth 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at default unless its key appears with a non-null value. If a key
            // appears twice, the later non-null value wins.
            Option<string?> email = default;
            Option<string?> phone = default;
            Option<bool?> isAutoUpdateEnabled = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value token. After an unknown key with an object or array
                    // value, the loop walks its contents while the depth test skips any keys
                    // inside.
                    utf8JsonReader.Read();

                    // Key matching is case-sensitive, and any key outside these three, such as
                    // "id" or "password", is ignored rather than rejected.
                    switch (propertyName)
                    {
                        case "email":
                            // A JSON null is treated the same as an absent key, so {"email": null}
                            // yields a model that writes no email key.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                email = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "phone":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                phone = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "isAutoUpdateEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isAutoUpdateEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // There are no required fields, so the constructor is called with whatever was
            // collected, even when every field is still at its default.
            return new UserUpdateParams(email, phone, isAutoUpdateEnabled);
        }

        /// <summary>
        /// Serializes a <see cref="UserUpdateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userUpdateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UserUpdateParams userUpdateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here and the members in WriteProperties, which writes into
            // whatever object the writer currently has open.
            writer.WriteStartObject();

            WriteProperties(writer, userUpdateParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UserUpdateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userUpdateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UserUpdateParams userUpdateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only set, non-null fields are written. Assigning Phone = null wraps null in a new
            // Option, but the Value check still leaves phone out of the output, so the output
            // never contains an explicit null.
            if (userUpdateParams.EmailOption.IsSet && userUpdateParams.EmailOption.Value != null)
                writer.WriteString("email", userUpdateParams.Email);

            if (userUpdateParams.PhoneOption.IsSet && userUpdateParams.PhoneOption.Value != null)
                writer.WriteString("phone", userUpdateParams.Phone);

            // The inner .Value turns the checked nullable bool into the plain bool that
            // WriteBoolean writes as a JSON literal.
            if (userUpdateParams.IsAutoUpdateEnabledOption.IsSet && userUpdateParams.IsAutoUpdateEnabledOption.Value != null)
                writer.WriteBoolean("isAutoUpdateEnabled", userUpdateParams.IsAutoUpdateEnabledOption.Value!.Value);
        }
    }
}
