/*
 * Defines the error payload model and the System.Text.Json converter attached to it through the
 * JsonConverter attribute. Read walks the tokens of one object and stores each known key in an
 * Option, so it can tell a missing key from a null one. It then rejects missing required keys and
 * null values before building the model. Write opens the object and hands the body to
 * WriteProperties, which checks the required references first and writes bank only when its option
 * is set. The static DateFormat is shared by every converter instance and only affects writing,
 * since dates are read through the serializer's own DateTime handling.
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
    /// ErrorMessage
    /// </summary>
    [JsonConverter(typeof(ErrorMessageJsonConverter))]
    public class ErrorMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorMessage" /> class.
        /// </summary>
        /// <param name="errors">errors (required).</param>
        /// <param name="date">date (required).</param>
        /// <param name="requestId">requestId (required).</param>
        /// <param name="endpoint">endpoint (required).</param>
        /// <param name="authContext">authContext (required).</param>
        /// <param name="bank">bank</param>
        public ErrorMessage(List<ErrorDetails> errors, DateTime date, string requestId, string endpoint, string authContext, Option<string?> bank = default)
        {
            // The constructor stores the values as given with no checks; the required-field and
            // null rules come only from the converter's Read and WriteProperties.
            Errors = errors;
            Date = date;
            RequestId = requestId;
            Endpoint = endpoint;
            AuthContext = authContext;
            // Keeping bank as an Option lets a message built without it stay unset, so
            // WriteProperties leaves the key out instead of writing null.
            BankOption = bank;
        }

        /// <summary>
        /// Gets or sets the Errors
        /// </summary>
        [JsonPropertyName("errors")]
        public List<ErrorDetails> Errors { get; set; }

        /// <summary>
        /// Gets or sets the Date
        /// </summary>
        [JsonPropertyName("date")]
        public DateTime Date { get; set; }

        /// <summary>
        /// Gets or sets the RequestId
        /// </summary>
        [JsonPropertyName("requestId")]
        public string RequestId { get; set; }

        /// <summary>
        /// Gets or sets the Endpoint
        /// </summary>
        [JsonPropertyName("endpoint")]
        public string Endpoint { get; set; }

        /// <summary>
        /// Gets or sets the AuthContext
        /// </summary>
        [JsonPropertyName("authContext")]
        public string AuthContext { get; set; }

        /// <summary>
        /// Used to track the state of Bank
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> BankOption { get; private set; }

        /// <summary>
        /// Gets or sets the Bank
        /// </summary>
        [JsonPropertyName("bank")]
        public string? Bank { get { return this.BankOption; } set { this.BankOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="ErrorMessage" />
    /// </summary>
    public class ErrorMessageJsonConverter : JsonConverter<ErrorMessage>
    {
        /// <summary>
        /// The format to use to serialize Date.
        /// </summary>
        public static string DateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="ErrorMessage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="JsonException"></exception>
        public override ErrorMessage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token: this object's keys sit exactly one level
            // deeper, and its closing token comes back at this depth. For a top-level object at
            // depth 0 the keys are at 1, and keys inside a nested object under an unknown key are
            // at 2 or deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here; a scalar or null in this position
            // fails with JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset, and a key that appears sets its option. A repeated key
            // overwrites the earlier value, so the last occurrence wins.
            Option<List<ErrorDetails>> errors = default;
            Option<DateTime?> date = default;
            Option<string?> requestId = default;
            Option<string?> endpoint = default;
            Option<string?> authContext = default;
            Option<string?> bank = default;

            // The loop stops at the matching end token. If Read returns false first, the loop just
            // ends and the presence checks below report the first missing field.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start passes the check above, but keys of objects inside the array sit
                // two levels down, so nothing is collected and the errors presence check throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the start are matched. The loop still walks through
                // nested values under unknown keys, but their keys fail this depth test and are
                // skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value token, which the cases below read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "errors":
                            // A JSON null for errors leaves the option unset, so it is reported by
                            // the presence check with ArgumentException, not by the not-nullable
                            // check.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                errors = new Option<List<ErrorDetails>?>(JsonSerializer.Deserialize<List<ErrorDetails>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "date":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                date = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestId":
                            // GetString returns null for a null token. An explicit null therefore
                            // gives a set option holding null, which the not-nullable check below
                            // rejects with ArgumentNullException.
                            requestId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "endpoint":
                            endpoint = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "authContext":
                            authContext = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "bank":
                            // bank is optional, but an explicit null is still rejected below; only
                            // leaving the key out gives an unset bank.
                            bank = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored, and the outer loop steps over their values.
                        default:
                            break;
                    }
                }
            }
            // Presence checks run first and in field order. When several keys are missing, only
            // the first one (errors before date, and so on) is named in the exception.
            if (errors.IsSet == false)
                throw new ArgumentException("Property is required for class ErrorMessage.", nameof(errors));
            if (date.IsSet == false)
                throw new ArgumentException("Property is required for class ErrorMessage.", nameof(date));
            if (requestId.IsSet == false)
                throw new ArgumentException("Property is required for class ErrorMessage.", nameof(requestId));
            if (endpoint.IsSet == false)
                throw new ArgumentException("Property is required for class ErrorMessage.", nameof(endpoint));
            if (authContext.IsSet == false)
                throw new ArgumentException("Property is required for class ErrorMessage.", nameof(authContext));

            // A null token never sets errors or date, so a null for those ends in the presence
            // checks above; these checks catch explicit nulls in the string fields.
            if (errors.IsSet && errors.Value == null)
                throw new ArgumentNullException(nameof(errors), "Property is not nullable for class ErrorMessage.");
            if (date.IsSet && date.Value == null)
                throw new ArgumentNullException(nameof(date), "Property is not nullable for class ErrorMessage.");
            if (requestId.IsSet && requestId.Value == null)
                throw new ArgumentNullException(nameof(requestId), "Property is not nullable for class ErrorMessage.");
            if (endpoint.IsSet && endpoint.Value == null)
                throw new ArgumentNullException(nameof(endpoint), "Property is not nullable for class ErrorMessage.");
            if (authContext.IsSet && authContext.Value == null)
                throw new ArgumentNullException(nameof(authContext), "Property is not nullable for class ErrorMessage.");
            if (bank.IsSet && bank.Value == null)
                throw new ArgumentNullException(nameof(bank), "Property is not nullable for class ErrorMessage.");

            // bank is passed as its Option so the set or unset state survives, and a message read
            // without bank writes back without it. date.Value!.Value unwraps the nullable DateTime
            // that the checks above proved present.
            return new ErrorMessage(errors.Value!, date.Value!.Value, requestId.Value!, endpoint.Value!, authContext.Value!, bank);
        }

        /// <summary>
        /// Serializes a <see cref="ErrorMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ErrorMessage errorMessage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the key/value pairs, so it needs the surrounding object
            // opened and closed here.
            WriteProperties(writer, errorMessage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ErrorMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ErrorMessage errorMessage, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before any property is written, so a null required reference throws
            // ArgumentNullException before any key/value pair reaches the writer.
            if (errorMessage.Errors == null)
                throw new ArgumentNullException(nameof(errorMessage.Errors), "Property is required for class ErrorMessage.");
            if (errorMessage.RequestId == null)
                throw new ArgumentNullException(nameof(errorMessage.RequestId), "Property is required for class ErrorMessage.");
            if (errorMessage.Endpoint == null)
                throw new ArgumentNullException(nameof(errorMessage.Endpoint), "Property is required for class ErrorMessage.");
            if (errorMessage.AuthContext == null)
                throw new ArgumentNullException(nameof(errorMessage.AuthContext), "Property is required for class ErrorMessage.");
            // Setting Bank = null through its setter makes BankOption set with a null value, which
            // lands here and throws. To omit bank, the option has to stay unset.
            if (errorMessage.BankOption.IsSet && errorMessage.Bank == null)
                throw new ArgumentNullException(nameof(errorMessage.Bank), "Property is required for class ErrorMessage.");

            writer.WritePropertyName("errors");
            // errors goes through the serializer with the caller's options, so each ErrorDetails
            // is written by whatever converter those options resolve.
            JsonSerializer.Serialize(writer, errorMessage.Errors, jsonSerializerOptions);
            // Date is formatted with DateFormat: seven fractional-second digits plus K. K gives
            // the offset for a Local Kind, Z for Utc, and nothing for Unspecified.
            writer.WriteString("date", errorMessage.Date.ToString(DateFormat));
            writer.WriteString("requestId", errorMessage.RequestId);
            writer.WriteString("endpoint", errorMessage.Endpoint);
            writer.WriteString("authContext", errorMessage.AuthContext);

            // Only bank is conditional; the other five keys are always written, in this fixed
            // order.
            if (errorMessage.BankOption.IsSet)
                writer.WriteString("bank", errorMessage.Bank);
        }
    }
}
