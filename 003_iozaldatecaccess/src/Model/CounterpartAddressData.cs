using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

/// <summary>
/// Postal address of a payment counterpart. Each field is held in an Option so that a field never
/// given stays distinct from one given a value. The JSON converter relies on this to leave unset
/// fields out.
/// </summary>
public class CounterpartAddressData : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CounterpartAddressData" /> class.
    /// </summary>
    /// <param name="street"> (optional)</param>
    /// <param name="houseNumber"> (optional)</param>
    /// <param name="city"> (optional)</param>
    /// <param name="postCode"> (optional)</param>
    /// <param name="country"> (optional)</param>
    [JsonConstructor]
    public CounterpartAddressData(Option<string> street = default, Option<string> houseNumber = default, Option<string> city = default, Option<string> postCode = default, Option<ISO3166Alpha2Codes?> country = default)
    {
        // The Options are stored as passed. Fields left at default stay unset and are omitted when
        // written.
        StreetOption = street;
        HouseNumberOption = houseNumber;
        CityOption = city;
        PostCodeOption = postCode;
        CountryOption = country;
    }
    /// <summary>
    /// Used to track the state of Country
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<ISO3166Alpha2Codes?> CountryOption { get; private set; }

    /// <summary>
    /// Gets or Sets Country
    /// </summary>
    [JsonPropertyName("country")]
    public ISO3166Alpha2Codes? Country { 
        get { return this.CountryOption; } 
        // Assigning through the property always marks the field as set, even when assigning null.
        // For the string fields, a null assigned here makes WriteProperties in the converter throw
        // ArgumentNullException.
        set { this.CountryOption = new(value); }
    }
    /// <summary>
    /// Used to track the state of Street
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> StreetOption { get; private set; }

    /// <summary>
    /// Gets or Sets Street
    /// </summary>
    [JsonPropertyName("street")]
    public string Street { 
        get { return this.StreetOption; } 
        // Same rule as Country: any assignment, null included, marks Street as set.
        set { this.StreetOption = new(value); }
    }
    /// <summary>
    /// Used to track the state of HouseNumber
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> HouseNumberOption { get; private set; }

    /// <summary>
    /// Gets or Sets HouseNumber
    /// </summary>
    [JsonPropertyName("houseNumber")]
    public string HouseNumber { 
        get { return this.HouseNumberOption; } 
        set { this.HouseNumberOption = new(value); }
    }
    /// <summary>
    /// Used to track the state of City
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> CityOption { get; private set; }

    /// <summary>
    /// Gets or Sets City
    /// </summary>
    [JsonPropertyName("city")]
    public string City { 
        get { return this.CityOption; } 
        set { this.CityOption = new(value); }
    }
    /// <summary>
    /// Used to track the state of PostCode
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> PostCodeOption { get; private set; }

    /// <summary>
    /// Gets or Sets PostCode
    /// </summary>
    [JsonPropertyName("postCode")]
    public string PostCode { 
        get { return this.PostCodeOption; } 
        set { this.PostCodeOption = new(value); }
    }
    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class CounterpartAddressData {\n");
        sb.Append("  Street: ").Append(Street).Append("\n");
        sb.Append("  HouseNumber: ").Append(HouseNumber).Append("\n");
        sb.Append("  City: ").Append(City).Append("\n");
        sb.Append("  PostCode: ").Append(PostCode).Append("\n");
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
        // Length limits are checked only for non-null values, so an unset or null field never
        // yields a result here. Street accepts 1 to 70 characters inclusive: 70 passes and 71
        // fails.
        if (this.Street != null && this.Street.Length > 70)
        {
            yield return new ValidationResult("Invalid value for Street, length must be less than 70.", new [] { "Street" });
        }

        // Length below 1 can only mean the empty string. An empty Street is rejected, while a null
        // one is not.
        if (this.Street != null && this.Street.Length < 1)
        {
            yield return new ValidationResult("Invalid value for Street, length must be greater than 1.", new [] { "Street" });
        }

        // HouseNumber accepts 1 to 16 characters inclusive.
        if (this.HouseNumber != null && this.HouseNumber.Length > 16)
        {
            yield return new ValidationResult("Invalid value for HouseNumber, length must be less than 16.", new [] { "HouseNumber" });
        }

        if (this.HouseNumber != null && this.HouseNumber.Length < 1)
        {
            yield return new ValidationResult("Invalid value for HouseNumber, length must be greater than 1.", new [] { "HouseNumber" });
        }

        // City accepts 1 to 35 characters inclusive.
        if (this.City != null && this.City.Length > 35)
        {
            yield return new ValidationResult("Invalid value for City, length must be less than 35.", new [] { "City" });
        }

        if (this.City != null && this.City.Length < 1)
        {
            yield return new ValidationResult("Invalid value for City, length must be greater than 1.", new [] { "City" });
        }

        // PostCode accepts 1 to 16 characters inclusive.
        if (this.PostCode != null && this.PostCode.Length > 16)
        {
            yield return new ValidationResult("Invalid value for PostCode, length must be less than 16.", new [] { "PostCode" });
        }

        if (this.PostCode != null && this.PostCode.Length < 1)
        {
            yield return new ValidationResult("Invalid value for PostCode, length must be greater than 1.", new [] { "PostCode" });
        }

        // An empty sequence means every field passed. Several results can come back at once, one
        // per failed check.
        yield break;
    }
}
