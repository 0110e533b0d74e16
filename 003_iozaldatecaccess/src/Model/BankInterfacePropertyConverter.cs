using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.access.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts <see cref="BankInterfaceProperty"/> to and from the JSON value
    /// </summary>
    public static class BankInterfacePropertyValueConverter
    {
        /// <summary>
        /// Converts the <see cref="BankInterfaceProperty"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(BankInterfaceProperty value)
        {
          // Each member maps to exactly one upper-case, underscore-separated JSON string, the
          // inverse of FromString.
          if (value == BankInterfaceProperty.REDIRECTAPPROACH)
            return "REDIRECT_APPROACH";
          if (value == BankInterfaceProperty.DECOUPLEDAPPROACH)
            return "DECOUPLED_APPROACH";
          if (value == BankInterfaceProperty.DETAILEDCONSENT)
            return "DETAILED_CONSENT";

          // A numeric value outside the three named members cannot be written and throws.
          throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="BankInterfaceProperty"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static BankInterfaceProperty FromString(string value)
        {
            // Matching is ordinal and case-sensitive, so "redirect_approach" is not recognised.
            if (value.Equals("REDIRECT_APPROACH"))
                return BankInterfaceProperty.REDIRECTAPPROACH;
            if (value.Equals("DECOUPLED_APPROACH"))
                return BankInterfaceProperty.DECOUPLEDAPPROACH;
            if (value.Equals("DETAILED_CONSENT"))
                return BankInterfaceProperty.DETAILEDCONSENT;

          // FromString throws on an unknown value, while FromStringOrDefault returns null so
          // callers can choose their own error.
          throw new NotImplementedException("Could not convert value to type BankInterfaceProperty: '" + value + "'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="BankInterfaceProperty"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static BankInterfaceProperty? FromStringOrDefault(string value)
        {
            if (value.Equals("REDIRECT_APPROACH"))
                return BankInterfaceProperty.REDIRECTAPPROACH;
            if (value.Equals("DECOUPLED_APPROACH"))
                return BankInterfaceProperty.DECOUPLEDAPPROACH;
            if (value.Equals("DETAILED_CONSENT"))
                return BankInterfaceProperty.DETAILEDCONSENT;

          return null;
        }
    }

    /// <summary>
    /// A Json converter for type List of <see cref="BankInterfaceProperty"/>
    /// </summary>
    public class BankInterfacePropertyListJsonConverter : JsonConverter<List<BankInterfaceProperty>>
    {
      /// <summary>
        /// Returns a List of BankInterfaceProperty from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override List<BankInterfaceProperty> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
          List<BankInterfaceProperty> result = new List<BankInterfaceProperty>();

          if (reader.TokenType != JsonTokenType.StartArray) {
            throw new JsonException();
          }

          // Elements are read until the closing bracket; nested arrays are not expected here.
          while (reader.Read()) {
              if (reader.TokenType == JsonTokenType.EndArray) {
                  break;
              }

              // GetString throws if an element is not a string or null, so a number in the array
              // fails here.
              var rawValue = reader.GetString();
              // A JSON null element becomes an empty string, which matches no member and is then
              // reported as unknown.
              var value = BankInterfacePropertyValueConverter.FromStringOrDefault(rawValue ?? "");
              if (value == null) {
                  throw new JsonException("Unknown value: " + rawValue);
              }
              result.Add(value.Value);
          }

          return result;

        }

        /// <summary>
        /// Serializes a List of BankInterfaceProperty
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, List<BankInterfaceProperty> value, JsonSerializerOptions options)
        {
            writer.WriteStartArray();

            foreach (var item in value)
            {
              // Throws for a value outside the named members, leaving the array partly written.
              writer.WriteStringValue(BankInterfacePropertyValueConverter.ToJsonValue(item));
            }

            writer.WriteEndArray();
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="BankInterfaceProperty"/>
    /// </summary>
    public class BankInterfacePropertyJsonConverter : JsonConverter<BankInterfaceProperty>
    {
      /// <summary>
        /// Returns a BankInterfaceProperty from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override BankInterfaceProperty Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A JSON null is rejected too, since a null string yields no value and the throw below
            // applies.
            var rawValue = reader.GetString();
            var value = rawValue != null ? BankInterfacePropertyValueConverter.FromStringOrDefault(rawValue) : null;
            return value ?? throw new JsonException();

        }

        /// <summary>
        /// Serializes a <see cref="BankInterfaceProperty"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfaceProperty"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, BankInterfaceProperty bankInterfaceProperty, JsonSerializerOptions options)
        {
            writer.WriteStringValue(BankInterfacePropertyValueConverter.ToJsonValue(bankInterfaceProperty));
        }
    }

    /// <summary>
    /// A Json converter for type nullable <see cref="BankInterfaceProperty"/>
    /// </summary>
    public class BankInterfacePropertyNullableJsonConverter : JsonConverter<BankInterfaceProperty?>
    {
      /// <summary>
        /// Returns a BankInterfaceProperty? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override BankInterfaceProperty? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var rawValue = reader.GetString();
            var value = rawValue != null ? BankInterfacePropertyValueConverter.FromStringOrDefault(rawValue) : null;
            // Although the target type is nullable, a JSON null is rejected rather than read as no
            // value, while Write does emit null for an empty value, so such output cannot be read
            // back by this converter.
            return value ?? throw new JsonException();
        }

        /// <summary>
        /// Serializes a nullable <see cref="BankInterfaceProperty"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfaceProperty"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, BankInterfaceProperty? bankInterfaceProperty, JsonSerializerOptions options)
        {
            if (bankInterfaceProperty.HasValue)
                writer.WriteStringValue(BankInterfacePropertyValueConverter.ToJsonValue(bankInterfaceProperty.Value));
            else
                writer.WriteNullValue();
        }
    }
}
