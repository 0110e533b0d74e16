/*
 * Holds five optional yes/no flags for the parts of a counterpart address and converts them to and
 * from a JSON object with System.Text.Json. Each flag lives in an Option wrapper. Its public
 * nullable property reads that wrapper and replaces it on assignment. The converter relies on that
 * wrapper state. Read builds a wrapper only for a non-null boolean it finds, and WriteProperties
 * writes only the flags whose wrapper is set. So a flag that was missing or null stays absent,
 * while an explicit false is kept. Validation adds no checks of its own.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Text.Json;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// The fields that are mandatory in SEPA money transfer orders&#39; &#x60;counterpartAddress&#x60;. If empty, no &#x60;counterpartAddress&#x60; at all is mandatory
    /// </summary>
    public class SepaMoneyTransferCounterpartAddressMandatoryFields : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SepaMoneyTransferCounterpartAddressMandatoryFields" /> class.
        /// </summary>
        /// <param name="street">street.</param>
        /// <param name="houseNumber">houseNumber.</param>
        /// <param name="postCode">postCode.</param>
        /// <param name="city">city.</param>
        /// <param name="country">country.</param>
        [JsonConstructor]
        public SepaMoneyTransferCounterpartAddressMandatoryFields(Option<bool?> street = default, Option<bool?> houseNumber = default, Option<bool?> postCode = default, Option<bool?> city = default, Option<bool?> country = default)
        {
            // Stores each option as passed; a default option leaves its flag unset, so
            // WriteProperties will omit that key instead of writing false or null.
            StreetOption = street;
            HouseNumberOption = houseNumber;
            PostCodeOption = postCode;
            CityOption = city;
            CountryOption = country;
        }

        /// <summary>
        /// Used to track the state of Street
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> StreetOption { get; private set; }

        /// <summary>
        /// Gets or Sets Street
        /// </summary>
        [JsonPropertyName("street")]
        public bool? Street { get { return this.StreetOption; } set { this.StreetOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of HouseNumber
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> HouseNumberOption { get; private set; }

        /// <summary>
        /// Gets or Sets HouseNumber
        /// </summary>
        [JsonPropertyName("houseNumber")]
        public bool? HouseNumber { get { return this.HouseNumberOption; } set { this.HouseNumberOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of PostCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PostCodeOption { get; private set; }

        /// <summary>
        /// Gets or Sets PostCode
        /// </summary>
        [JsonPropertyName("postCode")]
        public bool? PostCode { get { return this.PostCodeOption; } set { this.PostCodeOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of City
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> CityOption { get; private set; }

        /// <summary>
        /// Gets or Sets City
        /// </summary>
        [JsonPropertyName("city")]
        public bool? City { get { return this.CityOption; } set { this.CityOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of Country
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> CountryOption { get; private set; }

        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [JsonPropertyName("country")]
        public bool? Country { get { return this.CountryOption; } set { this.CountryOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one labelled line per flag. A null flag adds nothing
            // after its label, while a set flag prints as True or False, e.g. "  Street: True".
            StringBuilder sb = new StringBuilder();
            sb.Append("class SepaMoneyTransferCounterpartAddressMandatoryFields {\n");
            sb.Append("  Street: ").Append(Street).Append("\n");
            sb.Append("  HouseNumber: ").Append(HouseNumber).Append("\n");
            sb.Append("  PostCode: ").Append(PostCode).Append("\n");
            sb.Append("  City: ").Append(City).Append("\n");
            sb.Append("  Country: ").Append(Country).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Produces an empty result sequence, so validating this object reports no errors
            // whatever the flags hold.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SepaMoneyTransferCounterpartAddressMandatoryFields" />
    /// </summary>
    public class SepaMoneyTransferCounterpartAddressMandatoryFieldsJsonConverter : JsonConverter<SepaMoneyTransferCounterpartAddressMandatoryFields>
    {
        /// <summary>
        /// Deserializes json to <see cref="SepaMoneyTransferCounterpartAddressMandatoryFields" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SepaMoneyTransferCounterpartAddressMandatoryFields Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can tell this object's own
            // closing token and direct properties apart from those of any nested value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a scalar or null token at this position
            // raises JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop stops at the end token matching the start kind: EndObject for
            // an object, EndArray for an array.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each flag starts as a default option, meaning unset, and becomes set only when a
            // non-null boolean is read for it.
            Option<bool?> street = default;
            Option<bool?> houseNumber = default;
            Option<bool?> postCode = default;
            Option<bool?> city = default;
            Option<bool?> country = default;

            // Reads token by token until the matching end token or the end of input. Values of
            // unknown properties that are objects or arrays are walked through here token by token
            // rather than skipped in one step.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Direct properties sit one level below the start token. With the object opening
                // at depth 0, its names are at depth 1, and names inside a nested value at depth 2
                // are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value, so the cases below read the
                    // value token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "street":
                            // A JSON null leaves the option at default, so null and a missing key
                            // end up the same. A non-boolean token makes GetBoolean throw
                            // InvalidOperationException.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                street = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "houseNumber":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                houseNumber = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "postCode":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                postCode = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "city":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                city = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "country":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                country = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unrecognised names are ignored here; the outer loop then consumes their
                        // values.
                        default:
                            break;
                    }
                }
            }

            // Rejects any option that is marked set but holds null before the object is built.
            if (street.IsSet && street.Value == null)
                throw new ArgumentNullException(nameof(street), "Property is not nullable for class SepaMoneyTransferCounterpartAddressMandatoryFields.");

            if (houseNumber.IsSet && houseNumber.Value == null)
                throw new ArgumentNullException(nameof(houseNumber), "Property is not nullable for class SepaMoneyTransferCounterpartAddressMandatoryFields.");

            if (postCode.IsSet && postCode.Value == null)
                throw new ArgumentNullException(nameof(postCode), "Property is not nullable for class SepaMoneyTransferCounterpartAddressMandatoryFields.");

            if (city.IsSet && city.Value == null)
                throw new ArgumentNullException(nameof(city), "Property is not nullable for class SepaMoneyTransferCounterpartAddressMandatoryFields.");

            if (country.IsSet && country.Value == null)
                throw new ArgumentNullException(nameof(country), "Property is not nullable for class SepaMoneyTransferCounterpartAddressMandatoryFields.");

            // Example: {"street":true,"city":null} yields Street set to true, with City and the
            // other three flags unset. Writing that result back gives {"street":true}.
            return new SepaMoneyTransferCounterpartAddressMandatoryFields(street, houseNumber, postCode, city, country);
        }

        /// <summary>
        /// Serializes a <see cref="SepaMoneyTransferCounterpartAddressMandatoryFields" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sepaMoneyTransferCounterpartAddressMandatoryFields"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SepaMoneyTransferCounterpartAddressMandatoryFields sepaMoneyTransferCounterpartAddressMandatoryFields, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write wraps the properties in one JSON object. WriteProperties is public and emits
            // no braces, so it can add these keys to an object that another writer has already
            // opened.
            writer.WriteStartObject();

            WriteProperties(writer, sepaMoneyTransferCounterpartAddressMandatoryFields, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SepaMoneyTransferCounterpartAddressMandatoryFields" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sepaMoneyTransferCounterpartAddressMandatoryFields"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SepaMoneyTransferCounterpartAddressMandatoryFields sepaMoneyTransferCounterpartAddressMandatoryFields, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only flags whose option is set are written, so unset flags are left out. The second
            // .Value unwraps the nullable and throws InvalidOperationException if a set option
            // holds null.
            if (sepaMoneyTransferCounterpartAddressMandatoryFields.StreetOption.IsSet)
                writer.WriteBoolean("street", sepaMoneyTransferCounterpartAddressMandatoryFields.StreetOption.Value.Value);

            if (sepaMoneyTransferCounterpartAddressMandatoryFields.HouseNumberOption.IsSet)
                writer.WriteBoolean("houseNumber", sepaMoneyTransferCounterpartAddressMandatoryFields.HouseNumberOption.Value.Value);

            if (sepaMoneyTransferCounterpartAddressMandatoryFields.PostCodeOption.IsSet)
                writer.WriteBoolean("postCode", sepaMoneyTransferCounterpartAddressMandatoryFields.PostCodeOption.Value.Value);

            if (sepaMoneyTransferCounterpartAddressMandatoryFields.CityOption.IsSet)
                writer.WriteBoolean("city", sepaMoneyTransferCounterpartAddressMandatoryFields.CityOption.Value.Value);

            // Keys are always written in the fixed order street, houseNumber, postCode, city,
            // country, whatever order they were read in.
            if (sepaMoneyTransferCounterpartAddressMandatoryFields.CountryOption.IsSet)
                writer.WriteBoolean("country", sepaMoneyTransferCounterpartAddressMandatoryFields.CountryOption.Value.Value);
        }
    }
}
