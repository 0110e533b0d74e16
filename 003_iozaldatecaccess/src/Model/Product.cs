using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Defines Product
    /// </summary>
    
    
    
    public enum Product
    {
        /// <summary>
        /// Enum ACCESS for &quot;ACCESS&quot;
        /// </summary>
        ACCESS,
        
        /// <summary>
        /// Enum DATA_INTELLIGENCE for &quot;DATA_INTELLIGENCE&quot;
        /// </summary>
        DATA_INTELLIGENCE,
        
        /// <summary>
        /// Enum WEB_FORM for &quot;WEB_FORM&quot;
        /// </summary>
        WEB_FORM,
        
        /// <summary>
        /// Enum GIRO_IDENT for &quot;GIRO_IDENT&quot;
        /// </summary>
        GIRO_IDENT,
        
        /// <summary>
        /// Enum SCHUFA_API for &quot;SCHUFA_API&quot;
        /// </summary>
        SCHUFA_API,
        
        /// <summary>
        /// Enum DI_LABELLING for &quot;DI_LABELLING&quot;
        /// </summary>
        DI_LABELLING,
        
        /// <summary>
        /// Enum CONTRACT_MANAGER for &quot;CONTRACT_MANAGER&quot;
        /// </summary>
        CONTRACT_MANAGER,
        
        /// <summary>
        /// Enum GIROCHECK for &quot;GIROCHECK&quot;
        /// </summary>
        GIROCHECK,
        
        /// <summary>
        /// Enum KREDITCHECK for &quot;KREDITCHECK&quot;
        /// </summary>
        KREDITCHECK,
        
        /// <summary>
        /// Enum KREDITCHECK_B2B for &quot;KREDITCHECK_B2B&quot;
        /// </summary>
        KREDITCHECK_B2B,
        
        /// <summary>
        /// Enum DEBITFLEX for &quot;DEBITFLEX&quot;
        /// </summary>
        DEBITFLEX,
        
        /// <summary>
        /// Enum TRANSPARENCY_REGISTER for &quot;TRANSPARENCY_REGISTER&quot;
        /// </summary>
        TRANSPARENCY_REGISTER
    }

    /// <summary>
    /// Converts <see cref="Product"/> to and from its string value
    /// </summary>
    public static class ProductValueConverter
    {
        /// <summary>
        /// Returns the <see cref="Product" /> from its string value
        /// </summary>
        /// <param name="value">The string value of the enum</param>
        /// <returns><see cref="Product" /></returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static Product FromString(string value)
        {
           // Ordinal, case-sensitive matching against the exact service text. "Access" or "access"
           // is not accepted, and a null value throws NullReferenceException from Equals.
           if (value.Equals("ACCESS"))
                return Product.ACCESS;

            if (value.Equals("DATA_INTELLIGENCE"))
                return Product.DATA_INTELLIGENCE;

            // Each member is tried in declaration order. Because every comparison is an exact
            // match, the order does not change the result, so "KREDITCHECK_B2B" cannot be taken
            // for "KREDITCHECK".
            if (value.Equals("WEB_FORM"))
                return Product.WEB_FORM;

            if (value.Equals("GIRO_IDENT"))
                return Product.GIRO_IDENT;

            if (value.Equals("SCHUFA_API"))
                return Product.SCHUFA_API;

            if (value.Equals("DI_LABELLING"))
                return Product.DI_LABELLING;

            if (value.Equals("CONTRACT_MANAGER"))
                return Product.CONTRACT_MANAGER;

            if (value.Equals("GIROCHECK"))
                return Product.GIROCHECK;

            if (value.Equals("KREDITCHECK"))
                return Product.KREDITCHECK;

            if (value.Equals("KREDITCHECK_B2B"))
                return Product.KREDITCHECK_B2B;

            if (value.Equals("DEBITFLEX"))
                return Product.DEBITFLEX;

            if (value.Equals("TRANSPARENCY_REGISTER"))
                return Product.TRANSPARENCY_REGISTER;

            // Unknown text ends here. A value the service adds later throws until a matching
            // member and branch are added in all three conversion methods.
            throw new System.NotImplementedException($"Could not convert value to type Product: '{value}'");
        }

         /// <summary>
        /// Returns the <see cref="Product" /> from its string value or null
        /// </summary>
        /// <param name="value">The string value of the enum</param>
        /// <returns><see cref="Product" />?</returns>
        public static Product? FromStringOrDefault(string value)
        {
           // Mirror of FromString that returns null instead of throwing. The JSON converters below
           // rely on this method, so a member missing here fails deserialization even if
           // FromString knows it.
           if (value.Equals("ACCESS"))
                return Product.ACCESS;

            if (value.Equals("DATA_INTELLIGENCE"))
                return Product.DATA_INTELLIGENCE;

            if (value.Equals("WEB_FORM"))
                return Product.WEB_FORM;

            if (value.Equals("GIRO_IDENT"))
                return Product.GIRO_IDENT;

            if (value.Equals("SCHUFA_API"))
                return Product.SCHUFA_API;

            if (value.Equals("DI_LABELLING"))
                return Product.DI_LABELLING;

            if (value.Equals("CONTRACT_MANAGER"))
                return Product.CONTRACT_MANAGER;

            if (value.Equals("GIROCHECK"))
                return Product.GIROCHECK;

            if (value.Equals("KREDITCHECK"))
                return Product.KREDITCHECK;

            if (value.Equals("KREDITCHECK_B2B"))
                return Product.KREDITCHECK_B2B;

            if (value.Equals("DEBITFLEX"))
                return Product.DEBITFLEX;

            if (value.Equals("TRANSPARENCY_REGISTER"))
                return Product.TRANSPARENCY_REGISTER;

            // Null means "no member matched", which the converters turn into JsonException.
            return null;
        }
     
        /// <summary>
        /// Returns the JSON string inner value for the enum  
        /// </summary>
        /// <param name="value">The <see cref="Product" /> to convert</param>
        /// <returns>The inner JSON String</returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public static string ToJsonValue(Product value)
        {
            // Each branch returns the member name spelled exactly, so this output equals
            // Enum.ToString for every declared member.
            if (value == Product.ACCESS)
                return "ACCESS";

            if (value == Product.DATA_INTELLIGENCE)
                return "DATA_INTELLIGENCE";

            if (value == Product.WEB_FORM)
                return "WEB_FORM";

            if (value == Product.GIRO_IDENT)
                return "GIRO_IDENT";

            if (value == Product.SCHUFA_API)
                return "SCHUFA_API";

            if (value == Product.DI_LABELLING)
                return "DI_LABELLING";

            if (value == Product.CONTRACT_MANAGER)
                return "CONTRACT_MANAGER";

            if (value == Product.GIROCHECK)
                return "GIROCHECK";

            if (value == Product.KREDITCHECK)
                return "KREDITCHECK";

            if (value == Product.KREDITCHECK_B2B)
                return "KREDITCHECK_B2B";

            if (value == Product.DEBITFLEX)
                return "DEBITFLEX";

            if (value == Product.TRANSPARENCY_REGISTER)
                return "TRANSPARENCY_REGISTER";

            // Reached only for an integer cast to Product that names no member, for example
            // (Product)99.
            throw new System.NotImplementedException($"Value could not be handled: '{value}'");
        }

    }

    /// <summary>
    /// A Json converter for type <see cref="Product" />
    /// </summary>
    public class ProductJsonConverter : JsonConverter<Product>
    {
        /// <summary>
        /// Returns a Product from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Product Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
            // A JSON null token yields a null rawValue and skips the lookup, and unknown text
            // yields null from the lookup. Both end in JsonException. A non-string token makes
            // GetString throw InvalidOperationException first.
            Product? result = rawValue == null ? null : ProductValueConverter.FromStringOrDefault(rawValue);
            if (result != null) return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the Product to the json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="product"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, Product product, JsonSerializerOptions options)
        {
            // ToString gives the member name, identical to ToJsonValue for every declared member.
            // An undefined numeric value would be written as its digits here rather than throwing.
            writer.WriteStringValue(product.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Product" />
    /// </summary>
    public class ProductNullableJsonConverter : JsonConverter<Product?>
    {
        /// <summary>
        /// Returns a Product from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Product? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
            // Same rules as the non-nullable reader. A recognised string is wrapped in a nullable,
            // and anything else throws.
            Product? result = rawValue == null ? null : ProductValueConverter.FromStringOrDefault(rawValue);
            if (result != null) return new Product?(result.Value);

            throw new JsonException();
        }

        /// <summary>
        /// Writes the Product to the json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="product"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, Product? product, JsonSerializerOptions options)
        {
            // For a set value, ToString writes the member name, as in ProductJsonConverter.
            writer.WriteStringValue(product?.ToString() ?? "null");
        }
    }
}
