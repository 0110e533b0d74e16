/*
 * Holds a monetary amount as a decimal value paired with a Currency, and converts it to and from a
 * JSON object with "value" and "currency" properties. The converter's Read walks the tokens, keeps
 * only properties one level below the starting token, and stores each one in an Option so that a
 * missing field can be told apart from one that was present but null. It then requires both fields
 * to be set and non-null before calling the constructor. Write opens an object and delegates to
 * WriteProperties, which can also be called alone to add the two fields to an object the caller
 * has already opened. Validate never yields a result.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Amount
    /// </summary>
    public class Amount : IValidatableObject
    {        
        /// <summary>
        /// Initializes a new instance of the <see cref="Amount" /> class.
        /// </summary>
        [JsonConstructor]
        public Amount(decimal value, Currency currency)
        {
            Value = value;
            Currency = currency;
        }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public Currency Currency { get; set; }

        /// <summary>
        /// Gets or Sets Value
        /// </summary>
        [JsonPropertyName("value")]
        public decimal Value { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Amount {\n");
            sb.Append("  Value: ").Append(Value).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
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
    /// A Json converter for type `Amount&#x60;
    /// </summary>
    public class AmountJsonConverter : JsonConverter<Amount>
    {
        /// <summary>
        /// Deserializes json to `Amount`
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>An `Amount`</returns>
        public override Amount Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks where the matching end token closes the loop. Field names
            // sit exactly one level deeper: for an object opened at depth 0, its property names
            // are at depth 1, while names inside nested values are deeper and are ignored.
            var currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<decimal?> value = default;
            Option<Currency?> currency = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value so that the switch reads the value token and
                    // not the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "value":
                            // A null value leaves the option unset, so the object is then rejected
                            // as missing "value" and not as a null one.
                            if(utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;
                            
                            // GetDecimal throws if the token is not a JSON number.
                            value = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "currency":
                            // GetString returns null for a JSON null token, so a null currency
                            // leaves the option unset and is reported as missing.
                            var rawCurrency = utf8JsonReader.GetString();
                            if (rawCurrency != null)
                                currency = new Option<Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(rawCurrency));
                            break;
                        // Unknown properties are ignored; tokens inside their nested values are
                        // deeper than one level and are skipped by the depth test.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, and these failures surface as ArgumentException
            // or ArgumentNullException, not JsonException.
            if (!value.IsSet)
                throw new ArgumentException("Property is required for class Amount.", nameof(value));

            if (!currency.IsSet)
                throw new ArgumentException("Property is required for class Amount.", nameof(currency));

            if (value.IsSet && value.Value == null)
                throw new ArgumentNullException(nameof(value), "Property is not nullable for class Amount.");

            if (currency.IsSet && currency.Value == null)
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class Amount.");

            // Both options are set and non-null at this point, so unwrapping them with .Value
            // cannot fail.
            return new Amount(value.Value!.Value,currency.Value!.Value);
        }

        /// <summary>
        /// Serializes an `Amount`
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="amount"></param> 
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Amount amount, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Keeping the fields in WriteProperties lets other writers emit them without an extra
            // object wrapper.
            WriteProperties(writer, amount, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type `Amount`
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="amount"></param> 
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            Amount amount, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteNumber("value", amount.Value);
            // The currency is written as a string through the common CurrencyValueConverter, which
            // pairs with the FromStringOrDefault call in Read.
            var rawCurrency = io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(amount.Currency);
            writer.WriteString("currency", rawCurrency);
        }
    }
}
