/*
 * Reads and writes CounterpartAddressData as a JSON object whose five keys are all optional. Read
 * walks the tokens until the matching end token and collects each recognised key into an Option
 * local. It rejects any key that is present with JSON null, then passes the Options to the
 * constructor so the object keeps track of which keys arrived. Write emits only the properties
 * whose Option is set, so an unset property is left out rather than written as null. Country goes
 * through ISO3166Alpha2CodesValueConverter in both directions; the four strings are copied as they
 * are.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

/// <summary>
/// A Json converter for type <see cref="CounterpartAddressData" />
/// </summary>
public class CounterpartAddressDataJsonConverter : JsonConverter<CounterpartAddressData>
{
    /// <summary>
    /// Deserializes json to <see cref="CounterpartAddressData" />
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override CounterpartAddressData Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth lets the loop find its own closing token and ignore the keys of
        // nested values; for a root object it is 0 and its keys sit at depth 1.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted; any other token, such as a bare string,
        // throws JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        
        Option<string?> street = default;
        Option<string?> houseNumber = default;
        Option<string?> city = default;
        Option<string?> postCode = default;
        Option<ISO3166Alpha2Codes?> country = default;
        

        while (utf8JsonReader.Read())
        {
            // Only the end token at the starting depth stops the loop, so the closing braces of
            // nested objects inside unknown values do not end the read early.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // An array start is accepted, but keys inside its elements sit at least two levels
            // deeper, so the key test below never matches and every Option stays at its default.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test limits matching to this object's own keys; the keys of a nested value
            // are at depth+2 or deeper and fall through.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the key to its value token, which the cases below read.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "street":
                        // GetString returns null for a JSON null and throws for a non-string token
                        // such as a number; a null is kept here as a set Option and rejected after
                        // the loop.
                        street = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "houseNumber":
                        houseNumber = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "city":
                        city = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "postCode":
                        postCode = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "country":
                        string? countryRawValue = utf8JsonReader.GetString();
                        // A null country becomes a parameterless Option rather than one holding
                        // null; the text is mapped to the enum by
                        // ISO3166Alpha2CodesValueConverter.
                        country = countryRawValue == null ? new Option<ISO3166Alpha2Codes?>() : new Option<ISO3166Alpha2Codes?>(ISO3166Alpha2CodesValueConverter.FromStringOrDefault(countryRawValue));
                        break;
                    // Unrecognised keys are skipped; if their value is an object or array, the
                    // loop walks through its tokens without matching any of them.
                    default:
                        break;
                }
            }
        }

        // Keys sent with JSON null are refused here, e.g. {"street": null} throws
        // ArgumentNullException, while a missing street is accepted.
        if (street.IsSet && street.Value == null)
            throw new ArgumentNullException(nameof(street), "Property is not nullable for class CounterpartAddressData.");

        if (houseNumber.IsSet && houseNumber.Value == null)
            throw new ArgumentNullException(nameof(houseNumber), "Property is not nullable for class CounterpartAddressData.");

        if (city.IsSet && city.Value == null)
            throw new ArgumentNullException(nameof(city), "Property is not nullable for class CounterpartAddressData.");

        if (postCode.IsSet && postCode.Value == null)
            throw new ArgumentNullException(nameof(postCode), "Property is not nullable for class CounterpartAddressData.");

        if (country.IsSet && country.Value == null)
            throw new ArgumentNullException(nameof(country), "Property is not nullable for class CounterpartAddressData.");

        // The Options are handed over as they are, so each property's set state carries into the
        // object.
        return new CounterpartAddressData(street, houseNumber, city, postCode, country);
    }

    /// <summary>
    /// Serializes a <see cref="CounterpartAddressData" />
    /// </summary>
    public override void Write(Utf8JsonWriter writer, CounterpartAddressData counterpartAddressData, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, counterpartAddressData, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of type <see cref="CounterpartAddressData" />
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, CounterpartAddressData counterpartAddressData, JsonSerializerOptions jsonSerializerOptions)
    {
        // All the null checks run before any property is written, so a failing check leaves only
        // the opening brace from Write in the output.
        if (counterpartAddressData.StreetOption.IsSet && counterpartAddressData.Street == null)
            throw new ArgumentNullException(nameof(counterpartAddressData.Street), "Property is required for class CounterpartAddressData.");

        if (counterpartAddressData.HouseNumberOption.IsSet && counterpartAddressData.HouseNumber == null)
            throw new ArgumentNullException(nameof(counterpartAddressData.HouseNumber), "Property is required for class CounterpartAddressData.");

        if (counterpartAddressData.CityOption.IsSet && counterpartAddressData.City == null)
            throw new ArgumentNullException(nameof(counterpartAddressData.City), "Property is required for class CounterpartAddressData.");

        if (counterpartAddressData.PostCodeOption.IsSet && counterpartAddressData.PostCode == null)
            throw new ArgumentNullException(nameof(counterpartAddressData.PostCode), "Property is required for class CounterpartAddressData.");

        // Each key is written only when its Option is set.
        if (counterpartAddressData.StreetOption.IsSet)
            writer.WriteString("street", counterpartAddressData.Street);

        if (counterpartAddressData.HouseNumberOption.IsSet)
            writer.WriteString("houseNumber", counterpartAddressData.HouseNumber);

        if (counterpartAddressData.CityOption.IsSet)
            writer.WriteString("city", counterpartAddressData.City);

        if (counterpartAddressData.PostCodeOption.IsSet)
            writer.WriteString("postCode", counterpartAddressData.PostCode);

        if (counterpartAddressData.CountryOption.IsSet)
        {
            // The enum is turned into its JSON string by the same value converter type that Read
            // uses to parse it.
            var countryRawValue = ISO3166Alpha2CodesValueConverter.ToJsonValue(counterpartAddressData.Country.Value);
            writer.WriteString("country", countryRawValue);
        }
    }
}
