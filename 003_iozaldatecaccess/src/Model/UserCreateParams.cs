/*
 * Defines the create-user request model and the System.Text.Json converter that reads and writes
 * it. Every field is held in an Option wrapper, so the model can tell a value that was assigned,
 * even to null, from one never touched. The public nullable properties read through those wrappers
 * and replace them on assignment. The class-level JsonConverter attribute sends all serialization
 * through UserCreateParamsJsonConverter, so the wire names are the string literals in Read and
 * WriteProperties, not the JsonPropertyName attributes. Read walks the token stream one object
 * level deep and builds the model through the constructor; Write opens an object and lets
 * WriteProperties emit the fields that are set and non-null.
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
    /// UserCreateParams
    /// </summary>
    [JsonConverter(typeof(UserCreateParamsJsonConverter))]
    public class UserCreateParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserCreateParams" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="password">password.</param>
        /// <param name="email">email.</param>
        /// <param name="phone">phone.</param>
        /// <param name="isAutoUpdateEnabled">isAutoUpdateEnabled.</param>
        [JsonConstructor]
        public UserCreateParams(Option<string?> id = default, Option<string?> password = default, Option<string?> email = default, Option<string?> phone = default, Option<bool?> isAutoUpdateEnabled = default)
        {
            // Each argument is stored as passed. An omitted argument keeps the default Option,
            // which is the same value Read uses for a field it never saw.
            IdOption = id;
            PasswordOption = password;
            EmailOption = email;
            PhoneOption = phone;
            IsAutoUpdateEnabledOption = isAutoUpdateEnabled;
        }

        /// <summary>
        /// Used to track the state of Id
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IdOption { get; private set; }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public string? Id { get { return this.IdOption; } set { this.IdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Password
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PasswordOption { get; private set; }

        /// <summary>
        /// Gets or sets the Password
        /// </summary>
        [JsonPropertyName("password")]
        public string? Password { get { return this.PasswordOption; } set { this.PasswordOption = new Option<string?>(value); } }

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
    /// A Json converter for type <see cref="UserCreateParams" />
    /// </summary>
    public class UserCreateParamsJsonConverter : JsonConverter<UserCreateParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="UserCreateParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UserCreateParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, taken before the loop moves the reader; it identifies
            // both this object's own property names and its matching end token. Example: called at
            // the root, the opening brace sits at depth 0, top-level property names at depth 1,
            // and the closing brace back at depth 0.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter is entered on the token that starts the value. Anything other than an
            // object or array start, such as a bare string or number, is rejected with
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Locals start at default and are replaced only when a matching, non-null property is
            // read, so an absent key and a JSON null end up the same.
            Option<string?> id = default;
            Option<string?> password = default;
            Option<string?> email = default;
            Option<string?> phone = default;
            Option<bool?> isAutoUpdateEnabled = default;

            // Reads until the end token at the starting depth, which leaves the reader on this
            // value's own closing token, as a JsonConverter's Read must.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are fields of this model.
                // Names inside nested objects, such as the keys of an object sent as the value of
                // an unknown property, sit two or more levels down and are stepped over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token so the cases below can inspect it. For an unknown
                    // key whose value is an object or array, the loop then walks through its
                    // contents, and the depth checks ignore them.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive, so "Email" falls to the default branch
                    // and is ignored. A repeated key is read again, and a later non-null value
                    // replaces the earlier one.
                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null leaves the local untouched rather than storing a
                            // set-but-null value. Example: {"id":"a","id":null} yields Id "a"
                            // because the second occurrence is skipped.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "password":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                password = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "email":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                email = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // GetString requires a string token; {"phone": 123} makes it throw
                        // InvalidOperationException, which is not caught here.
                        case "phone":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                phone = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "isAutoUpdateEnabled":
                            // GetBoolean accepts only the true and false literals; a quoted "true"
                            // makes it throw InvalidOperationException.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isAutoUpdateEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // No field is required, so an empty object yields a model with every field at its
            // default. An array start also yields all defaults, because it has no property names
            // one level down.
            return new UserCreateParams(id, password, email, phone, isAutoUpdateEnabled);
        }

        /// <summary>
        /// Serializes a <see cref="UserCreateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userCreateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UserCreateParams userCreateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // The braces are written here and the members in WriteProperties, so WriteProperties
            // writes into whatever object the writer currently has open.
            writer.WriteStartObject();

            WriteProperties(writer, userCreateParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UserCreateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="userCreateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UserCreateParams userCreateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // A field is written only when it was set and holds a non-null value. Setting Email =
            // null wraps null in a new Option, but the Value check still drops it, so the output
            // never carries an explicit null.
            if (userCreateParams.IdOption.IsSet && userCreateParams.IdOption.Value != null)
                writer.WriteString("id", userCreateParams.Id);

            if (userCreateParams.PasswordOption.IsSet && userCreateParams.PasswordOption.Value != null)
                writer.WriteString("password", userCreateParams.Password);

            if (userCreateParams.EmailOption.IsSet && userCreateParams.EmailOption.Value != null)
                writer.WriteString("email", userCreateParams.Email);

            if (userCreateParams.PhoneOption.IsSet && userCreateParams.PhoneOption.Value != null)
                writer.WriteString("phone", userCreateParams.Phone);

            // After the null check, the inner .Value extracts the plain bool that WriteBoolean
            // writes as a JSON true or false literal.
            if (userCreateParams.IsAutoUpdateEnabledOption.IsSet && userCreateParams.IsAutoUpdateEnabledOption.Value != null)
                writer.WriteBoolean("isAutoUpdateEnabled", userCreateParams.IsAutoUpdateEnabledOption.Value!.Value);
        }
    }
}
