using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model;

/// <summary>
/// The payment receiving counterpart.
/// </summary>
/// <param name="accountHolderName"></param>
/// <param name="iban"></param>
/// <param name="amount">The amount to be transferred. The amount must be in cents (no fractional units allowed). (optional)</param>
/// <param name="currency">The currency to be transferred. Currently EUR is the only allowed value. (optional, default to EUR)</param>
/// <param name="bic">The BIC of the counterpart&#39;s account. This parameter is only required in special cases (e.g. when the counterpart&#39;s account is managed by the same provider) (optional)</param>
/// <param name="purpose">The purpose (or subject) of the transaction. If left out, a default value will be used. If provided, it will overwrite the &#x60;defaultPaymentPurpose&#x60; that is specified in the Ident&#39;s &#x60;ib&#x60; payment settings. (optional)</param>
[JsonConverter(typeof(PaymentCounterpartJsonConverter))]
public partial class PaymentCounterpart
{
    partial void OnCreated();
}

/// <summary>
/// A Json converter for type <see cref="PaymentCounterpart" />
/// </summary>
public class PaymentCounterpartJsonConverter : JsonConverter<PaymentCounterpart>
{
    /// <summary>
    /// Returns a PaymentCounterpart from the Json object
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override PaymentCounterpart Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. Only property names exactly one level deeper belong to this
        // object, and the loop ends at the closing token at this same depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> accountHolderName = default;
        Option<string?> iban = default;
        Option<decimal?> amount = default;
        Option<string?> currency = default;
        Option<string?> bic = default;
        Option<string?> purpose = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names from nested objects sit deeper and fail this check, so they never overwrite a
            // top-level field.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token so the cases below read the value, not the name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "accountHolderName":
                        // GetString throws InvalidOperationException for a non-string token. A
                        // JSON null yields a set Option holding null, which is rejected after the
                        // loop.
                        accountHolderName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "iban":
                        iban = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "amount":
                        // Amount is in cents with no fractional units, so 12.50 EUR arrives as
                        // 1250. A JSON null is kept as set-but-null and rejected below.
                        amount = new Option<decimal?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (decimal?)null : utf8JsonReader.GetDecimal());
                        break;
                    case "currency":
                        currency = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "bic":
                        bic = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "purpose":
                        purpose = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unknown properties are ignored. If their value is an object or array, the
                    // loop walks through it and the depth check skips its inner names.
                    default:
                        break;
                }
            }
        }

        // A missing required field raises ArgumentException, while one sent as null raises
        // ArgumentNullException below.
        if (!accountHolderName.IsSet)
            throw new ArgumentException("Property is required for class PaymentCounterpart.", nameof(accountHolderName));

        if (!iban.IsSet)
            throw new ArgumentException("Property is required for class PaymentCounterpart.", nameof(iban));

        if (accountHolderName.IsSet && accountHolderName.Value == null)
            throw new ArgumentNullException(nameof(accountHolderName), "Property is not nullable for class PaymentCounterpart.");

        if (iban.IsSet && iban.Value == null)
            throw new ArgumentNullException(nameof(iban), "Property is not nullable for class PaymentCounterpart.");

        // Optional fields may be omitted but not sent as JSON null.
        if (amount.IsSet && amount.Value == null)
            throw new ArgumentNullException(nameof(amount), "Property is not nullable for class PaymentCounterpart.");

        if (currency.IsSet && currency.Value == null)
            throw new ArgumentNullException(nameof(currency), "Property is not nullable for class PaymentCounterpart.");

        if (bic.IsSet && bic.Value == null)
            throw new ArgumentNullException(nameof(bic), "Property is not nullable for class PaymentCounterpart.");

        if (purpose.IsSet && purpose.Value == null)
            throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class PaymentCounterpart.");

        // Options pass through unchanged, so which fields were present survives a read-write round
        // trip.
        return new PaymentCounterpart(accountHolderName.Value!, iban.Value!, amount, currency, bic, purpose);
    }

    /// <summary>
    /// Serializes a PaymentCounterpart
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="paymentCounterpart"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, PaymentCounterpart paymentCounterpart, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, paymentCounterpart, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of PaymentCounterpart
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="paymentCounterpart"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, PaymentCounterpart paymentCounterpart, JsonSerializerOptions jsonSerializerOptions)
    {
        // The required properties have public setters, so they are checked again here.
        if (paymentCounterpart.AccountHolderName == null)
            throw new ArgumentNullException(nameof(paymentCounterpart.AccountHolderName), "Property is required for class PaymentCounterpart.");

        if (paymentCounterpart.Iban == null)
            throw new ArgumentNullException(nameof(paymentCounterpart.Iban), "Property is required for class PaymentCounterpart.");

        // A set optional holding null is rejected, matching the rule Read applies.
        if (paymentCounterpart.CurrencyOption.IsSet && paymentCounterpart.Currency == null)
            throw new ArgumentNullException(nameof(paymentCounterpart.Currency), "Property is required for class PaymentCounterpart.");

        if (paymentCounterpart.BicOption.IsSet && paymentCounterpart.Bic == null)
            throw new ArgumentNullException(nameof(paymentCounterpart.Bic), "Property is required for class PaymentCounterpart.");

        if (paymentCounterpart.PurposeOption.IsSet && paymentCounterpart.Purpose == null)
            throw new ArgumentNullException(nameof(paymentCounterpart.Purpose), "Property is required for class PaymentCounterpart.");

        writer.WriteString("accountHolderName", paymentCounterpart.AccountHolderName);
        writer.WriteString("iban", paymentCounterpart.Iban);

        // A set amount must hold a number, because Nullable.Value throws InvalidOperationException
        // when it is null. It is written as a JSON number in cents.
        if (paymentCounterpart.AmountOption.IsSet)
            writer.WriteNumber("amount", paymentCounterpart.AmountOption.Value!.Value);

        if (paymentCounterpart.CurrencyOption.IsSet)
            writer.WriteString("currency", paymentCounterpart.Currency);

        if (paymentCounterpart.BicOption.IsSet)
            writer.WriteString("bic", paymentCounterpart.Bic);

        if (paymentCounterpart.PurposeOption.IsSet)
            writer.WriteString("purpose", paymentCounterpart.Purpose);
    }
}
