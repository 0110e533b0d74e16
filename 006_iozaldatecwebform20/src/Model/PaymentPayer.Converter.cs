using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using io.zaldatec.common.Client;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// SCA payer object
    /// </summary>
    [JsonConverter(typeof(PaymentPayerJsonConverter))]
    public class PaymentPayer : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentPayer" /> class.
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="iban">iban</param>
        /// <param name="bic">bic</param>
        /// <param name="address">address</param>
        /// <param name="country">country</param>
        [JsonConstructor]
        public PaymentPayer(string name, string iban, Option<string?> bic = default, Option<string?> address = default, Option<CountryCode?> country = default)
        {
            Name = name;
            Iban = iban;
            BicOption = bic;
            AddressOption = address;
            CountryOption = country;
        }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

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
        /// Used to track the state of Address
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> AddressOption { get; private set; }

        /// <summary>
        /// Gets or Sets Address
        /// </summary>
        [JsonPropertyName("address")]
        public string? Address { get { return this.AddressOption; } set { this.AddressOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Country
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CountryCode?> CountryOption { get; private set; }

        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [JsonPropertyName("country")]
        public CountryCode? Country { get { return this.CountryOption; } set { this.CountryOption = new Option<CountryCode?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PaymentPayer {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  Bic: ").Append(Bic).Append("\n");
            sb.Append("  Address: ").Append(Address).Append("\n");
            sb.Append("  Country: ").Append(Country).Append("\n");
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
            yield break;
        }
    }

    /// <summary>
    /// SCA payer object
    /// </summary>
    public class PaymentPayerJsonConverter : JsonConverter<PaymentPayer>
    {
        /// <summary>
        /// The method gets called when the JSON string is deserialized to a PaymentPayer
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PaymentPayer Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the end of this value is the closing token found back at
            // this same depth, so nested objects and arrays inside are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter must be entered on an object or array start; a scalar or null here is
            // a JSON error rather than an empty payer.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> name = default;
            Option<string> iban = default;
            Option<string> bic = default;
            Option<string> address = default;
            Option<CountryCode?> country = default;

            while (utf8JsonReader.Read())
            {
                // Only the matching closing token at the starting depth ends the loop; closing
                // tokens of nested values sit deeper and do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start belong to this payer; properties of
                // nested values are not taken as payer fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Move from the property name to its value before reading it.
                    utf8JsonReader.Read();

                    // Unknown property names are ignored, so extra fields from the service do not
                    // fail the read. A repeated name keeps its last value.
                    switch (propertyName)
                    {
                        case "name":
                            // A JSON null here still counts as set, with a null value, so the
                            // checks below can tell a missing name from a null name.
                            name = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "iban":
                            iban = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "bic":
                            bic = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "address":
                            address = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "country":
                            // A null country leaves the option unset, so it is omitted on write
                            // instead of being written back as null.
                            string? countryRawValue = utf8JsonReader.GetString();
                            if (countryRawValue != null)
                                country = new Option<CountryCode?>(CountryCodeValueConverter.FromStringOrDefault(countryRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Name and iban are required: missing ones fail with ArgumentException, explicit nulls
            // fail with ArgumentNullException below.
            if (name.IsSet == false)
                throw new ArgumentException("Property is required for class PaymentPayer.", nameof(name));

            if (iban.IsSet == false)
                throw new ArgumentException("Property is required for class PaymentPayer.", nameof(iban));

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class PaymentPayer.");

            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class PaymentPayer.");

            // Optional fields are passed on as options so their set or unset state survives the
            // round trip.
            return new PaymentPayer(name.Value!, iban.Value!, bic, address, country);
        }

        /// <summary>
        /// The method gets called when the object is serialized to JSON
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentPayer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PaymentPayer paymentPayer,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, paymentPayer, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties in this class to the Utf8JsonWriter.
        /// This for example can be used to write fields from a base class.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentPayer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public  void WriteProperties(
            Utf8JsonWriter writer,
            PaymentPayer paymentPayer,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Required fields are checked before anything is written, so a failure leaves no
            // partial name or iban output.
            if (paymentPayer.Name == null)
                throw new ArgumentNullException(nameof(paymentPayer.Name), "Property is required for class PaymentPayer.");

            if (paymentPayer.Iban == null)
                throw new ArgumentNullException(nameof(paymentPayer.Iban), "Property is required for class PaymentPayer.");

            writer.WriteString("name", paymentPayer.Name);
            writer.WriteString("iban", paymentPayer.Iban);

            // Each optional field has three states: unset is omitted, set to null is written as
            // JSON null, and otherwise the value is written.
            if (paymentPayer.BicOption.IsSet)
                if (paymentPayer.BicOption.Value != null)
                    writer.WriteString("bic", paymentPayer.Bic);
                else
                    writer.WriteNull("bic");

            if (paymentPayer.AddressOption.IsSet)
                if (paymentPayer.AddressOption.Value != null)
                    writer.WriteString("address", paymentPayer.Address);
                else
                    writer.WriteNull("address");

            if (paymentPayer.CountryOption.IsSet)
                if (paymentPayer.CountryOption.Value != null)
                {
                    // The enum is turned back into its JSON code by the same value converter used
                    // on read.
                    string? countryRawValue = CountryCodeValueConverter.ToJsonValue(paymentPayer.CountryOption.Value.Value);
                    writer.WriteString("country", countryRawValue);
                }
                else
                    writer.WriteNull("country");
        }
    }
}
