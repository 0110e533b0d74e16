/*
 * Holds a credential record with a numeric id, a label, a numeric authentication group id, a start
 * date and an optional end date, together with the System.Text.Json converter attached to the
 * class. The optional end date lives in an Option wrapper so the converter can tell an absent
 * value from a supplied one. Read collects the five known properties from the reader, requires the
 * four mandatory ones to be present and non-null, and builds the instance; Write emits the
 * mandatory members every time and validUntil only when its Option is set.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using static System.Runtime.InteropServices.JavaScript.JSType;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// TppCredentials
    /// </summary>
    [JsonConverter(typeof(TppCredentialsJsonConverter))]
    public class TppCredentials
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TppCredentials" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="label">label (required).</param>
        /// <param name="tppAuthenticationGroupId">tppAuthenticationGroupId (required).</param>
        /// <param name="validFrom">validFrom (required).</param>
        /// <param name="validUntil">validUntil</param>
        public TppCredentials(long id, string label, long tppAuthenticationGroupId, DateOnly validFrom, Option<DateOnly?> validUntil = default)
        {
            // validUntil is stored as passed, so leaving it at default keeps it unset and out of
            // the serialized output, while setting the ValidUntil property marks it set.
            Id = id;
            Label = label;
            TppAuthenticationGroupId = tppAuthenticationGroupId;
            ValidFrom = validFrom;
            ValidUntilOption = validUntil;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the TppAuthenticationGroupId
        /// </summary>
        [JsonPropertyName("tppAuthenticationGroupId")]
        public long TppAuthenticationGroupId { get; set; }

        /// <summary>
        /// Gets or sets the ValidFrom
        /// </summary>
        [JsonPropertyName("validFrom")]
        public DateOnly ValidFrom { get; set; }

        /// <summary>
        /// Used to track the state of ValidUntil
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateOnly?> ValidUntilOption { get; private set; }

        /// <summary>
        /// Gets or sets the ValidUntil
        /// </summary>
        [JsonPropertyName("validUntil")]
        public DateOnly? ValidUntil { get { return this.ValidUntilOption; } set { this.ValidUntilOption = new Option<DateOnly?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="TppCredentials"/>
    /// </summary>
    public class TppCredentialsJsonConverter : JsonConverter<TppCredentials>
    {
        /// <summary>
        /// The format to use to deserialize ValidFrom
        /// </summary>
        public static string ValidFromFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

        /// <summary>
        /// The format to use to deserialize ValidUntil
        /// </summary>
        public static string ValidUntilFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";
        /// <summary>
        /// Deserializes json to <see cref="TppCredentials"/>
        /// </summary>
        public override TppCredentials Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop find its matching end token and accept only
            // property names one level deeper than the opening token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other opening token throws JsonException; an array start is allowed, but the
            // properties of its elements are too deep to match, so the required checks below then
            // fail for id.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Numbers are held as Option of nullable long so an unassigned local can be told apart
            // from a parsed value; unassigned counts as missing.
            Option<long?> id = default;
            Option<string?> label = default;
            Option<long?> tppAuthenticationGroupId = default;
            Option<DateOnly?> validFrom = default;
            Option<DateOnly?> validUntil = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves onto the value token for the property just named, which the matching
                    // case then reads.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "id":
                            // A JSON null id is skipped and leaves the Option unset, so it is
                            // reported as missing; GetInt64 throws if the token is not a number or
                            // the number does not fit in a long.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "label":
                            // A JSON null label is stored as set-but-null and rejected after the
                            // loop with ArgumentNullException.
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "tppAuthenticationGroupId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                tppAuthenticationGroupId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "validFrom":
                            // Dates go through JsonSerializer with the caller's options;
                            // ValidFromFormat and ValidUntilFormat are used only when writing.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                validFrom = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "validUntil":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                validUntil = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unrecognised properties are ignored, and the tokens of any nested value
                        // they carry are passed over by the depth check.
                        default:
                            break;
                    }
                }
            }

            // Missing required properties raise ArgumentException before any nullness check runs,
            // so absence is reported first.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class TppCredentials.", nameof(id));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class TppCredentials.", nameof(label));

            if (!tppAuthenticationGroupId.IsSet)
                throw new ArgumentException("Property is required for class TppCredentials.", nameof(tppAuthenticationGroupId));

            if (!validFrom.IsSet)
                throw new ArgumentException("Property is required for class TppCredentials.", nameof(validFrom));

            // Each check rejects a property whose Option was set to null; a JSON null string for
            // label reaches this path.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class TppCredentials.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class TppCredentials.");

            if (tppAuthenticationGroupId.IsSet && tppAuthenticationGroupId.Value == null)
                throw new ArgumentNullException(nameof(tppAuthenticationGroupId), "Property is not nullable for class TppCredentials.");

            if (validFrom.IsSet && validFrom.Value == null)
                throw new ArgumentNullException(nameof(validFrom), "Property is not nullable for class TppCredentials.");

            if (validUntil.IsSet && validUntil.Value == null)
                throw new ArgumentNullException(nameof(validUntil), "Property is not nullable for class TppCredentials.");

            // Each required Option is known to be set and non-null here, so the unwraps hold;
            // validUntil is passed through to keep its presence state.
            return new TppCredentials(id.Value!.Value!, label.Value!, tppAuthenticationGroupId.Value!.Value!, validFrom.Value!.Value!, validUntil: validUntil);
        }

        /// <summary>
        /// Serializes a <see cref="TppCredentials"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TppCredentials tppCredentials, JsonSerializerOptions jsonSerializerOptions)
        {
            // Frames the object; WriteProperties writes the members and can also be used on an
            // object the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, tppCredentials, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TppCredentials"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TppCredentials tppCredentials, JsonSerializerOptions jsonSerializerOptions)
        {
            // Label is the only required member that can be null, since the other three are value
            // types.
            if (tppCredentials.Label == null)
                throw new ArgumentNullException(nameof(tppCredentials.Label), "Property is required for class TppCredentials.");

            // Both ids are written as JSON numbers, matching Read's GetInt64.
            writer.WriteNumber("id", (long)tppCredentials.Id);
            writer.WriteString("label", tppCredentials.Label);
            writer.WriteNumber("tppAuthenticationGroupId", (long)tppCredentials.TppAuthenticationGroupId);
            // validFrom is always written, formatted with the static ValidFromFormat, by default a
            // four-digit year, two-digit month and two-digit day joined by hyphens.
            writer.WriteString("validFrom", tppCredentials.ValidFrom.ToString(ValidFromFormat));

            // validUntil is written only when its Option is set, so an instance built without it
            // is written without that member and reads back with it unset.
            if (tppCredentials.ValidUntilOption.IsSet)
                writer.WriteString("validUntil", tppCredentials.ValidUntilOption.Value!.Value!.ToString(ValidUntilFormat));
        }
    }
}
