/*
 * Defines the password-change request body and the System.Text.Json converter attached to it
 * through the JsonConverter attribute. Read scans one object and keeps each of the three string
 * keys in an Option. It refuses the result unless every key is present and non-null. Write opens
 * the object and hands the body to WriteProperties, which validates the same three fields and then
 * writes them as strings in a fixed order.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Primitives;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// ExecutePasswordChangeParams
    /// </summary>
    [JsonConverter(typeof(ExecutePasswordChangeParamsJsonConverter))]
    public class ExecutePasswordChangeParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutePasswordChangeParams" /> class.
        /// </summary>
        /// <param name="userId">userId (required).</param>
        /// <param name="password">password (required).</param>
        /// <param name="passwordChangeToken">passwordChangeToken (required).</param>
        public ExecutePasswordChangeParams(string userId, string password, string passwordChangeToken)
        {
            // The values are stored unchecked; the null rules come only from the converter.
            UserId = userId;
            Password = password;
            PasswordChangeToken = passwordChangeToken;
        }

        /// <summary>
        /// Gets or sets the UserId
        /// </summary>
        [JsonPropertyName("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the Password
        /// </summary>
        [JsonPropertyName("password")]
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the PasswordChangeToken
        /// </summary>
        [JsonPropertyName("passwordChangeToken")]
        public string PasswordChangeToken { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="ExecutePasswordChangeParams" />
    /// </summary>
    public class ExecutePasswordChangeParamsJsonConverter : JsonConverter<ExecutePasswordChangeParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="ExecutePasswordChangeParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="JsonException"></exception>
        public override ExecutePasswordChangeParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's keys sit one level below this depth, and its closing brace returns to
            // this depth, which ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar or null in this position throws JsonException right away.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All three start unset, and each key sets its option. A repeated key overwrites the
            // earlier value.
            Option<string?> userId = default;
            Option<string?> password = default;
            Option<string?> passwordChangeToken = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start passes the first check, but keys of objects inside it sit two
                // levels down. Nothing is collected, so the userId presence check throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test lets the loop walk through nested values under unknown keys
                // without matching their inner keys.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "userId":
                            // No case here guards against a null token. A JSON null becomes a set
                            // option holding null and fails the not-nullable check with
                            // ArgumentNullException, while a missing key fails with
                            // ArgumentException.
                            userId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "password":
                            password = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "passwordChangeToken":
                            passwordChangeToken = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                }
            }
            // Presence is checked before nullness and in declaration order. For {"password": null}
            // the missing userId is reported first, not the null password.
            if (userId.IsSet == false)
                throw new ArgumentException("Property is required for class ExecutePasswordChangeParams.", nameof(userId));
            if (password.IsSet == false)
                throw new ArgumentException("Property is required for class ExecutePasswordChangeParams.", nameof(password));
            if (passwordChangeToken.IsSet == false)
                throw new ArgumentException("Property is required for class ExecutePasswordChangeParams.", nameof(passwordChangeToken));

            if (userId.IsSet && userId.Value == null)
                throw new ArgumentNullException(nameof(userId), "Property is not nullable for class ExecutePasswordChangeParams.");
            if (password.IsSet && password.Value == null)
                throw new ArgumentNullException(nameof(password), "Property is not nullable for class ExecutePasswordChangeParams.");
            if (passwordChangeToken.IsSet && passwordChangeToken.Value == null)
                throw new ArgumentNullException(nameof(passwordChangeToken), "Property is not nullable for class ExecutePasswordChangeParams.");

            // The checks above ensure every value passed here is set and non-null.
            return new ExecutePasswordChangeParams(userId.Value!, password.Value!, passwordChangeToken.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ExecutePasswordChangeParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="executePasswordChangeParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ExecutePasswordChangeParams executePasswordChangeParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the key/value pairs inside the object opened and closed
            // here.
            WriteProperties(writer, executePasswordChangeParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ExecutePasswordChangeParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="executePasswordChangeParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ExecutePasswordChangeParams executePasswordChangeParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // All three fields are checked before any is written. A null throws
            // ArgumentNullException naming the property.
            if (executePasswordChangeParams.UserId == null)
                throw new ArgumentNullException(nameof(executePasswordChangeParams.UserId), "Property is required for class ExecutePasswordChangeParams.");
            if (executePasswordChangeParams.Password == null)
                throw new ArgumentNullException(nameof(executePasswordChangeParams.Password), "Property is required for class ExecutePasswordChangeParams.");
            if (executePasswordChangeParams.PasswordChangeToken == null)
                throw new ArgumentNullException(nameof(executePasswordChangeParams.PasswordChangeToken), "Property is required for class ExecutePasswordChangeParams.");

            // The keys are always written in the order userId, password, passwordChangeToken, each
            // as a JSON string.
            writer.WriteString("userId", executePasswordChangeParams.UserId);
            writer.WriteString("password", executePasswordChangeParams.Password);
            writer.WriteString("passwordChangeToken", executePasswordChangeParams.PasswordChangeToken);
        }
    }
}
