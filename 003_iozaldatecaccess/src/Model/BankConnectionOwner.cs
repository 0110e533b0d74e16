/*
 * Models an owner record of eleven optional text and date fields and converts it to and from JSON
 * by hand. Each field is kept in an Option wrapper that tells "never given" apart from "given",
 * and the public property reads and writes through that wrapper. The converter's Read collects
 * each known key into a local option, skipping JSON nulls, and passes all eleven to the
 * constructor; WriteProperties emits only fields that are both set and non-null, so output never
 * contains explicit nulls. Absent and null values therefore both come back from a round trip as
 * unset.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// BankConnectionOwner
    /// </summary>
    [JsonConverter(typeof(BankConnectionOwnerJsonConverter))]
    public class BankConnectionOwner
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankConnectionOwner" /> class.
        /// </summary>
        /// <param name="firstName">firstName.</param>
        /// <param name="lastName">lastName.</param>
        /// <param name="salutation">salutation.</param>
        /// <param name="title">title.</param>
        /// <param name="email">email.</param>
        /// <param name="dateOfBirth">dateOfBirth.</param>
        /// <param name="street">street.</param>
        /// <param name="houseNumber">houseNumber.</param>
        /// <param name="postCode">postCode.</param>
        /// <param name="city">city.</param>
        /// <param name="country">country.</param>
        [JsonConstructor]
        public BankConnectionOwner(Option<string?> firstName = default, Option<string?> lastName = default, Option<string?> salutation = default, Option<string?> title = default, Option<string?> email = default, Option<DateOnly?> dateOfBirth = default, Option<string?> street = default, Option<string?> houseNumber = default, Option<string?> postCode = default, Option<string?> city = default, Option<string?> country = default)
        {
            // Every parameter defaults, so a parameterless call yields an owner with all eleven
            // options unset; the converter passes the options in the same order as its locals, so
            // the parameter order must stay in step with Read.
            FirstNameOption = firstName;
            LastNameOption = lastName;
            SalutationOption = salutation;
            TitleOption = title;
            EmailOption = email;
            DateOfBirthOption = dateOfBirth;
            StreetOption = street;
            HouseNumberOption = houseNumber;
            PostCodeOption = postCode;
            CityOption = city;
            CountryOption = country;
        }

        /// <summary>
        /// Used to track the state of FirstName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FirstNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the FirstName
        /// </summary>
        [JsonPropertyName("firstName")]
        public string? FirstName { get { return this.FirstNameOption; } set { this.FirstNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of LastName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> LastNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the LastName
        /// </summary>
        [JsonPropertyName("lastName")]
        public string? LastName { get { return this.LastNameOption; } set { this.LastNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Salutation
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SalutationOption { get; private set; }

        /// <summary>
        /// Gets or sets the Salutation
        /// </summary>
        [JsonPropertyName("salutation")]
        public string? Salutation { get { return this.SalutationOption; } set { this.SalutationOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Title
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TitleOption { get; private set; }

        /// <summary>
        /// Gets or sets the Title
        /// </summary>
        [JsonPropertyName("title")]
        public string? Title { get { return this.TitleOption; } set { this.TitleOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Email
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EmailOption { get; private set; }

        /// <summary>
        /// Gets or sets the Email
        /// </summary>
        [JsonPropertyName("email")]
        public string? Email { get { return this.EmailOption; } set { this.EmailOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of DateOfBirth
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> DateOfBirthOption { get; private set; }

        /// <summary>
        /// Gets or sets the DateOfBirth
        /// </summary>
        [JsonPropertyName("dateOfBirth")]
        public DateOnly? DateOfBirth { get { return this.DateOfBirthOption; } set { this.DateOfBirthOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of Street
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> StreetOption { get; private set; }

        /// <summary>
        /// Gets or sets the Street
        /// </summary>
        [JsonPropertyName("street")]
        public string? Street { get { return this.StreetOption; } set { this.StreetOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of HouseNumber
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> HouseNumberOption { get; private set; }

        /// <summary>
        /// Gets or sets the HouseNumber
        /// </summary>
        [JsonPropertyName("houseNumber")]
        public string? HouseNumber { get { return this.HouseNumberOption; } set { this.HouseNumberOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of PostCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PostCodeOption { get; private set; }

        /// <summary>
        /// Gets or sets the PostCode
        /// </summary>
        [JsonPropertyName("postCode")]
        public string? PostCode { get { return this.PostCodeOption; } set { this.PostCodeOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of City
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CityOption { get; private set; }

        /// <summary>
        /// Gets or sets the City
        /// </summary>
        [JsonPropertyName("city")]
        public string? City { get { return this.CityOption; } set { this.CityOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Country
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CountryOption { get; private set; }

        /// <summary>
        /// Gets or sets the Country
        /// </summary>
        [JsonPropertyName("country")]
        public string? Country { get { return this.CountryOption; } set { this.CountryOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="BankConnectionOwner" />
    /// </summary>
    public class BankConnectionOwnerJsonConverter : JsonConverter<BankConnectionOwner>
    {
        /// <summary>
        /// Deserializes json to <see cref="BankConnectionOwner" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BankConnectionOwner Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; only property names one level below it belong to this
            // object, so keys inside nested objects or arrays of unknown properties never reach
            // the switch.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Both objects and arrays are accepted as a start, but properties can only be found
            // when the start is an object; an array start yields an owner with every field unset.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option, which the constructor and writer treat as not
            // set, so a key missing from the input stays distinguishable from one that was
            // present.
            Option<string?> firstName = default;
            Option<string?> lastName = default;
            Option<string?> salutation = default;
            Option<string?> title = default;
            Option<string?> email = default;
            Option<DateOnly?> dateOfBirth = default;
            Option<string?> street = default;
            Option<string?> houseNumber = default;
            Option<string?> postCode = default;
            Option<string?> city = default;
            Option<string?> country = default;

            // Reading stops at the end token matching the start at the same depth, or when input
            // runs out; unknown keys with scalar values simply fall through to the next token.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The name is read before advancing, because after the next Read the reader
                    // sits on the value and the name is no longer available.
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Keys must match exactly, case included, and must equal the names in the
                    // JsonPropertyName attributes and in WriteProperties, so renaming a field
                    // means changing all three places.
                    switch (propertyName)
                    {
                        // For each string field a JSON null is skipped and does not reset an
                        // earlier value: {"firstName":"A","firstName":null} leaves FirstName as
                        // "A", while two non-null values keep the last one. A value that is not a
                        // string, such as a number, makes GetString throw
                        // InvalidOperationException.
                        case "firstName":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                firstName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "lastName":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                lastName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "salutation":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                salutation = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "title":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                title = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "email":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                email = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "dateOfBirth":
                            // The date goes through the serializer rather than a direct getter, so
                            // its text format follows the DateOnly handling and any converters in
                            // the supplied options; the non-nullable result is then wrapped as a
                            // nullable option.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                dateOfBirth = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "street":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                street = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "houseNumber":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                houseNumber = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "postCode":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                postCode = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "city":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                city = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "country":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                country = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown keys are ignored rather than rejected, so extra fields from
                        // newer payloads do not break reading.
                        default:
                            break;
                    }
                }
            }

            // No field is required here, so an empty object {} produces an owner with all options
            // unset rather than an error.
            return new BankConnectionOwner(firstName, lastName, salutation, title, email, dateOfBirth, street, houseNumber, postCode, city, country);
        }

        /// <summary>
        /// Serializes a <see cref="BankConnectionOwner" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionOwner"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankConnectionOwner bankConnectionOwner, JsonSerializerOptions jsonSerializerOptions)
        {
            // Braces are written here so that WriteProperties can also fill an object opened by
            // another writer.
            writer.WriteStartObject();

            WriteProperties(writer, bankConnectionOwner, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankConnectionOwner" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionOwner"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankConnectionOwner bankConnectionOwner, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each field is written only when set and non-null: an owner built from
            // {"firstName":null,"city":"X"} writes back as {"city":"X"}, and setting FirstName to
            // null through the property also drops the key from output.
            if (bankConnectionOwner.FirstNameOption.IsSet && bankConnectionOwner.FirstNameOption.Value != null)
                writer.WriteString("firstName", bankConnectionOwner.FirstName);

            if (bankConnectionOwner.LastNameOption.IsSet && bankConnectionOwner.LastNameOption.Value != null)
                writer.WriteString("lastName", bankConnectionOwner.LastName);

            if (bankConnectionOwner.SalutationOption.IsSet && bankConnectionOwner.SalutationOption.Value != null)
                writer.WriteString("salutation", bankConnectionOwner.Salutation);

            if (bankConnectionOwner.TitleOption.IsSet && bankConnectionOwner.TitleOption.Value != null)
                writer.WriteString("title", bankConnectionOwner.Title);

            if (bankConnectionOwner.EmailOption.IsSet && bankConnectionOwner.EmailOption.Value != null)
                writer.WriteString("email", bankConnectionOwner.Email);

            // The date needs its own branch because it is written through the serializer with the
            // caller's options, not with WriteString like the text fields.
            if (bankConnectionOwner.DateOfBirthOption.IsSet && bankConnectionOwner.DateOfBirthOption.Value != null)
            {
                writer.WritePropertyName("dateOfBirth");
                // The first Value unwraps the option and the second unwraps the nullable DateOnly,
                // so the serializer sees a plain date; the null check above keeps the second step
                // from throwing.
                JsonSerializer.Serialize(writer, bankConnectionOwner.DateOfBirthOption.Value!.Value, jsonSerializerOptions);
            }

            if (bankConnectionOwner.StreetOption.IsSet && bankConnectionOwner.StreetOption.Value != null)
                writer.WriteString("street", bankConnectionOwner.Street);

            if (bankConnectionOwner.HouseNumberOption.IsSet && bankConnectionOwner.HouseNumberOption.Value != null)
                writer.WriteString("houseNumber", bankConnectionOwner.HouseNumber);

            if (bankConnectionOwner.PostCodeOption.IsSet && bankConnectionOwner.PostCodeOption.Value != null)
                writer.WriteString("postCode", bankConnectionOwner.PostCode);

            if (bankConnectionOwner.CityOption.IsSet && bankConnectionOwner.CityOption.Value != null)
                writer.WriteString("city", bankConnectionOwner.City);

            // Fields are written in the same fixed order as the constructor's parameters, whatever
            // order the input had when the owner was read.
            if (bankConnectionOwner.CountryOption.IsSet && bankConnectionOwner.CountryOption.Value != null)
                writer.WriteString("country", bankConnectionOwner.Country);
        }
    }
}
