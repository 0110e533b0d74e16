/*
 * Maps AccountCapability members to the upper-case, underscore-separated strings used in JSON and
 * back, and builds three System.Text.Json converters on that mapping: one for a list, one for a
 * single value and one for a nullable value. FromString and FromStringOrDefault share the same
 * exact-match table and differ only for an unknown string, where the first throws and the second
 * returns null. The converters call FromStringOrDefault and raise JsonException themselves.
 * ToJsonValue is the reverse table, used by every Write method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts <see cref="AccountCapability"/> to and from its JSON value.
    /// </summary>
    public static class AccountCapabilityValueConverter
    {
        /// <summary>
        /// string.Equals compares ordinally and case-sensitively, so "data_download" is unknown and
        /// throws NotImplementedException; a null value throws NullReferenceException at the first
        /// Equals call.
        /// </summary>
        public static AccountCapability FromString(string value)
        {
            if(value.Equals("DATA_DOWNLOAD"))
                return AccountCapability.DATADOWNLOAD;
            if(value.Equals("IBAN_ONLY_SEPA_MONEY_TRANSFER"))
                return AccountCapability.IBANONLYSEPAMONEYTRANSFER;
            if(value.Equals("IBAN_ONLY_SEPA_DIRECT_DEBIT"))
                return AccountCapability.IBANONLYSEPADIRECTDEBIT;
            if(value.Equals("SEPA_MONEY_TRANSFER"))
                return AccountCapability.SEPAMONEYTRANSFER;
            if(value.Equals("SEPA_COLLECTIVE_MONEY_TRANSFER"))
                return AccountCapability.SEPACOLLECTIVEMONEYTRANSFER;
            if(value.Equals("SEPA_BASIC_DIRECT_DEBIT"))
                return AccountCapability.SEPABASICDIRECTDEBIT;
            if(value.Equals("SEPA_BASIC_COLLECTIVE_DIRECT_DEBIT"))
                return AccountCapability.SEPABASICCOLLECTIVEDIRECTDEBIT;
            if(value.Equals("SEPA_B2B_DIRECT_DEBIT"))
                return AccountCapability.SEPAB2BDIRECTDEBIT;
            if(value.Equals("SEPA_B2B_COLLECTIVE_DIRECT_DEBIT"))
                return AccountCapability.SEPAB2BCOLLECTIVEDIRECTDEBIT;

            throw new NotImplementedException($"Could not convert value to type AccountCapability: '{value}'");
        }

        /// <summary>
        /// Uses the same table as FromString but returns null for an unknown string, which leaves
        /// the choice of error to the caller. A null argument still throws NullReferenceException,
        /// which is why the converters substitute or test for null first.
        /// </summary>
        public static AccountCapability? FromStringOrDefault(string value)
        {
            if(value.Equals("DATA_DOWNLOAD"))
                return AccountCapability.DATADOWNLOAD;
            if(value.Equals("IBAN_ONLY_SEPA_MONEY_TRANSFER"))
                return AccountCapability.IBANONLYSEPAMONEYTRANSFER;
            if(value.Equals("IBAN_ONLY_SEPA_DIRECT_DEBIT"))
                return AccountCapability.IBANONLYSEPADIRECTDEBIT;
            if(value.Equals("SEPA_MONEY_TRANSFER"))
                return AccountCapability.SEPAMONEYTRANSFER;
            if(value.Equals("SEPA_COLLECTIVE_MONEY_TRANSFER"))
                return AccountCapability.SEPACOLLECTIVEMONEYTRANSFER;
            if(value.Equals("SEPA_BASIC_DIRECT_DEBIT"))
                return AccountCapability.SEPABASICDIRECTDEBIT;
            if(value.Equals("SEPA_BASIC_COLLECTIVE_DIRECT_DEBIT"))
                return AccountCapability.SEPABASICCOLLECTIVEDIRECTDEBIT;
            if(value.Equals("SEPA_B2B_DIRECT_DEBIT"))
                return AccountCapability.SEPAB2BDIRECTDEBIT;
            if(value.Equals("SEPA_B2B_COLLECTIVE_DIRECT_DEBIT"))
                return AccountCapability.SEPAB2BCOLLECTIVEDIRECTDEBIT;

            return null;
        }

        /// <summary>
        /// Numbers outside 1 to 9 match no branch; for example, (AccountCapability)0, the enum's
        /// default, throws NotImplementedException instead of producing a string.
        /// </summary>
        public static string ToJsonValue(AccountCapability value)
        {
            if(value == AccountCapability.DATADOWNLOAD)
                return "DATA_DOWNLOAD";
            if(value == AccountCapability.IBANONLYSEPAMONEYTRANSFER)
                return "IBAN_ONLY_SEPA_MONEY_TRANSFER";
            if(value == AccountCapability.IBANONLYSEPADIRECTDEBIT)
                return "IBAN_ONLY_SEPA_DIRECT_DEBIT";
            if(value == AccountCapability.SEPAMONEYTRANSFER)
                return "SEPA_MONEY_TRANSFER";
            if(value == AccountCapability.SEPACOLLECTIVEMONEYTRANSFER)
                return "SEPA_COLLECTIVE_MONEY_TRANSFER";
            if(value == AccountCapability.SEPABASICDIRECTDEBIT)
                return "SEPA_BASIC_DIRECT_DEBIT";
            if(value == AccountCapability.SEPABASICCOLLECTIVEDIRECTDEBIT)
                return "SEPA_BASIC_COLLECTIVE_DIRECT_DEBIT";
            if(value == AccountCapability.SEPAB2BDIRECTDEBIT)
                return "SEPA_B2B_DIRECT_DEBIT";
            if(value == AccountCapability.SEPAB2BCOLLECTIVEDIRECTDEBIT)
                return "SEPA_B2B_COLLECTIVE_DIRECT_DEBIT";
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Custom JSON converter for the List of enum AccountCapability
    /// </summary>
    public class AccountCapabilityListJsonConverter : JsonConverter<List<AccountCapability>>
    {
        /// <summary>
        /// JsonSerializer Deserializes json to a List of type AccountCapability
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override List<AccountCapability> Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // The reader must start on the array's opening bracket. Each following token up to
            // EndArray is expected to be a string, and an empty array returns an empty list.
            List<AccountCapability> result = new List<AccountCapability>();
            if(reader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            while (reader.Read())
            {
                if(reader.TokenType == JsonTokenType.EndArray)
                    break;

                // GetString throws InvalidOperationException for a number, boolean or nested
                // object element, and returns null for a JSON null element.
                string? stringRepresentation = reader.GetString();
                // A null element becomes the empty string, which matches nothing. For example,
                // ["DATA_DOWNLOAD", null] adds the first entry and then throws JsonException with
                // the message "Unknown value: ".
                AccountCapability? accountCapabilityOrNull = AccountCapabilityValueConverter.FromStringOrDefault(stringRepresentation ?? "");
                if(accountCapabilityOrNull == null)
                    throw new JsonException("Unknown value: " + stringRepresentation);

                // Duplicates are kept, so the list mirrors the order and count in the JSON.
                result.Add(accountCapabilityOrNull.Value);
            }

            return result;
        }

        /// <summary>
        /// JsonSerializer Serializes the enum AccountCapability
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        /// <param name="options"></param>
        /// <exception cref="JsonException"></exception>
        public override void Write(
            Utf8JsonWriter writer,
            List<AccountCapability> value,
            JsonSerializerOptions options)
        {
            writer.WriteStartArray();

            // Every member is mapped with ToJsonValue, so an undefined numeric value in the list
            // throws partway through, after the array start and the earlier items are already on
            // the writer.
            foreach (AccountCapability _enum in value)
                writer.WriteStringValue(AccountCapabilityValueConverter.ToJsonValue(_enum));

            writer.WriteEndArray();
        }
    }

    /// <summary>
    /// A Custom JSON converter for the enum AccountCapability
    /// </summary>
    public class AccountCapabilityJsonConverter : JsonConverter<AccountCapability>
    {
        /// <summary>
        /// JsonSerializer Deserializes json to enum AccountCapability
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AccountCapability Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // Expects the reader on a string token. A JSON null gives null here and, like an
            // unknown string, ends in a JsonException with no message.
            string? stringRepresentation = reader.GetString();
            AccountCapability? accountCapabilityOrNull = stringRepresentation != null ? AccountCapabilityValueConverter.FromStringOrDefault(stringRepresentation) : null;

            if(accountCapabilityOrNull != null)
                return accountCapabilityOrNull.Value;

            throw new JsonException();
        }

        /// <summary>
        /// JsonSerializer Serializes the enum AccountCapability
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountCapability"></param>
        /// <param name="options"></param>
        public override void Write(
            Utf8JsonWriter writer,
            AccountCapability accountCapability,
            JsonSerializerOptions options)
        {
            // Writes only the string value, so the caller must already have written the property
            // name or be inside an array.
            writer.WriteStringValue(AccountCapabilityValueConverter.ToJsonValue(accountCapability));
        }
    }
    
    /// <summary>
    /// A Custom JSON converter for the nullable enum AccountCapability
    /// </summary>
    public class AccountCapabilityNullableJsonConverter : JsonConverter<AccountCapability?>
    {
        /// <summary>
        /// JsonSerializer Deserializes json to enum AccountCapability
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AccountCapability? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // If this method receives a JSON null or an unknown string, it throws JsonException
            // just like the non-nullable Read; it never returns null itself.
            string? stringRepresentation = reader.GetString();
            AccountCapability? accountCapabilityOrNull = stringRepresentation != null ? AccountCapabilityValueConverter.FromStringOrDefault(stringRepresentation) : null;

            if(accountCapabilityOrNull != null)
                return new AccountCapability?(accountCapabilityOrNull.Value);

            throw new JsonException();
        }

        /// <summary>
        /// JsonSerializer Serializes the enum AccountCapability
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountCapability"></param>
        /// <param name="options"></param>
        public override void Write(
            Utf8JsonWriter writer,
            AccountCapability? accountCapability,
            JsonSerializerOptions options)
        {
            // A missing value is written as the JSON string "null", in quotes, not as the JSON
            // null literal, and the Read above would reject that string with JsonException.
            writer.WriteStringValue(accountCapability.HasValue ? AccountCapabilityValueConverter.ToJsonValue(accountCapability.Value) : "null");
        }
    }
}
