/*
 * Defines the two payment kinds and maps them to and from the JSON strings MONEY_TRANSFER and
 * DIRECT_DEBIT. The static value converter holds the mapping. The two JsonConverter classes, one
 * for plain values and one for nullable values, delegate to it and turn unknown strings into
 * JsonException.
 */
#nullable enable

using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// PaymentType
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public enum PaymentType
    {
        /// <summary>
        /// Members start at 1, so default(PaymentType) is 0, matches neither member and makes
        /// ToJsonValue throw.
        /// </summary>
        MONEYTRANSFER = 1,

        DIRECTDEBIT = 2
    }

    /// <summary>
    /// Converts <see cref="PaymentType"/> to and from its JSON value
    /// </summary>
    public static class PaymentTypeValueConverter
    {
        /// <summary>
        /// Comparison is exact and case-sensitive, so money_transfer in lower case throws
        /// NotImplementedException here.
        /// </summary>
        public static PaymentType FromString(string value)
        {
            if (value.Equals("MONEY_TRANSFER"))
                return PaymentType.MONEYTRANSFER;

            if (value.Equals("DIRECT_DEBIT"))
                return PaymentType.DIRECTDEBIT;

            throw new NotImplementedException($"Could not convert value to type PaymentType: '{value}'");
        }

        /// <summary>
        /// Uses the same matching as FromString but returns null for unknown text, which every
        /// caller shown treats as invalid.
        /// </summary>
        public static PaymentType? FromStringOrDefault(string value)
        {
            if (value.Equals("MONEY_TRANSFER"))
                return PaymentType.MONEYTRANSFER;

            if (value.Equals("DIRECT_DEBIT"))
                return PaymentType.DIRECTDEBIT;

            return null;
        }

        public static string ToJsonValue(PaymentType value)
        {
            if (value == PaymentType.MONEYTRANSFER)
                return "MONEY_TRANSFER";

            if (value == PaymentType.DIRECTDEBIT)
                return "DIRECT_DEBIT";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A JsonConverter for <see cref="PaymentType"/>
    /// </summary>
    public class PaymentTypeJsonConverter : JsonConverter<PaymentType>
    {
        /// <summary>
        /// A JSON null and an unknown string both end in the JsonException; a non-string token
        /// makes GetString throw first.
        /// </summary>
        public override PaymentType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var enumString = reader.GetString();
            var paymentType = enumString != null ? PaymentTypeValueConverter.FromStringOrDefault(enumString) : default;

            if (paymentType != null)
                return paymentType.Value;

            throw new JsonException();
        }

        public override void Write(Utf8JsonWriter writer, PaymentType paymentType, JsonSerializerOptions options)
        {
            writer.WriteStringValue(PaymentTypeValueConverter.ToJsonValue(paymentType));
        }
    }

    /// <summary>
    /// A JsonConverter for <see cref="PaymentType"/>
    /// </summary>
    public class PaymentTypeNullableJsonConverter : JsonConverter<PaymentType?>
    {
        /// <summary>
        /// The nullable form reads exactly like the plain one, so a JSON null is rejected here too
        /// rather than returned as null.
        /// </summary>
        public override PaymentType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var enumString = reader.GetString();
            var paymentType = enumString != null ? PaymentTypeValueConverter.FromStringOrDefault(enumString) : default;

            if (paymentType != null)
                return paymentType.Value;

            throw new JsonException();
        }

        public override void Write(Utf8JsonWriter writer, PaymentType? paymentType, JsonSerializerOptions options)
        {
            // With no value, the text null is written as a JSON string value, not as a JSON null
            // token.
            writer.WriteStringValue(paymentType.HasValue ? PaymentTypeValueConverter.ToJsonValue(paymentType.Value) : "null");
        }
    }
}
