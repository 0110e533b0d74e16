/*
 * Converts AccountInterface to and from JSON. Read walks the properties of one object. It maps the
 * two string enums through their value converters and hands capabilities, paymentCapabilities and
 * the two timestamps to the serializer. It requires the first four values before building the
 * object, and it passes the timestamps to the constructor as Options so that their absence is
 * kept. Write emits the enums through the same converters and serializes the nested values with
 * the caller's options. It writes each timestamp only when it holds a value.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="AccountInterface" />
    /// </summary>
    public class AccountInterfaceJsonConverter : JsonConverter<AccountInterface>
    {
        /// <summary>
        /// Deserializes json to <see cref="AccountInterface" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AccountInterface Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; only property names one level deeper belong to this
            // object, so names inside nested capability objects or inside unknown values are
            // skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its property appears, which lets the checks
            // after the loop tell a missing property from a present one.
            Option<BankingInterface?> bankingInterface = default;
            Option<AccountStatus?> status = default;
            Option<List<AccountCapability>?> capabilities = default;
            Option<AccountInterfacePaymentCapabilities?> paymentCapabilities = default;
            Option<DateTime?> lastSuccessfulUpdate = default;
            Option<DateTime?> lastUpdateAttempt = default;

            while (utf8JsonReader.Read())
            {
                // Ends on the closing token at the starting depth; closing tokens of nested values
                // are deeper and are read past.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves to the value. For capabilities, paymentCapabilities and the
                    // timestamps, the serializer then reads the whole value and leaves the reader
                    // on its last token, so the loop carries on after it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "bankingInterface":
                            // A JSON null gives no string and leaves bankingInterface unset, so it
                            // is reported as missing. A string is mapped by the value converter,
                            // and if that yields null, the not-null check below rejects it. A
                            // non-string value such as a number makes GetString throw.
                            if (utf8JsonReader.GetString() is string bankingInterfaceRawValue)
                                bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        case "status":
                            // status follows the same null and mapping rules as bankingInterface.
                            if (utf8JsonReader.GetString() is string statusRawValue)
                                status = new Option<AccountStatus?>(AccountStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        case "capabilities":
                            // The list goes through the serializer with the caller's options, so
                            // each element is read by whatever converter those options or the
                            // element type supply.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                capabilities = new Option<List<AccountCapability>?>(JsonSerializer.Deserialize<List<AccountCapability>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paymentCapabilities":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paymentCapabilities = new Option<AccountInterfacePaymentCapabilities?>(JsonSerializer.Deserialize<AccountInterfacePaymentCapabilities>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastSuccessfulUpdate":
                            // Timestamps are read through the serializer options rather than a
                            // direct reader call, so a DateTime converter registered on the
                            // options takes part. A null or absent timestamp leaves its Option
                            // unset.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                lastSuccessfulUpdate = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastUpdateAttempt":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                lastUpdateAttempt = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only the first four properties are required; the two timestamps may be missing.
            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class AccountInterface.", nameof(bankingInterface));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class AccountInterface.", nameof(status));

            if (!capabilities.IsSet)
                throw new ArgumentException("Property is required for class AccountInterface.", nameof(capabilities));

            if (!paymentCapabilities.IsSet)
                throw new ArgumentException("Property is required for class AccountInterface.", nameof(paymentCapabilities));

            if (bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class AccountInterface.");

            if (status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class AccountInterface.");

            if (capabilities.Value == null)
                throw new ArgumentNullException(nameof(capabilities), "Property is not nullable for class AccountInterface.");

            if (paymentCapabilities.Value == null)
                throw new ArgumentNullException(nameof(paymentCapabilities), "Property is not nullable for class AccountInterface.");

            // The enums are unwrapped from their nullable form, while the timestamp Options are
            // passed through unchanged so that Write can later leave them out.
            return new AccountInterface(bankingInterface.Value!.Value!, status.Value!.Value!, capabilities.Value!, paymentCapabilities.Value!, lastSuccessfulUpdate, lastUpdateAttempt);
        }

        /// <summary>
        /// Serializes a <see cref="AccountInterface" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountInterface"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AccountInterface accountInterface, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Write supplies the braces, and WriteProperties writes only the members inside them.
            WriteProperties(writer, accountInterface, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AccountInterface" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountInterface"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AccountInterface accountInterface, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only Capabilities and PaymentCapabilities are null-checked before writing; the enums
            // go straight to their converters.
            if (accountInterface.Capabilities == null)
                throw new ArgumentNullException(nameof(accountInterface.Capabilities), "Property is required for class AccountInterface.");

            if (accountInterface.PaymentCapabilities == null)
                throw new ArgumentNullException(nameof(accountInterface.PaymentCapabilities), "Property is required for class AccountInterface.");

            // Each enum is written as the string that its value converter's ToJsonValue returns.
            writer.WriteString("bankingInterface", BankingInterfaceValueConverter.ToJsonValue(accountInterface.BankingInterface));

            writer.WriteString("status", AccountStatusValueConverter.ToJsonValue(accountInterface.Status));

            // The property name is written first and the serializer then writes the list after it,
            // using the caller's options.
            writer.WritePropertyName("capabilities");
            JsonSerializer.Serialize(writer, accountInterface.Capabilities, jsonSerializerOptions);

            writer.WritePropertyName("paymentCapabilities");
            JsonSerializer.Serialize(writer, accountInterface.PaymentCapabilities, jsonSerializerOptions);

            // A timestamp is written only when its Option is set and holds a value; otherwise the
            // key is left out instead of being written as null.
            if (accountInterface.LastSuccessfulUpdateOption.IsSet && accountInterface.LastSuccessfulUpdateOption.Value != null)
            {
                writer.WritePropertyName("lastSuccessfulUpdate");
                JsonSerializer.Serialize(writer, accountInterface.LastSuccessfulUpdateOption.Value!.Value, jsonSerializerOptions);
            }

            if (accountInterface.LastUpdateAttemptOption.IsSet && accountInterface.LastUpdateAttemptOption.Value != null)
            {
                writer.WritePropertyName("lastUpdateAttempt");
                JsonSerializer.Serialize(writer, accountInterface.LastUpdateAttemptOption.Value!.Value, jsonSerializerOptions);
            }
        }
    }
}
