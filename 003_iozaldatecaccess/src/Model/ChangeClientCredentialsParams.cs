/*
 * Defines the request body that carries a client id with its old and new secret, and the
 * System.Text.Json converter that the class attribute binds to it. Read walks the tokens of one
 * JSON object and collects the three string properties found at its top level. It then rejects the
 * input if any of them is absent or null, and only after that calls the constructor. Write and
 * WriteProperties do the reverse: they refuse null properties and emit all three as JSON strings.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
//using FileParameter = io.zaldatec.common.Client.FileParameter;
//using OpenAPIDateConverter = io.zaldatec.common.Client.OpenAPIDateConverter;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// ChangeClientCredentialsParams
    /// </summary>
    [JsonConverter(typeof(ChangeClientCredentialsParamsJsonConverter))]
    public class ChangeClientCredentialsParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeClientCredentialsParams" /> class.
        /// </summary>
        /// <param name="clientId">clientId (required).</param>
        /// <param name="oldClientSecret">oldClientSecret (required).</param>
        /// <param name="newClientSecret">newClientSecret (required).</param>
        public ChangeClientCredentialsParams(string clientId, string oldClientSecret, string newClientSecret)
        {
            // The constructor stores the three strings as given, with no null check; nulls are
            // only rejected when the converter reads or writes the object.
            ClientId = clientId;
            OldClientSecret = oldClientSecret;
            NewClientSecret = newClientSecret;
        }

        /// <summary>
        /// Gets or sets the ClientId
        /// </summary>
        [JsonPropertyName("clientId")]
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or sets the OldClientSecret
        /// </summary>
        [JsonPropertyName("oldClientSecret")]
        public string OldClientSecret { get; set; }

        /// <summary>
        /// Gets or sets the NewClientSecret
        /// </summary>
        [JsonPropertyName("newClientSecret")]
        public string NewClientSecret { get; set; }
    }

    /// <summary>
    /// Change user credentials request data.
    /// </summary>
    public class ChangeClientCredentialsParamsJsonConverter : JsonConverter<ChangeClientCredentialsParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="ChangeClientCredentialsParams"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ChangeClientCredentialsParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The object's own keys sit one level deeper,
            // and its closing token comes back to this same depth, which is how the loop tells its
            // own end and keys from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already stand on the opening token when the converter is called; a
            // bare string, number or null raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option starts unset, so after the loop the code can tell a key that never
            // appeared (IsSet false) from one that appeared with a null value.
            Option<string> clientId = default;
            Option<string> oldClientSecret = default;
            Option<string> newClientSecret = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops only at the matching end: with the body opened at depth 0, a
                // nested object closing at depth 1 does not end it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With the body at depth 0, "clientId" at depth 1 is taken, while a "clientId"
                // inside a nested object sits at depth 2 and is passed over, as are all tokens of
                // an unknown key's value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "clientId":
                            // GetString returns null for a JSON null, which is stored as a set
                            // Option with a null value and rejected below. A number or other
                            // non-string token makes GetString throw InvalidOperationException. A
                            // repeated key overwrites the earlier value.
                            clientId = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "oldClientSecret":
                            oldClientSecret = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "newClientSecret":
                            newClientSecret = new Option<string>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are ignored; the tokens of their values are consumed by
                        // later loop passes.
                        default:
                            break;
                    }
                }
            }

            // All three missing-key checks run before any null check, so input that lacks clientId
            // reports ArgumentException for clientId even when another key holds null.
            if (!clientId.IsSet)
                throw new ArgumentException("Property is required for class ChangeClientCredentialsParams.", nameof(clientId));

            if (!oldClientSecret.IsSet)
                throw new ArgumentException("Property is required for class ChangeClientCredentialsParams.", nameof(oldClientSecret));

            if (!newClientSecret.IsSet)
                throw new ArgumentException("Property is required for class ChangeClientCredentialsParams.", nameof(newClientSecret));

            // A key present with JSON null, e.g. {"clientId":null,...}, ends here with
            // ArgumentNullException.
            if (clientId.IsSet && clientId.Value == null)
                throw new ArgumentNullException(nameof(clientId), "Property is not nullable for class ChangeClientCredentialsParams.");

            if (oldClientSecret.IsSet && oldClientSecret.Value == null)
                throw new ArgumentNullException(nameof(oldClientSecret), "Property is not nullable for class ChangeClientCredentialsParams.");

            if (newClientSecret.IsSet && newClientSecret.Value == null)
                throw new ArgumentNullException(nameof(newClientSecret), "Property is not nullable for class ChangeClientCredentialsParams.");
            
            return new ChangeClientCredentialsParams(clientId.Value, oldClientSecret.Value, newClientSecret.Value);
        }

        /// <summary>
        /// Serializes a <see cref="ChangeClientCredentialsParams"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="changeClientCredentialsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ChangeClientCredentialsParams changeClientCredentialsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces; WriteProperties writes none, so it can add these three keys
            // to an object that another caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, changeClientCredentialsParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ChangeClientCredentialsParams"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="changeClientCredentialsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ChangeClientCredentialsParams changeClientCredentialsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // All three nulls are checked before the first WriteString, so a null property leaves
            // no partial keys from this method in the output.
            if (changeClientCredentialsParams.ClientId == null)
                throw new ArgumentNullException(nameof(changeClientCredentialsParams.ClientId), "Property is required for class ChangeClientCredentialsParams.");

            if (changeClientCredentialsParams.OldClientSecret == null)
                throw new ArgumentNullException(nameof(changeClientCredentialsParams.OldClientSecret), "Property is required for class ChangeClientCredentialsParams.");

            if (changeClientCredentialsParams.NewClientSecret == null)
                throw new ArgumentNullException(nameof(changeClientCredentialsParams.NewClientSecret), "Property is required for class ChangeClientCredentialsParams.");
            
            // Keys are written in a fixed order, using the same names that Read matches.
            writer.WriteString("clientId", changeClientCredentialsParams.ClientId);
            writer.WriteString("oldClientSecret", changeClientCredentialsParams.OldClientSecret);
            writer.WriteString("newClientSecret", changeClientCredentialsParams.NewClientSecret);
        }
    }
}
