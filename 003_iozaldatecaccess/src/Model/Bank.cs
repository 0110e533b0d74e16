/*
 * Holds a bank record with seven required fields and six optional ones, and converts it to and
 * from JSON through a converter attached by attribute. Optional fields are stored in Option
 * wrappers, so the model can tell a field that was never supplied from one that was assigned, and
 * every public setter marks its field as supplied. Read walks the reader's tokens at the object's
 * own depth, collects values into Option locals, then rejects missing required fields and explicit
 * nulls before calling the constructor. Write emits required fields unconditionally and optional
 * ones only when their Option is set, after checking that no set field holds null.
 */
using io.zaldatec.common.Client;
using System;
using System.Text;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
//using OpenAPIDateConverter = io.zaldatec.common.Client.OpenAPIDateConverter;

namespace io.zaldatec.access.Model 
{
    /// <summary>
    /// Bank
    /// </summary>
    [JsonConverter(typeof(BankJsonConverter))]
    public class Bank
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Bank" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="name">name (required).</param>
        /// <param name="blz">blz (required).</param>
        /// <param name="isTestBank">isTestBank (required).</param>
        /// <param name="popularity">popularity (required).</param>
        /// <param name="interfaces">interfaces (required).</param>
        /// <param name="isBeta">isBeta (required).</param>
        /// <param name="bic">bic</param>
        /// <param name="location">location</param>
        /// <param name="city">city</param>
        /// <param name="bankGroup">bankGroup</param>
        /// <param name="logo">logo</param>
        /// <param name="icon">icon</param>
        public Bank(long id, string name, string blz, bool isTestBank, int popularity, List<BankInterface> interfaces, bool isBeta, Option<string?> bic = default, Option<string?> location = default, Option<string?> city = default, Option<BankGroup?> bankGroup = default, Option<BankImage?> logo = default, Option<BankImage?> icon = default)
        {
            // Required values are stored as given with no null checks, so a null name, blz or
            // interfaces list is only rejected later, when WriteProperties runs.
            Id = id;
            Name = name;
            Blz = blz;
            IsTestBank = isTestBank;
            Popularity = popularity;
            Interfaces = interfaces;
            IsBeta = isBeta;
            // Optional arguments keep their Option state, so a parameter left at its default stays
            // unset and WriteProperties later leaves that property out of the output.
            BicOption = bic;
            LocationOption = location;
            CityOption = city;
            BankGroupOption = bankGroup;
            LogoOption = logo;
            IconOption = icon;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Blz
        /// </summary>
        [JsonPropertyName("blz")]
        public string Blz { get; set; }

        /// <summary>
        /// Gets or sets the IsTestBank
        /// </summary>
        [JsonPropertyName("isTestBank")]
        public bool IsTestBank { get; set; }

        /// <summary>
        /// Gets or sets the Popularity
        /// </summary>
        [JsonPropertyName("popularity")]
        public int Popularity { get; set; }

        /// <summary>
        /// Gets or sets the Interfaces
        /// </summary>
        [JsonPropertyName("interfaces")]
        public List<BankInterface> Interfaces { get; set; }

        /// <summary>
        /// Gets or sets the IsBeta
        /// </summary>
        [JsonPropertyName("isBeta")]
        public bool IsBeta { get; set; }

        /// <summary>
        /// Used to track the state of Bic
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> BicOption { get; private set; }

        /// <summary>
        /// Gets or sets the Bic
        /// </summary>
        [JsonPropertyName("bic")]
        public string? Bic { get { return this.BicOption; } set { this.BicOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Location
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> LocationOption { get; private set; }

        /// <summary>
        /// Gets or sets the Location
        /// </summary>
        [JsonPropertyName("location")]
        public string? Location { get { return this.LocationOption; } set { this.LocationOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of City
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> CityOption { get; private set; }

        /// <summary>
        /// Gets or sets the City
        /// </summary>
        [JsonPropertyName("city")]
        public string? City { get { return this.CityOption; } set { this.CityOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of BankGroup
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<BankGroup?> BankGroupOption { get; private set; }

        /// <summary>
        /// Gets or sets the BankGroup
        /// </summary>
        [JsonPropertyName("bankGroup")]
        public BankGroup? BankGroup { get { return this.BankGroupOption; } set { this.BankGroupOption = new Option<BankGroup?>(value); } }

        /// <summary>
        /// Used to track the state of Logo
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<BankImage?> LogoOption { get; private set; }

        /// <summary>
        /// Gets or sets the Logo
        /// </summary>
        [JsonPropertyName("logo")]
        public BankImage? Logo { get { return this.LogoOption; } set { this.LogoOption = new Option<BankImage?>(value); } }

        /// <summary>
        /// Used to track the state of Icon
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<BankImage?> IconOption { get; private set; }

        /// <summary>
        /// Gets or sets the Icon
        /// </summary>
        [JsonPropertyName("icon")]
        public BankImage? Icon { get { return this.IconOption; } set { this.IconOption = new Option<BankImage?>(value); } }
    }

    /// <summary>
    /// A JsonConverter for type Bank
    /// </summary>
    public class BankJsonConverter : JsonConverter<Bank>
    {
        /// <summary>
        /// The method Read
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="Bank"/></returns>
        public override Bank Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the loop uses it to find the matching close token and to
            // accept only property names exactly one level deeper, so names inside nested values
            // are not taken as the bank's own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter must be entered on an opening token; a scalar or null where a bank
            // object is expected raises JsonException here.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // An opening array is accepted too, and the loop then stops at its matching EndArray;
            // since property names never sit directly inside an array, no field is collected and
            // the missing-id ArgumentException follows.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts at its default Option and is replaced only when its property is
            // met; the value-type fields use nullable payloads so the checks after the loop can
            // tell a real value from none.
            Option<long?> id = default;
            Option<string> name = default;
            Option<string> blz = default;
            Option<bool?> isTestBank = default;
            Option<int?> popularity = default;
            Option<List<BankInterface>?> interfaces = default;
            Option<bool?> isBeta = default;
            Option<string?> bic = default;
            Option<string?> location = default;
            Option<string?> city = default;
            Option<BankGroup?> bankGroup = default;
            Option<BankImage?> logo = default;
            Option<BankImage?> icon = default;

            while (utf8JsonReader.Read())
            {
                // The depth comparison keeps the EndObject of a nested object under an unknown
                // property from ending the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names at one level below the start depth belong to this bank; tokens of
                // nested values under unknown properties pass through without matching.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader onto the property's value, which each case below reads from
                    // the current token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null leaves the id Option unset, so "id": null ends in the
                            // missing-property ArgumentException rather than the not-nullable one;
                            // the same holds for the other value-type fields below.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "name":
                            // Strings are read without a null-token test: GetString returns null
                            // for a JSON null, so the Option becomes set with a null payload and
                            // the not-nullable check below rejects it; a non-string token makes
                            // GetString throw InvalidOperationException.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "blz":
                            blz = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "isTestBank":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isTestBank = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "popularity":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                popularity = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "interfaces":
                            // Deserialize reads the whole array with the caller's options and
                            // leaves the reader on its closing token, so the next Read in the loop
                            // moves on to the bank's next property.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                interfaces = new Option<List<BankInterface>?>(JsonSerializer.Deserialize<List<BankInterface>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "isBeta":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isBeta = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "bic":
                            // The optional strings follow the same rule as name: present with a
                            // JSON null is rejected after the loop, while absent leaves the Option
                            // unset.
                            bic = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "location":
                            location = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "city":
                            city = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "bankGroup":
                            // Nested objects are handed to the serializer with the same options,
                            // which consumes the whole value before the loop resumes.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankGroup = new Option<BankGroup?>(JsonSerializer.Deserialize<BankGroup>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "logo":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                logo = new Option<BankImage?>(JsonSerializer.Deserialize<BankImage>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "icon":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                icon = new Option<BankImage?>(JsonSerializer.Deserialize<BankImage>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are ignored without skipping their value; if it is an
                        // object or array the loop walks through its tokens, and the depth test
                        // above keeps its inner names from being matched.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness and in this fixed order, so the first missing
            // required field is reported by name in an ArgumentException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Bank.", nameof(id));
            if (!name.IsSet)
                throw new ArgumentException("Property is required for class Bank.", nameof(name));
            if (!blz.IsSet)
                throw new ArgumentException("Property is required for class Bank.", nameof(blz));
            if (!isTestBank.IsSet)
                throw new ArgumentException("Property is required for class Bank.", nameof(isTestBank));
            if (!popularity.IsSet)
                throw new ArgumentException("Property is required for class Bank.", nameof(popularity));
            if (!interfaces.IsSet)
                throw new ArgumentException("Property is required for class Bank.", nameof(interfaces));
            if (!isBeta.IsSet)
                throw new ArgumentException("Property is required for class Bank.", nameof(isBeta));

            // These checks turn a set Option with a null payload into ArgumentNullException; for
            // the string fields such a payload comes from a JSON null.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Bank.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Bank.");

            if (blz.IsSet && blz.Value == null)
                throw new ArgumentNullException(nameof(blz), "Property is not nullable for class Bank.");

            if (isTestBank.IsSet && isTestBank.Value == null)
                throw new ArgumentNullException(nameof(isTestBank), "Property is not nullable for class Bank.");

            if (popularity.IsSet && popularity.Value == null)
                throw new ArgumentNullException(nameof(popularity), "Property is not nullable for class Bank.");

            if (interfaces.IsSet && interfaces.Value == null)
                throw new ArgumentNullException(nameof(interfaces), "Property is not nullable for class Bank.");

            if (isBeta.IsSet && isBeta.Value == null)
                throw new ArgumentNullException(nameof(isBeta), "Property is not nullable for class Bank.");

            // Optional fields may be absent but not null when present: for example "city": null
            // throws here, while leaving city out passes and keeps the Option unset.
            if (bic.IsSet && bic.Value == null)
                throw new ArgumentNullException(nameof(bic), "Property is not nullable for class Bank.");

            if (location.IsSet && location.Value == null)
                throw new ArgumentNullException(nameof(location), "Property is not nullable for class Bank.");

            if (city.IsSet && city.Value == null)
                throw new ArgumentNullException(nameof(city), "Property is not nullable for class Bank.");

            if (bankGroup.IsSet && bankGroup.Value == null)
                throw new ArgumentNullException(nameof(bankGroup), "Property is not nullable for class Bank.");

            if (logo.IsSet && logo.Value == null)
                throw new ArgumentNullException(nameof(logo), "Property is not nullable for class Bank.");

            if (icon.IsSet && icon.Value == null)
                throw new ArgumentNullException(nameof(icon), "Property is not nullable for class Bank.");

            // Value.Value unwraps the Option and then the Nullable for the value-type fields,
            // which the checks above have shown to be set and non-null; the optional Options are
            // passed whole so their set state carries into the model.
            return new Bank(id.Value.Value, name.Value, blz.Value, isTestBank.Value.Value, popularity.Value.Value, interfaces.Value, isBeta.Value.Value, bic, location, city, bankGroup, logo, icon);
        }

        /// <summary>
        /// The method Write
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bank"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Bank bank, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces; WriteProperties emits only the members, so it
            // does not open or close an object itself.
            writer.WriteStartObject();

            WriteProperties(writer, bank, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method WriteProperties
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bank"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Bank bank, JsonSerializerOptions jsonSerializerOptions)
        {
            // All validation runs before the first property is written, so when called from Write
            // a failure leaves the object opened but with none of its properties.
            if (bank.Name == null)
                throw new ArgumentNullException(nameof(bank.Name), "Property is required for class Bank.");

            if (bank.Blz == null)
                throw new ArgumentNullException(nameof(bank.Blz), "Property is required for class Bank.");

            if (bank.Interfaces == null)
                throw new ArgumentNullException(nameof(bank.Interfaces), "Property is required for class Bank.");

            // An optional field fails only when it is set and null, which happens when its public
            // setter is assigned null; unset fields pass and are omitted below.
            if (bank.BicOption.IsSet && bank.Bic == null)
                throw new ArgumentNullException(nameof(bank.Bic), "Property is required for class Bank.");

            if (bank.LocationOption.IsSet && bank.Location == null)
                throw new ArgumentNullException(nameof(bank.Location), "Property is required for class Bank.");

            if (bank.CityOption.IsSet && bank.City == null)
                throw new ArgumentNullException(nameof(bank.City), "Property is required for class Bank.");

            if (bank.BankGroupOption.IsSet && bank.BankGroup == null)
                throw new ArgumentNullException(nameof(bank.BankGroup), "Property is required for class Bank.");

            if (bank.LogoOption.IsSet && bank.Logo == null)
                throw new ArgumentNullException(nameof(bank.Logo), "Property is required for class Bank.");

            if (bank.IconOption.IsSet && bank.Icon == null)
                throw new ArgumentNullException(nameof(bank.Icon), "Property is required for class Bank.");

            // Required fields are written in a fixed order; the value-type ones need no check
            // because they cannot be null.
            writer.WriteNumber("id", bank.Id);
            writer.WriteString("name", bank.Name);
            writer.WriteString("blz", bank.Blz);
            writer.WriteBoolean("isTestBank", bank.IsTestBank);
            writer.WriteNumber("popularity", bank.Popularity);

            // The list is serialized with the caller's options, so each element is written by
            // whatever converter those options select for it.
            writer.WritePropertyName("interfaces");
            JsonSerializer.Serialize(writer, bank.Interfaces, jsonSerializerOptions);
            writer.WriteBoolean("isBeta", bank.IsBeta);

            // An unset Option leaves the property out entirely instead of writing null, which
            // matches Read rejecting explicit nulls.
            if (bank.BicOption.IsSet)
                    writer.WriteString("bic", bank.Bic);

            if (bank.LocationOption.IsSet)
                    writer.WriteString("location", bank.Location);

            if (bank.CityOption.IsSet)
                    writer.WriteString("city", bank.City);

            // Nested optional objects are written only when set, and the checks above guarantee
            // they are non-null at this point.
            if (bank.BankGroupOption.IsSet)
            {
                writer.WritePropertyName("bankGroup");
                JsonSerializer.Serialize(writer, bank.BankGroup, jsonSerializerOptions);
            }
            if (bank.LogoOption.IsSet)
            {
                writer.WritePropertyName("logo");
                JsonSerializer.Serialize(writer, bank.Logo, jsonSerializerOptions);
            }
            if (bank.IconOption.IsSet)
            {
                writer.WritePropertyName("icon");
                JsonSerializer.Serialize(writer, bank.Icon, jsonSerializerOptions);
            }
        }
    }
}
