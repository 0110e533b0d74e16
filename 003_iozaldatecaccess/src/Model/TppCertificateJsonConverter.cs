/*
 * Models a TPP certificate with an id, a certificate type, a label and a validity range of two
 * dates, and converts it to and from JSON. All five members are mandatory. Read collects them from
 * the keys of one object, throws if any is missing or null, and then calls the constructor. The
 * certificate type goes through TppCertificateTypeValueConverter in both directions. The two dates
 * are read through JsonSerializer with the caller's options but written with the static format
 * strings on the converter.
 */
using System;

using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// TppCertificate
    /// </summary>
    [JsonConverter(typeof(TppCertificateJsonConverter))]
    public class TppCertificate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TppCertificate" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="certificateType">certificateType (required).</param>
        /// <param name="label">label (required).</param>
        /// <param name="validFrom">validFrom (required).</param>
        /// <param name="validUntil">validUntil (required).</param>
        public TppCertificate(long id, TppCertificateType certificateType, string label, DateOnly validFrom, DateOnly validUntil)
        {
            // The constructor takes every member as a non-nullable value, so a TppCertificate
            // keeps no set/unset state, unlike models that wrap their fields in Option.
            Id = id;
            CertificateType = certificateType;
            Label = label;
            ValidFrom = validFrom;
            ValidUntil = validUntil;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the CertificateType
        /// </summary>
        [JsonPropertyName("certificateType")]
        public TppCertificateType CertificateType { get; set; }

        /// <summary>
        /// Gets or sets the Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the ValidFrom
        /// </summary>
        [JsonPropertyName("validFrom")]
        public DateOnly ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the ValidUntil
        /// </summary>
        [JsonPropertyName("validUntil")]
        public DateOnly ValidUntil { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="TppCertificate" />
    /// </summary>
    public class TppCertificateJsonConverter : JsonConverter<TppCertificate>
    {
        /// <summary>
        /// The format to use to serialize ValidFrom
        /// </summary> 
        public static string ValidFromFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use to serialize ValidUntil
        /// </summary> 
        public static string ValidUntilFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="TppCertificate" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override TppCertificate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It marks the matching end token and limits key handling
            // to this object's own keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start token other than an object or array is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> id = default;
            Option<TppCertificateType?> certificateType = default;
            Option<string?> label = default;
            Option<DateOnly?> validFrom = default;
            Option<DateOnly?> validUntil = default;

            // Each pass advances one token, until the closing token at the starting depth or the
            // end of data.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys directly inside the starting object are handled; keys in nested values
                // are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "certificateType":
                            // certificateType must be a JSON string; GetString throws for a number
                            // token. A null token gives null, which skips the key, so it is then
                            // reported as missing.
                            var certificateTypeRawValue = utf8JsonReader.GetString();
                            if (certificateTypeRawValue == null)
                                break;

                            // The raw text is mapped by
                            // TppCertificateTypeValueConverter.FromStringOrDefault, and the result
                            // is stored as set.
                            certificateType = new Option<TppCertificateType?>(TppCertificateTypeValueConverter.FromStringOrDefault(certificateTypeRawValue));
                            break;
                        case "label":
                            // A null label stays set with a null value and fails the not-nullable
                            // check below.
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "validFrom":
                            // A null date is skipped and is then reported as missing by the
                            // "required" check.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            // The date is read by JsonSerializer with the caller's options, not
                            // with ValidFromFormat; that static format is used only by Write.
                            validFrom = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "validUntil":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            validUntil = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // The presence checks run in member order, so the exception names the first missing
            // key.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class TppCertificate.", nameof(id));

            if (!certificateType.IsSet)
                throw new ArgumentException("Property is required for class TppCertificate.", nameof(certificateType));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class TppCertificate.", nameof(label));

            if (!validFrom.IsSet)
                throw new ArgumentException("Property is required for class TppCertificate.", nameof(validFrom));

            if (!validUntil.IsSet)
                throw new ArgumentException("Property is required for class TppCertificate.", nameof(validUntil));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class TppCertificate.");

            if (certificateType.IsSet && certificateType.Value == null)
                throw new ArgumentNullException(nameof(certificateType), "Property is not nullable for class TppCertificate.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class TppCertificate.");

            if (validFrom.IsSet && validFrom.Value == null)
                throw new ArgumentNullException(nameof(validFrom), "Property is not nullable for class TppCertificate.");

            if (validUntil.IsSet && validUntil.Value == null)
                throw new ArgumentNullException(nameof(validUntil), "Property is not nullable for class TppCertificate.");


            // Each Option of a nullable struct is unwrapped twice: Value gives the nullable value,
            // and its Value gives the struct itself.
            return new TppCertificate(id.Value!.Value!, certificateType.Value!.Value!, label.Value!, validFrom.Value!.Value!, validUntil.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="TppCertificate" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tppCertificate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, TppCertificate tppCertificate, JsonSerializerOptions jsonSerializerOptions)
        {            
            // Write wraps the members from WriteProperties in an object; WriteProperties opens no
            // object of its own.
            writer.WriteStartObject();

            WriteProperties(writer, tppCertificate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="TppCertificate" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="tppCertificate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, TppCertificate tppCertificate, JsonSerializerOptions jsonSerializerOptions)
        {
            // Label is the only reference-type member, so it alone needs a null check before
            // writing begins.
            if (tppCertificate.Label == null)
                throw new ArgumentNullException(nameof(tppCertificate.Label), "Property is required for class TppCertificate.");

            writer.WriteNumber("id", tppCertificate.Id);

            // The enum is turned back into its JSON string by the same value converter that Read
            // uses.
            var certificateTypeRawValue = TppCertificateTypeValueConverter.ToJsonValue(tppCertificate.CertificateType);
            writer.WriteString("certificateType", certificateTypeRawValue);

            writer.WriteString("label", tppCertificate.Label);

            // Formatted with the static ValidFromFormat. Its default gives a four-digit year, a
            // two-digit month and a two-digit day joined by hyphens. Because the property is
            // static and settable, changing it affects every later Write on any converter
            // instance.
            writer.WriteString("validFrom", tppCertificate.ValidFrom.ToString(ValidFromFormat));

            // Formatted the same way with ValidUntilFormat, which can be changed independently of
            // ValidFromFormat.
            writer.WriteString("validUntil", tppCertificate.ValidUntil.ToString(ValidUntilFormat));
        }
    }
}
