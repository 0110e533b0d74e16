/*
 * Defines the payment recipient model and its JSON converter, where an IBAN is required and name,
 * BIC, bank name and address are optional. Each optional field lives in an Option that records
 * whether it was ever assigned. The plain property reads through that Option and stores a new, set
 * Option on every assignment. The converter's Read collects Options from one JSON object and
 * passes them to the constructor, and WriteProperties reads the same Options to omit unset fields,
 * write null for fields set to null, and write values otherwise.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// The recipient of a payment
    /// </summary>
    [JsonConverter(typeof(StandalonePaymentRecipientJsonConverter))]
    public class StandalonePaymentRecipient : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StandalonePaymentRecipient" /> class.
        /// </summary>
        /// <param name="iban">iban</param>
        /// <param name="name">name</param>
        /// <param name="bic">bic</param>
        /// <param name="bankName">bankName</param>
        /// <param name="address">address</param>
        [JsonConstructor]
        public StandalonePaymentRecipient(string iban, Option<string?> name = default, Option<string?> bic = default, Option<string?> bankName = default, Option<AddressData?> address = default)
        {
            // Options are stored as given, so a caller who omits name, bic, bankName or address
            // leaves them unset and they are left out of the JSON on write, while passing an
            // Option holding null writes an explicit null.
            Iban = iban;
            NameOption = name;
            BicOption = bic;
            BankNameOption = bankName;
            AddressOption = address;
        }

        /// <summary>
        /// Gets or Sets Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

        /// <summary>
        /// Used to track the state of Name
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption; } set { this.NameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Bic
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BicOption { get; private set; }

        /// <summary>
        /// Gets or Sets Bic
        /// </summary>
        [JsonPropertyName("bic")]
        public string? Bic { get { return this.BicOption; } set { this.BicOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of BankName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BankNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets BankName
        /// </summary>
        [JsonPropertyName("bankName")]
        public string? BankName { get { return this.BankNameOption; } set { this.BankNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Address
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<AddressData?> AddressOption { get; private set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [JsonPropertyName("address")]
        public AddressData? Address { get { return this.AddressOption; } set { this.AddressOption = new Option<AddressData?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // A null value appends nothing, so an unset field and one set to null both show as an
            // empty entry; Address is rendered through its own ToString.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StandalonePaymentRecipient {\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Bic: ").Append(Bic).Append("\n");
            sb.Append("  BankName: ").Append(BankName).Append("\n");
            sb.Append("  Address: ").Append(Address).Append("\n");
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
            // Returns an empty sequence, so this method contributes no validation errors.
            yield break;
        }
    }


  /// <summary>
  /// A Custom JSON converter for the StandalonePaymentRecipient
  /// </summary>
  public class StandalonePaymentRecipientJsonConverter : JsonConverter<StandalonePaymentRecipient> {
    /// <summary>
    /// Deserializes json to <see cref="StandalonePaymentRecipient" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override StandalonePaymentRecipient Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
        // Records the depth of the opening token; its closing token has the same depth and the
        // recipient's own property names are one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted; any other token throws JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // iban is read into an Option like the others so that, after the loop, a missing IBAN can
        // be told apart from one given as null.
        Option<string?> iban = default;
        Option<string?> name = default;
        Option<string?> bic = default;
        Option<string?> bankName = default;
        Option<AddressData?> address = default;

        while (utf8JsonReader.Read()) {
            // Stops at the closing brace paired with the start, even when a nested address object
            // closed earlier at a greater depth.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Property names deeper than one level, such as those inside address, do not match
            // here, because the address case has already consumed them or, for unknown properties,
            // the loop reads past them.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1) {
                string? propertyName = utf8JsonReader.GetString();
                // Advances onto the value of the property just named.
                utf8JsonReader.Read();

                switch (propertyName) {
                    case "iban":
                        // A JSON null makes GetString return null, so the Option is set with a
                        // null value; for iban that leads to the not-nullable exception below.
                        iban = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "name":
                        // For the optional strings a null stays set-with-null and is written back
                        // as an explicit null.
                        name = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "bic":
                        bic = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "bankName":
                        bankName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "address":
                        // A null address leaves the Option unset rather than set-with-null, so an
                        // address given as null is omitted when the recipient is written again.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            address = new Option<AddressData?>(JsonSerializer.Deserialize<AddressData>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // For example, an empty object throws ArgumentException for iban here, while an object
        // with iban set to null passes this check and throws ArgumentNullException below.
        if (!iban.IsSet)
            throw new ArgumentException("Property is required for class StandalonePaymentRecipient.", nameof(iban));
        
        if (iban.IsSet && iban.Value == null)
            throw new ArgumentNullException(nameof(iban), "Property is not nullable for class StandalonePaymentRecipient.");

        // The optional Options go to the constructor unchanged, keeping their set or unset state.
        return new StandalonePaymentRecipient(iban.Value!, name, bic, bankName, address);
    }

    /// <summary>
    /// Serializes a <see cref="StandalonePaymentRecipient" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="standalonePaymentRecipient"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, StandalonePaymentRecipient standalonePaymentRecipient, JsonSerializerOptions jsonSerializerOptions) {
        // Write adds the braces and WriteProperties writes only the members, the same split the
        // order converter uses.
        writer.WriteStartObject();

        WriteProperties(writer, standalonePaymentRecipient, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="StandalonePaymentRecipient" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="standalonePaymentRecipient"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, StandalonePaymentRecipient standalonePaymentRecipient, JsonSerializerOptions jsonSerializerOptions) {
        // A null Iban throws before any property is written, though Write has already opened the
        // object by then.
        if (standalonePaymentRecipient.Iban == null)
            throw new ArgumentNullException(nameof(standalonePaymentRecipient.Iban), "Property is required for class StandalonePaymentRecipient.");

        // iban is always written first, as a string, and the optional fields follow in a fixed
        // order.
        writer.WriteString("iban", standalonePaymentRecipient.Iban);

        // Three-way rule for optional fields: unset writes nothing, set with null writes null, and
        // set with a value writes that value.
        if (standalonePaymentRecipient.NameOption.IsSet)
            if (standalonePaymentRecipient.NameOption.Value != null)
                writer.WriteString("name", standalonePaymentRecipient.Name);
            else
                writer.WriteNull("name");

        if (standalonePaymentRecipient.BicOption.IsSet)
            if (standalonePaymentRecipient.BicOption.Value != null)
                writer.WriteString("bic", standalonePaymentRecipient.Bic);
            else
                writer.WriteNull("bic");

        if (standalonePaymentRecipient.BankNameOption.IsSet)
            if (standalonePaymentRecipient.BankNameOption.Value != null)
                writer.WriteString("bankName", standalonePaymentRecipient.BankName);
            else
                writer.WriteNull("bankName");

        // The address is handed to JsonSerializer, so whichever converter the options resolve for
        // AddressData writes the nested object.
        if (standalonePaymentRecipient.AddressOption.IsSet) {
            if (standalonePaymentRecipient.AddressOption.Value != null) {
                writer.WritePropertyName("address");
                JsonSerializer.Serialize(writer, standalonePaymentRecipient.Address, jsonSerializerOptions);
            } else {
                writer.WriteNull("address");
            }
        }
    }
  }
}
