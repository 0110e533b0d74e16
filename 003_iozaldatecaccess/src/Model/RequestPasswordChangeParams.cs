/*
 * Models a request that carries a single user id and converts it to and from JSON. The class keeps
 * the id as given, prints it in ToString and checks its length and characters only when validated
 * through IValidatableObject. The converter's Read walks the tokens of the object it starts on,
 * keeps only the top-level "userId" value and throws when that value is missing or null. Write
 * emits an object with just that property and refuses a null id. Read never calls Validate, so a
 * deserialized id can still fail validation.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Linq;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// 
    /// </summary>
    public partial class RequestPasswordChangeParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RequestPasswordChangeParams" /> class.
        /// </summary>
        /// <param name="userId">userId (required).</param>
        [JsonConstructor]
        
        public RequestPasswordChangeParams(string userId)
        {
            // Stored unchecked; null is rejected by the converter, and length and characters are
            // checked only in Validate.
            UserId = userId;
        }

        /// <summary>
        /// Gets or Sets UserId
        /// </summary>
        [JsonPropertyName("userId")]
        public string UserId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class RequestPasswordChangeParams {\n");
            sb.Append("  UserId: ").Append(UserId).Append("\n");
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
            // Together with the next check, the accepted length is 1 to 36 characters: a
            // 37-character id yields a result, and a 36-character one does not. A null id skips
            // every check here.
            if (this.UserId != null && this.UserId.Length > 36)
            {
                yield return new ValidationResult("Invalid value for UserId, length must be less than 36.", new [] { "UserId" });
            }

            // Only the empty string reaches this branch.
            if (this.UserId != null && this.UserId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for UserId, length must be greater than 1.", new [] { "UserId" });
            }

            // UserId (string) pattern
            if (this.UserId != null)
            {
                // Built anew on each call; CultureInvariant keeps the character ranges independent
                // of the current culture.
                Regex regexUserId = new Regex(@"[a-zA-Z0-9\-_\.\+@]*", RegexOptions.CultureInvariant);
                if (!regexUserId.Match(this.UserId).Success)
                {
                    yield return new ValidationResult("Invalid value for UserId, must match a pattern of " + regexUserId, new [] { "UserId" });
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="RequestPasswordChangeParams" />
    /// </summary>
    public class RequestPasswordChangeParamsJsonConverter : JsonConverter<RequestPasswordChangeParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="RequestPasswordChangeParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override RequestPasswordChangeParams Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to find this object's own end token and to tell its
            // direct properties from nested ones.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token when Read is called.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> userId = default;

            // Ends at the matching end token at the starting depth, or when the input runs out.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level deeper belong to this object, so a "userId" inside
                // a nested value is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value before it is read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "userId":
                            // GetString returns null for a JSON null, which is rejected below, and
                            // throws InvalidOperationException for a number or other non-string
                            // token.
                            userId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are passed over; tokens inside their values fail the
                        // depth test above and are skipped.
                        default:
                            break;
                    }
                }
            }

            // A missing key raises ArgumentException, not JsonException.
            if (!userId.IsSet)
                throw new ArgumentException("Property is required for class RequestPasswordChangeParams.", nameof(userId));

            // Reached by input such as {"userId": null}.
            if (userId.IsSet && userId.Value == null)
                throw new ArgumentNullException(nameof(userId), "Property is not nullable for class RequestPasswordChangeParams.");

            return new RequestPasswordChangeParams(userId.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="RequestPasswordChangeParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="requestPasswordChangeParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            RequestPasswordChangeParams requestPasswordChangeParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces, so a caller using it directly must open and close
            // the object itself.
            WriteProperties(writer, requestPasswordChangeParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="RequestPasswordChangeParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="requestPasswordChangeParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            RequestPasswordChangeParams requestPasswordChangeParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Thrown before this property is written, so when called from Write the writer is left
            // holding only the opened object.
            if (requestPasswordChangeParams.UserId == null)
                throw new ArgumentNullException(nameof(requestPasswordChangeParams.UserId), "Property is required for class RequestPasswordChangeParams.");

            writer.WriteString("userId", requestPasswordChangeParams.UserId);
        }
    }
}
