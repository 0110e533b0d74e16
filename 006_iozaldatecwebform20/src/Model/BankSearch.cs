using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.ExceptionServices;
using System.Net.Http;
using System.Net.Http.Headers;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Adjust certain default settings for the bank search in the Web Entry Form or PSD2 Wizard.
    /// </summary>
    public class BankSearch : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="BankSearch" /> class.
        /// </summary>
        /// <param name="defaultCountry">2-letter ISO-code of the country that should be preselected in the search-fields of the PSD2 Wizard and the Web Entry Form..</param>
        [JsonConstructor]
        public BankSearch(Option<string?> defaultCountry = default)
        {
            // Keeps the Option as given, so an unset country stays unset and is left out when
            // written.
            DefaultCountryOption = defaultCountry;
        }

        
        /// <summary>
        /// 2-letter ISO-code of the country that should be preselected in the search-fields of the PSD2 Wizard and the Web Entry Form.
        /// </summary>
        /// <value>2-letter ISO-code of the country that should be preselected in the search-fields of the PSD2 Wizard and the Web Entry Form.</value>
        /// <example>DE</example>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DefaultCountryOption { get; private set; }
        /// <summary>
        /// 2-letter ISO-code of the country that should be preselected in the search-fields of the PSD2 Wizard and the Web Entry Form.
        /// </summary>
        /// <value>2-letter ISO-code of the country that should be preselected in the search-fields of the PSD2 Wizard and the Web Entry Form.</value>
        /// <example>DE</example>
        [JsonPropertyName("defaultCountry")]
        public string? DefaultCountry { get { return this.DefaultCountryOption; } set { this.DefaultCountryOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints the plain value, so an unset country and a set null look the same here.
            StringBuilder sb = new StringBuilder();
            sb.Append("class BankSearch {\n");
            sb.Append("  DefaultCountry: ").Append(DefaultCountry).Append("\n");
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
            // DefaultCountry (string) maxLength
            if (this.DefaultCountry != null && this.DefaultCountry.Length > 2)
            {
                // Together with the check below this allows exactly two characters; the messages
                // say less than and greater than two, but a length of two passes both.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DefaultCountry, length must be less than 2.", new[] { "DefaultCountry" });
            }

            // DefaultCountry (string) minLength
            if (this.DefaultCountry != null && this.DefaultCountry.Length < 2)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for DefaultCountry, length must be greater than 2.", new[] { "DefaultCountry" });
            }
        }
    }
    
    /// <summary>
    /// A Json converter for type <see cref="BankSearch" />
    /// </summary>
    public class BankSearchJsonConverter : JsonConverter<BankSearch>
    {
        /// <summary>
        /// The Read method is called when the serializer is about to deserialize a JSON value into a property or collection item of type BankSearch.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>A <see cref="BankSearch" /></returns>
        /// <exception cref="JsonException"></exception>
        public override BankSearch Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The reader follows the same depth and opening-token rules as the other converters in
            // this model set.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<string?> defaultCountry = default;
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "defaultCountry":
                            // A JSON null is stored as a set null and written back as null, unlike
                            // leaving the property out.
                            defaultCountry = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Length is not checked while reading; a country of any length is accepted here and
            // only rejected by Validate.
            return new BankSearch(defaultCountry);
        }

        /// <summary>
        /// The Write method is called when the serializer is about to serialize the class to JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankSearch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankSearch bankSearch, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, bankSearch, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of BankSearch
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankSearch"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankSearch bankSearch, JsonSerializerOptions jsonSerializerOptions)
        {
            
            // Written only when set, so an unset country is left out and a set null becomes an
            // explicit JSON null.
            if (bankSearch.DefaultCountryOption.IsSet)
                if (bankSearch.DefaultCountryOption.Value != null)
                    writer.WriteString("defaultCountry", bankSearch.DefaultCountry);
                else
                    writer.WriteNull("defaultCountry");
        }
    }
}
