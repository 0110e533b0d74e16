/*
 * Holds a postal address of street, house number, post code, city and country, each kept in an
 * Option so that a value never given can be told apart from one given as null. The public
 * properties read through the Option, and every setter wraps its value in a new Option, so
 * assigning null still marks that field as set. AddressDataJsonConverter relies on these Option
 * members to decide what to read and write, while Validate checks only the lengths of the four
 * text fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using System.Text.Json;
using io.zaldatec.web_form_20.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Defines AddressData
    /// </summary>
    public class AddressData : IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Country
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CountryCode?> CountryOption { get; private set; }

        /// <summary>
        /// Defines Country
        /// </summary>
        [JsonPropertyName("country")]
        public CountryCode? Country { get { return this.CountryOption; } set { this.CountryOption = new Option<CountryCode?>(value); } }

        /// <summary>
        /// Gets or Sets Street
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> StreetOption { get; private set; }

        /// <summary>
        /// Defines Street
        /// </summary>
        [JsonPropertyName("street")]
        public string? Street { get { return this.StreetOption; } set { this.StreetOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets HouseNumber
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> HouseNumberOption { get; private set; }

        /// <summary>
        /// Defines HouseNumber
        /// </summary>
        [JsonPropertyName("houseNumber")]
        public string? HouseNumber { get { return this.HouseNumberOption; } set { this.HouseNumberOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets PostCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PostCodeOption { get; private set; }

        /// <summary>
        /// Defines PostCode
        /// </summary>
        [JsonPropertyName("postCode")]
        public string? PostCode { get { return this.PostCodeOption; } set { this.PostCodeOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets City
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CityOption { get; private set; }

        /// <summary>
        /// Defines City
        /// </summary>
        [JsonPropertyName("city")]
        public string? City { get { return this.CityOption; } set { this.CityOption = new Option<string?>(value); } }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressData" /> class.
        /// </summary>
        /// <param name="street">street.</param>
        /// <param name="houseNumber">houseNumber.</param>
        /// <param name="postCode">postCode.</param>
        /// <param name="city">city.</param>
        /// <param name="country">country.</param>
        [JsonConstructor]
        public AddressData(Option<string?> street = default, Option<string?> houseNumber = default, Option<string?> postCode = default, Option<string?> city = default, Option<CountryCode?> country = default)
        {
            // The constructor stores each Option as passed with no checks, so set-but-null fields
            // are possible here; AddressDataJsonConverter is where such nulls are rejected. All
            // four string parameters share one type, so a call that passes them in a different
            // order compiles and silently swaps fields.
            StreetOption = street;
            HouseNumberOption = houseNumber;
            PostCodeOption = postCode;
            CityOption = city;
            CountryOption = country;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class AddressData {\n");
            // StringBuilder.Append adds nothing for a null value, so a null field shows only its
            // label, such as "  Street: ".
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
            // Each field gets an upper and a lower bound, checked independently and reported in
            // the order Street, HouseNumber, PostCode, City. A null field skips both checks, and
            // Country is never checked. A street of 70 characters passes and one of 71 fails.
            if (this.Street != null && this.Street.Length > 70)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Street, length must be less than 70.", new [] { "Street" });
            }

            // A length below 1 matches only the empty string, which therefore gives exactly one
            // result for Street.
            if (this.Street != null && this.Street.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Street, length must be greater than 1.", new [] { "Street" });
            }

            // House numbers of up to 16 characters pass; a 17th character causes this result.
            if (this.HouseNumber != null && this.HouseNumber.Length > 16)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for HouseNumber, length must be less than 16.", new [] { "HouseNumber" });
            }

            if (this.HouseNumber != null && this.HouseNumber.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for HouseNumber, length must be greater than 1.", new [] { "HouseNumber" });
            }

            // Post codes share the house number bound of 16 characters.
            if (this.PostCode != null && this.PostCode.Length > 16)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PostCode, length must be less than 16.", new [] { "PostCode" });
            }

            if (this.PostCode != null && this.PostCode.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for PostCode, length must be greater than 1.", new [] { "PostCode" });
            }

            // City allows up to 35 characters, so a 36-character name produces this result.
            if (this.City != null && this.City.Length > 35)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for City, length must be less than 35.", new [] { "City" });
            }

            // As with the other fields, an empty city fails here while a null city is accepted.
            if (this.City != null && this.City.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for City, length must be greater than 1.", new [] { "City" });
            }

            // Because the method is an iterator, nothing is checked until the sequence is
            // enumerated, and callers see the results one by one and may stop after the first.
            yield break;
        }
    }
}
