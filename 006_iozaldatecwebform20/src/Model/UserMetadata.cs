/*
 * Holds three required strings, ipAddress, deviceOs and userAgent, and converts them to and from
 * JSON with a custom System.Text.Json converter. Read gathers each top-level property into an
 * Option and rejects the object if any of them is missing or null. Only then does it build the
 * instance through the constructor. WriteProperties applies the same rule on the way out, refusing
 * a null property before writing any of them, and writes all three as plain JSON strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Metadata of the user
    /// </summary>
    [JsonConverter(typeof(UserMetadataJsonConverter))]
    public class UserMetadata : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserMetadata" /> class.
        /// </summary>
        /// <param name="ipAddress">ipAddress</param>
        /// <param name="deviceOs">deviceOs</param>
        /// <param name="userAgent">userAgent</param>
        [JsonConstructor]
        public UserMetadata(string ipAddress, string deviceOs, string userAgent)
        {
            // The constructor takes the values without checks, so a null passed in here is only
            // caught later, when WriteProperties serializes the instance.
            IpAddress = ipAddress;
            DeviceOs = deviceOs;
            UserAgent = userAgent;
        }

        /// <summary>
        /// Gets or Sets IpAddress
        /// </summary>
        [JsonPropertyName("ipAddress")]
        public string IpAddress { get; set; }

        /// <summary>
        /// Gets or Sets DeviceOs
        /// </summary>
        [JsonPropertyName("deviceOs")]
        public string DeviceOs { get; set; }

        /// <summary>
        /// Gets or Sets UserAgent
        /// </summary>
        [JsonPropertyName("userAgent")]
        public string UserAgent { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Values are appended as stored, so a null value leaves nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class UserMetadata {\n");
            sb.Append("  IpAddress: ").Append(IpAddress).Append("\n");
            sb.Append("  DeviceOs: ").Append(DeviceOs).Append("\n");
            sb.Append("  UserAgent: ").Append(UserAgent).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so IValidatableObject validation never reports an error for this
            // type.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="UserMetadata" />
    /// </summary>
    public class UserMetadataJsonConverter : JsonConverter<UserMetadata>
    {
        /// <summary>
        /// Deserializes json to <see cref="UserMetadata" />
        /// </summary>
        public override UserMetadata Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It marks both the end token that stops the loop and the
            // single level at which property names are accepted.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at default until its name is read. After the loop, the presence
            // checks treat a still-unset Option as a missing property.
            Option<string?> ipAddress = default;
            Option<string?> deviceOs = default;
            Option<string?> userAgent = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A name counts only at one level below the start. An input array such as
                // [{"ipAddress":"a"}] puts that name two levels down, so nothing is read and the
                // required check for ipAddress throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "ipAddress":
                            // GetString yields null for a JSON null. The Option is then set but
                            // holds null, so {"ipAddress":null,...} passes the required check and
                            // fails the not-nullable check with ArgumentNullException. A
                            // non-string value such as a number makes GetString throw
                            // InvalidOperationException.
                            ipAddress = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "deviceOs":
                            deviceOs = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "userAgent":
                            userAgent = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            // Unknown names are ignored. If their value is an object or array, the
                            // loop walks its tokens and the depth check keeps its inner names from
                            // matching.
                            break;
                    }
                }
            }

            // All presence checks run before any null check. JSON with a null ipAddress and no
            // deviceOs therefore reports the missing deviceOs.
            if (!ipAddress.IsSet)
                throw new ArgumentException("Property is required for class UserMetadata.", nameof(ipAddress));

            if (!deviceOs.IsSet)
                throw new ArgumentException("Property is required for class UserMetadata.", nameof(deviceOs));

            if (!userAgent.IsSet)
                throw new ArgumentException("Property is required for class UserMetadata.", nameof(userAgent));

            if (ipAddress.IsSet && ipAddress.Value == null)
                throw new ArgumentNullException(nameof(ipAddress), "Property is not nullable for class UserMetadata.");

            if (deviceOs.IsSet && deviceOs.Value == null)
                throw new ArgumentNullException(nameof(deviceOs), "Property is not nullable for class UserMetadata.");

            if (userAgent.IsSet && userAgent.Value == null)
                throw new ArgumentNullException(nameof(userAgent), "Property is not nullable for class UserMetadata.");

            // The checks above ensure every Value is non-null, which the null-forgiving operators
            // state to the compiler.
            return new UserMetadata(ipAddress.Value!, deviceOs.Value!, userAgent.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="UserMetadata" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, UserMetadata userMetadata, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only name/value pairs, so Write wraps it in the object's
            // start and end tokens.
            WriteProperties(writer, userMetadata, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UserMetadata" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, UserMetadata userMetadata, JsonSerializerOptions jsonSerializerOptions)
        {
            // All three checks come before the first WriteString, so a null UserAgent throws
            // before ipAddress or deviceOs is written.
            if (userMetadata.IpAddress == null)
                throw new ArgumentNullException(nameof(userMetadata.IpAddress), "Property is required for class UserMetadata.");

            if (userMetadata.DeviceOs == null)
                throw new ArgumentNullException(nameof(userMetadata.DeviceOs), "Property is required for class UserMetadata.");

            if (userMetadata.UserAgent == null)
                throw new ArgumentNullException(nameof(userMetadata.UserAgent), "Property is required for class UserMetadata.");

            writer.WriteString("ipAddress", userMetadata.IpAddress);
            writer.WriteString("deviceOs", userMetadata.DeviceOs);
            writer.WriteString("userAgent", userMetadata.UserAgent);
        }
    }
}
