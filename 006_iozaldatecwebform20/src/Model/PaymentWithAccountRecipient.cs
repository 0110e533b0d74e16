/*
 * Models a payment recipient with a required IBAN and an optional name, BIC, bank name and
 * address, and converts it to and from JSON. Each optional field is held in an Option that records
 * whether a value was supplied. A field never supplied is left out of the JSON, while one set to
 * null is written as null. Assigning through a property setter always marks the field as supplied,
 * even when the value is null. The converter's Read requires iban to be present and non-null and
 * passes the Options to the constructor. Write emits iban first, then only the optional keys that
 * are set.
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
    /// The recipient of a payment
    /// </summary>
    [JsonConverter(typeof(PaymentWithAccountRecipientJsonConverter))]
    public class PaymentWithAccountRecipient : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentWithAccountRecipient" /> class.
        /// </summary>
        /// <param name="iban">iban</param>
        /// <param name="name">name</param>
        /// <param name="bic">bic</param>
        /// <param name="bankName">bankName</param>
        /// <param name="address">address</param>
        [JsonConstructor]
        public PaymentWithAccountRecipient(string iban, Option<string?> name = default, Option<string?> bic = default, Option<string?> bankName = default, Option<AddressData?> address = default)
        {
            // Iban is stored as a plain string, while the other arguments are stored as given, so
            // they keep whether each was supplied.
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
            // A null property appends nothing after its label; Address is shown through
            // AddressData's own ToString.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentWithAccountRecipient {\n");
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
            // No property carries a check, so validation always yields no results; the required
            // IBAN is enforced only by the converter.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="PaymentWithAccountRecipient" />
    /// </summary>
    public class PaymentWithAccountRecipientJsonConverter : JsonConverter<PaymentWithAccountRecipient>
    {
        /// <summary>
        /// Deserializes json to <see cref="PaymentWithAccountRecipient" />
        /// </summary>
        public override PaymentWithAccountRecipient Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Keys of this object lie one level below the opening token. For a recipient opened at
            // depth 1 inside an order, its keys are at depth 2, and keys inside nested values of
            // unknown keys, at depth 3 or more, are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // iban is read as an Option of a nullable string, unlike the constructor's plain
            // string, so a missing key and an explicit null can be reported differently.
            Option<string?> iban = default;
            Option<string?> name = default;
            Option<string?> bic = default;
            Option<string?> bankName = default;
            Option<AddressData?> address = default;

            // Only the closing token at the starting depth ends the loop, so the closing tokens of
            // nested values do not stop it early.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the key to its value token, which the cases below read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "iban":
                            // GetString yields null for a JSON null, so the Option becomes set
                            // with a null value. For a number, bool, object or array it throws
                            // InvalidOperationException.
                            iban = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "name":
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "bic":
                            bic = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "bankName":
                            bankName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "address":
                            // An explicit null address leaves the Option unset, so it is omitted
                            // on a later write instead of being written as null. A non-null value
                            // is read by JsonSerializer with the same options, which leaves the
                            // reader on that object's closing token.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                address = new Option<AddressData?>(JsonSerializer.Deserialize<AddressData>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing iban throws ArgumentException, while a present but null iban throws
            // ArgumentNullException, so callers can tell the two apart.
            if (!iban.IsSet)
                throw new ArgumentException("Property is required for class PaymentWithAccountRecipient.", nameof(iban));

            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class PaymentWithAccountRecipient.");

            // The optional Options pass through as read. For example, {"iban":"X","bic":null}
            // gives Bic set to null and Name unset, and writes back as the same two keys.
            return new PaymentWithAccountRecipient(iban.Value!, name, bic, bankName, address);
        }

        /// <summary>
        /// Serializes a <see cref="PaymentWithAccountRecipient" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PaymentWithAccountRecipient paymentWithAccountRecipient, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the object's braces, while WriteProperties writes only its members.
            writer.WriteStartObject();

            WriteProperties(writer, paymentWithAccountRecipient, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PaymentWithAccountRecipient" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PaymentWithAccountRecipient paymentWithAccountRecipient, JsonSerializerOptions jsonSerializerOptions)
        {
            // Iban can still be null through its setter or the constructor, so it is checked
            // before any member is written.
            if (paymentWithAccountRecipient.Iban == null)
                throw new ArgumentNullException(nameof(paymentWithAccountRecipient.Iban), "Property is required for class PaymentWithAccountRecipient.");

            writer.WriteString("iban", paymentWithAccountRecipient.Iban);

            // Each optional key follows one rule: if unset, the key is left out; if set to null,
            // JSON null is written; otherwise the string is written.
            if (paymentWithAccountRecipient.NameOption.IsSet)
                if (paymentWithAccountRecipient.NameOption.Value != null)
                    writer.WriteString("name", paymentWithAccountRecipient.Name);
                else
                    writer.WriteNull("name");

            if (paymentWithAccountRecipient.BicOption.IsSet)
                if (paymentWithAccountRecipient.BicOption.Value != null)
                    writer.WriteString("bic", paymentWithAccountRecipient.Bic);
                else
                    writer.WriteNull("bic");

            if (paymentWithAccountRecipient.BankNameOption.IsSet)
                if (paymentWithAccountRecipient.BankNameOption.Value != null)
                    writer.WriteString("bankName", paymentWithAccountRecipient.BankName);
                else
                    writer.WriteNull("bankName");

            // The address is written by JsonSerializer with the same options after its property
            // name, so its shape comes from whichever converter handles AddressData.
            if (paymentWithAccountRecipient.AddressOption.IsSet)
                if (paymentWithAccountRecipient.AddressOption.Value != null)
                {
                    writer.WritePropertyName("address");
                    JsonSerializer.Serialize(writer, paymentWithAccountRecipient.Address, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("address");
        }
    }
}
