/*
 * Maps the seven AccountType members to and from their JSON text and plugs that mapping into
 * System.Text.Json for both the plain and the nullable enum. The static class offers two parsers:
 * FromString throws on unknown text and FromStringOrDefault returns null. ToJsonValue handles the
 * reverse direction. The two JsonConverter classes read through FromStringOrDefault and turn a
 * null result into a JsonException. AccountParamsJsonConverter calls the static methods directly.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// Converts <see cref="AccountType" /> to and from the JSON value
    /// </summary>
    public static class AccountTypeValueConverter {
        /// <summary>
        /// Converts the json value to the <see cref="AccountType" />
        /// </summary>
        public static AccountType FromString(string value)
        {
            // Matching uses string.Equals, which is ordinal and case-sensitive, so "Checking"
            // matches but "checking" or " Checking" falls through to the exception.
            if (value.Equals("Checking"))
                return AccountType.Checking;

            if (value.Equals("Savings"))
                return AccountType.Savings;

            if (value.Equals("CreditCard"))
                return AccountType.CreditCard;

            if (value.Equals("Security"))
                return AccountType.Security;

            if (value.Equals("Loan"))
                return AccountType.Loan;

            if (value.Equals("Membership"))
                return AccountType.Membership;

            if (value.Equals("Bausparen"))
                return AccountType.Bausparen;

            // Unknown text raises NotImplementedException rather than a JSON error; callers
            // wanting a soft failure use FromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type AccountType: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="AccountType" />
        /// </summary>
        public static AccountType? FromStringOrDefault(string value)
        {
            // Same table as FromString; both must list the same texts, or a value would be
            // accepted by one parser and rejected by the other.
            if (value.Equals("Checking"))
                return AccountType.Checking;

            if (value.Equals("Savings"))
                return AccountType.Savings;

            if (value.Equals("CreditCard"))
                return AccountType.CreditCard;

            if (value.Equals("Security"))
                return AccountType.Security;

            if (value.Equals("Loan"))
                return AccountType.Loan;

            if (value.Equals("Membership"))
                return AccountType.Membership;

            if (value.Equals("Bausparen"))
                return AccountType.Bausparen;

            // Null signals unknown text; the converters below turn it into a JsonException, and
            // AccountParamsJsonConverter into an ArgumentNullException.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="AccountType" /> to the json value
        /// </summary>
        public static string ToJsonValue(AccountType value)
        {
            // A value outside the seven named members, for example one cast from an integer,
            // reaches the exception at the end.
            if (value == AccountType.Checking)
                return "Checking";

            if (value == AccountType.Savings)
                return "Savings";

            if (value == AccountType.CreditCard)
                return "CreditCard";

            if (value == AccountType.Security)
                return "Security";

            if (value == AccountType.Loan)
                return "Loan";

            if (value == AccountType.Membership)
                return "Membership";

            if (value == AccountType.Bausparen)
                return "Bausparen";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json Converter for type <see cref="AccountType" />
    /// </summary>
    public class AccountTypeJsonConverter : JsonConverter<AccountType> {
        /// <summary>
        /// Deserializes json to <see cref="AccountType" />
        /// </summary>
        public override AccountType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws for numbers or booleans, so
            // only string tokens can reach the lookup.
            string? value = reader.GetString();

            if (value != null && AccountTypeValueConverter.FromStringOrDefault(value) is AccountType result)
                return result;

            // Reached when the token held null or text that FromStringOrDefault does not know.
            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="AccountType" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, AccountType accountType, JsonSerializerOptions options)
        {
            // Writes the member name from ToString instead of going through ToJsonValue.
            writer.WriteStringValue(accountType.ToString());
        }
    }

    /// <summary>
    /// A Json Converter for type <see cref="AccountType" />
    /// </summary>
    public class AccountTypeNullableJsonConverter : JsonConverter<AccountType?> {
        /// <summary>
        /// Deserializes json to <see cref="AccountType" />
        /// </summary>
        public override AccountType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? value = reader.GetString();

            if (value != null && AccountTypeValueConverter.FromStringOrDefault(value) is AccountType result)
                return result;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="AccountType" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, AccountType? accountType, JsonSerializerOptions options)
        {
            writer.WriteStringValue(accountType?.ToString() ?? "null");
        }
    }
}
