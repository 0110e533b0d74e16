/*
 * Holds a certificate type, a public and private key, a label, and an optional passphrase, CA
 * public key and pair of validity dates, together with the System.Text.Json converter attached to
 * the class through its JsonConverter attribute. Each optional member is kept in an Option wrapper
 * whose IsSet flag records whether a value was supplied, and the plain nullable properties read
 * and write through those wrappers. Read walks the reader token by token, collects each known
 * property into a local Option, then checks presence and nullness before calling the constructor.
 * Write emits the four required members every time and each optional member only when its Option
 * is set, with the type text coming from TppCertificateTypeValueConverter.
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
    /// TppCertificateParams
    /// </summary>
    [JsonConverter(typeof(TppCertificateParamsJsonConverter))]
    public class TppCertificateParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TppCertificateParams" /> class.
        /// </summary>
        /// <param name="type">type (required).</param>
        /// <param name="publicKey">publicKey (required).</param>
        /// <param name="privateKey">privateKey (required).</param>
        /// <param name="label">label (required).</param>
        /// <param name="passphrase">passphrase</param>
        /// <param name="caPublicKey">caPublicKey</param>
        /// <param name="validFromDate">validFromDate</param>
        /// <param name="validUntilDate">validUntilDate</param>
        public TppCertificateParams(TppCertificateType type, string publicKey, string privateKey, string label, Option<string?> passphrase = default, Option<string?> caPublicKey = default, Option<DateOnly?> validFromDate = default, Option<DateOnly?> validUntilDate = default)
        {
            // Required arguments are stored directly, while the optional Option arguments are kept
            // as passed, so one left at default stays unset and WriteProperties omits it;
            // assigning through a public setter such as Passphrase instead wraps the value in a
            // new Option, marking it set even when the value is null.
            Type = type;
            PublicKey = publicKey;
            PrivateKey = privateKey;
            Label = label;
            PassphraseOption = passphrase;
            CaPublicKeyOption = caPublicKey;
            ValidFromDateOption = validFromDate;
            ValidUntilDateOption = validUntilDate;
        }

        /// <summary>
        /// Gets or sets the Type
        /// </summary>
        [JsonPropertyName("type")]
        public TppCertificateType Type { get; set; }

        /// <summary>
        /// Gets or sets the PublicKey
        /// </summary>
        [JsonPropertyName("publicKey")]
        public string PublicKey { get; set; }

        /// <summary>
        /// Gets or sets the PrivateKey
        /// </summary>
        [JsonPropertyName("privateKey")]
        public string PrivateKey { get; set; }

        /// <summary>
        /// Gets or sets the Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Used to track the state of Passphrase
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> PassphraseOption { get; private set; }

        /// <summary>
        /// Gets or sets the Passphrase
        /// </summary>
        [JsonPropertyName("passphrase")]
        public string? Passphrase { get { return this.PassphraseOption; } set { this.PassphraseOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CaPublicKey
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> CaPublicKeyOption { get; private set; }

        /// <summary>
        /// Gets or sets the CaPublicKey
        /// </summary>
        [JsonPropertyName("caPublicKey")]
        public string? CaPublicKey { get { return this.CaPublicKeyOption; } set { this.CaPublicKeyOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ValidFromDate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateOnly?> ValidFromDateOption { get; private set; }

        /// <summary>
        /// Gets or sets the ValidFromDate
        /// </summary>
        [JsonPropertyName("validFromDate")]
        public DateOnly? ValidFromDate { get { return this.ValidFromDateOption; } set { this.ValidFromDateOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of ValidUntilDate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateOnly?> ValidUntilDateOption { get; private set; }

        /// <summary>
        /// Gets or sets the ValidUntilDate
        /// </summary>
        [JsonPropertyName("validUntilDate")]
        public DateOnly? ValidUntilDate { get { return this.ValidUntilDateOption; } set { this.ValidUntilDateOption = new Option<DateOnly?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="TppCertificateParams"/>
    /// </summary>
    public class TppCertificateParamsJsonConverter : JsonConverter<TppCertificateParams>
    {
        /// <summary>
        /// The format to use to deserialize ValidFromDate
        /// </summary>
        public static string ValidFromDateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

        /// <summary>
        /// The format to use to deserialize ValidUntilDate
        /// </summary>
        public static string ValidUntilDateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";
        /// <summary>
        /// Deserializes json to <see cref="TppCertificateParams"/>
        /// </summary>
        public override TppCertificateParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is saved so the loop can recognise its own closing
            // token and tell this object's properties, one level deeper, from those of nested
            // values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted too, but property names inside array elements sit at
            // least two levels deeper, so none is collected and the required checks below then
            // throw for type.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option, and the presence checks after the loop treat
            // one that was never assigned as a missing property.
            Option<TppCertificateType?> type = default;
            Option<string?> publicKey = default;
            Option<string?> privateKey = default;
            Option<string?> label = default;
            Option<string?> passphrase = default;
            Option<string?> caPublicKey = default;
            Option<DateOnly?> validFromDate = default;
            Option<DateOnly?> validUntilDate = default;

            // If the input ends before the matching end token, Read returns false and the loop
            // stops, leaving what was gathered to the validation below.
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

                // Only property names exactly one level below the starting token belong to this
                // object; tokens of nested objects or arrays are stepped over one at a time
                // because their depth does not match.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances from the property name onto its value token; the string cases call
                    // GetString, which throws InvalidOperationException if that value is a number,
                    // boolean, object or array.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "type":
                            string? typeRawValue = utf8JsonReader.GetString();
                            // A JSON null type hits continue, which moves the while loop on to the
                            // next token and leaves type unset, so it later fails as a missing
                            // property rather than as a null one.
                            if (typeRawValue == null)
                                continue;

                            // FromStringOrDefault returns null for unrecognised text, so "QWAC"
                            // yields TppCertificateType.QWAC but "qwac" stores a set Option
                            // holding null, which the nullness check after the loop rejects with
                            // ArgumentNullException.
                            type = new Option<TppCertificateType?>(TppCertificateTypeValueConverter.FromStringOrDefault(typeRawValue));
                            break;
                        case "publicKey":
                            // The null-forgiving operator only silences the compiler: a JSON null
                            // here still stores a set Option holding null, which is rejected after
                            // the loop.
                            publicKey = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "privateKey":
                            privateKey = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "label":
                            label = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Although passphrase is optional, an explicit JSON null is stored as
                        // set-but-null and later rejected, while an absent passphrase simply stays
                        // unset.
                        case "passphrase":
                            passphrase = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "caPublicKey":
                            caPublicKey = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "validFromDate":
                            // A JSON null date is skipped and leaves the Option unset, so it reads
                            // the same as an absent property; other values are parsed by
                            // JsonSerializer with the caller's options, not with
                            // ValidFromDateFormat.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                validFromDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "validUntilDate":
                            // Same rule as validFromDate: null means unset, anything else goes
                            // through the serializer's DateOnly handling.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                validUntilDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown property names are ignored; if their value is an object or
                        // array, its inner tokens are passed over by the depth check on later
                        // iterations.
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any nullness check, so input missing type is reported
            // as missing even if another property is null; these failures surface as
            // ArgumentException rather than JsonException.
            if (!type.IsSet)
                throw new ArgumentException("Property is required for class TppCertificateParams.", nameof(type));

            if (!publicKey.IsSet)
                throw new ArgumentException("Property is required for class TppCertificateParams.", nameof(publicKey));

            if (!privateKey.IsSet)
                throw new ArgumentException("Property is required for class TppCertificateParams.", nameof(privateKey));

            if (!label.IsSet)
                throw new ArgumentException("Property is required for class TppCertificateParams.", nameof(label));

            // A set Option holding null comes from a JSON null string or an unrecognised type
            // text, and each such case throws ArgumentNullException naming the property.
            if (type.IsSet && type.Value == null)
                throw new ArgumentNullException(nameof(type), "Property is not nullable for class TppCertificateParams.");

            if (publicKey.IsSet && publicKey.Value == null)
                throw new ArgumentNullException(nameof(publicKey), "Property is not nullable for class TppCertificateParams.");

            if (privateKey.IsSet && privateKey.Value == null)
                throw new ArgumentNullException(nameof(privateKey), "Property is not nullable for class TppCertificateParams.");

            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class TppCertificateParams.");

            if (passphrase.IsSet && passphrase.Value == null)
                throw new ArgumentNullException(nameof(passphrase), "Property is not nullable for class TppCertificateParams.");

            if (caPublicKey.IsSet && caPublicKey.Value == null)
                throw new ArgumentNullException(nameof(caPublicKey), "Property is not nullable for class TppCertificateParams.");

            if (validFromDate.IsSet && validFromDate.Value == null)
                throw new ArgumentNullException(nameof(validFromDate), "Property is not nullable for class TppCertificateParams.");

            if (validUntilDate.IsSet && validUntilDate.Value == null)
                throw new ArgumentNullException(nameof(validUntilDate), "Property is not nullable for class TppCertificateParams.");

            // By this point every required Option is set and non-null, so the null-forgiving
            // unwraps hold; the optional Options are passed through unchanged, keeping whether
            // each was present in the input.
            return new TppCertificateParams(type.Value!.Value!, publicKey.Value!, privateKey.Value!, label.Value!, passphrase: passphrase, caPublicKey: caPublicKey, validFromDate: validFromDate, validUntilDate: validUntilDate);
        }

        /// <summary>
        /// Serializes a <see cref="TppCertificateParams"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TppCertificateParams tppCertificateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only frames the object; WriteProperties does the checks and member output and
            // can be called by itself to add these members to an object the caller has already
            // opened.
            writer.WriteStartObject();

            WriteProperties(writer, tppCertificateParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TppCertificateParams"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TppCertificateParams tppCertificateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Required strings are checked before any member is written, so a null PublicKey,
            // PrivateKey or Label throws with nothing but the opening brace emitted.
            if (tppCertificateParams.PublicKey == null)
                throw new ArgumentNullException(nameof(tppCertificateParams.PublicKey), "Property is required for class TppCertificateParams.");

            if (tppCertificateParams.PrivateKey == null)
                throw new ArgumentNullException(nameof(tppCertificateParams.PrivateKey), "Property is required for class TppCertificateParams.");

            if (tppCertificateParams.Label == null)
                throw new ArgumentNullException(nameof(tppCertificateParams.Label), "Property is required for class TppCertificateParams.");

            // An optional string set to null through its property setter is rejected here, in line
            // with Read, which also refuses explicit nulls for these members.
            if (tppCertificateParams.PassphraseOption.IsSet && tppCertificateParams.Passphrase == null)
                throw new ArgumentNullException(nameof(tppCertificateParams.Passphrase), "Property is required for class TppCertificateParams.");

            if (tppCertificateParams.CaPublicKeyOption.IsSet && tppCertificateParams.CaPublicKey == null)
                throw new ArgumentNullException(nameof(tppCertificateParams.CaPublicKey), "Property is required for class TppCertificateParams.");


            // ToJsonValue maps the enum to its JSON text and throws NotImplementedException for
            // any value other than QWAC and QSEALC, such as an integer 3 cast to the enum.
            var typeRawValue = TppCertificateTypeValueConverter.ToJsonValue(tppCertificateParams.Type);
            writer.WriteString("type", typeRawValue);
            writer.WriteString("publicKey", tppCertificateParams.PublicKey);
            writer.WriteString("privateKey", tppCertificateParams.PrivateKey);
            writer.WriteString("label", tppCertificateParams.Label);

            // Optional members appear only when their Option is set, so an instance built with
            // passphrase left at default produces no passphrase member at all.
            if (tppCertificateParams.PassphraseOption.IsSet)
                writer.WriteString("passphrase", tppCertificateParams.Passphrase);

            if (tppCertificateParams.CaPublicKeyOption.IsSet)
                writer.WriteString("caPublicKey", tppCertificateParams.CaPublicKey);
            // Dates are formatted with the static ValidFromDateFormat and ValidUntilDateFormat, by
            // default a four-digit year, two-digit month and two-digit day joined by hyphens;
            // changing these statics affects every instance written afterwards, while Read does
            // not use them.
            if (tppCertificateParams.ValidFromDateOption.IsSet)
                writer.WriteString("validFromDate", tppCertificateParams.ValidFromDateOption.Value!.Value!.ToString(ValidFromDateFormat));

            if (tppCertificateParams.ValidUntilDateOption.IsSet)
                writer.WriteString("validUntilDate", tppCertificateParams.ValidUntilDateOption.Value!.Value!.ToString(ValidUntilDateFormat));
        }
    }
}
