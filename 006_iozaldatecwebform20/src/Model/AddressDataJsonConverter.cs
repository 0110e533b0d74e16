/*
 * Converts AddressData to and from JSON and enforces that the four text fields may be missing but
 * never null. Read collects each known property into an Option local, treats a JSON null for a
 * text field as set, and then throws if any such field holds null. Write opens an object, lets
 * WriteProperties check the same rule before it emits only the set fields, and closes the object.
 * Country takes a separate path through CountryCodeValueConverter and may be null on both sides.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="AddressData" />
    /// </summary>
    public class AddressDataJsonConverter : JsonConverter<AddressData>
    {
        /// <summary>
        /// Deserializes json to <see cref="AddressData" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override AddressData Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The value's own depth bounds the loop. It ends at the matching closing token, and
            // only property names one level deeper are handled, so keys inside nested objects are
            // ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> street = default;
            Option<string?> houseNumber = default;
            Option<string?> postCode = default;
            Option<string?> city = default;
            Option<CountryCode?> country = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value token, which each case reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "street":
                            // A JSON null makes GetString return null, so street becomes set with
                            // a null value; the checks after the loop turn that into an
                            // ArgumentNullException instead of accepting the null. The same holds
                            // for the next three fields.
                            street = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "houseNumber":
                            houseNumber = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "postCode":
                            postCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "city":
                            city = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "country":
                            string? countryRawValue = utf8JsonReader.GetString();

                            // A JSON null for country leaves it unset, so null here is not an
                            // error; continue simply moves on to the next token.
                            if (countryRawValue == null)
                                continue;

                            // Whatever FromStringOrDefault returns, including null, is stored as a
                            // set value.
                            country = new Option<CountryCode?>(CountryCodeValueConverter.FromStringOrDefault(countryRawValue));

                            break;
                        default:
                            break;
                    }
                }
            }

            // These checks run only after the whole object is read. An absent field passes, and
            // the first field that is explicitly null, in the order street, house number, post
            // code, city, decides the exception.
            if (street.IsSet && street.Value == null)
                throw new ArgumentNullException(nameof(street), "Property is not nullable for class AddressData.");

            if (houseNumber.IsSet && houseNumber.Value == null)
                throw new ArgumentNullException(nameof(houseNumber), "Property is not nullable for class AddressData.");

            if (postCode.IsSet && postCode.Value == null)
                throw new ArgumentNullException(nameof(postCode), "Property is not nullable for class AddressData.");

            if (city.IsSet && city.Value == null)
                throw new ArgumentNullException(nameof(city), "Property is not nullable for class AddressData.");

            // Arguments follow the constructor's order of street, houseNumber, postCode, city,
            // country; since the first four are all strings, reordering them would compile and
            // swap fields.
            return new AddressData(street, houseNumber, postCode, city, country);
        }

        /// <summary>
        /// Serializes a <see cref="AddressData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="addressData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AddressData addressData, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, addressData, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="AddressData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="addressData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AddressData addressData, JsonSerializerOptions jsonSerializerOptions)
        {
            // All four null checks come before the first property write, so a set-but-null field
            // aborts before WriteProperties emits anything, though Write has already started the
            // object.
            if (addressData.StreetOption.IsSet && addressData.Street == null)
                throw new ArgumentNullException(nameof(addressData.Street), "Property is required for class AddressData.");

            if (addressData.HouseNumberOption.IsSet && addressData.HouseNumber == null)
                throw new ArgumentNullException(nameof(addressData.HouseNumber), "Property is required for class AddressData.");

            if (addressData.PostCodeOption.IsSet && addressData.PostCode == null)
                throw new ArgumentNullException(nameof(addressData.PostCode), "Property is required for class AddressData.");

            if (addressData.CityOption.IsSet && addressData.City == null)
                throw new ArgumentNullException(nameof(addressData.City), "Property is required for class AddressData.");

            // Unset fields are left out of the output instead of being written as null.
            if (addressData.StreetOption.IsSet)
                writer.WriteString("street", addressData.Street);

            if (addressData.HouseNumberOption.IsSet)
                writer.WriteString("houseNumber", addressData.HouseNumber);

            if (addressData.PostCodeOption.IsSet)
                writer.WriteString("postCode", addressData.PostCode);

            if (addressData.CityOption.IsSet)
                writer.WriteString("city", addressData.City);

            // Unlike the text fields, country may be set to null and is then written as JSON null;
            // otherwise CountryCodeValueConverter gives its string form.
            if (addressData.CountryOption.IsSet)
                if (addressData.CountryOption.Value != null)
                {
                    var countryRawValue = CountryCodeValueConverter.ToJsonValue(addressData.CountryOption.Value!.Value);
                    writer.WriteString("country", countryRawValue);
                }
                else
                    writer.WriteNull("country");
        }
    }
}
