/*
 * Converts PendingTransaction objects to and from JSON for System.Text.Json, mapping each
 * camelCase JSON property to one constructor argument or model property. Read walks the reader
 * token by token from the opening token and fills one Option per known property, ignoring unknown
 * and deeper-nested names. It then checks that id, accountId, importDate, valueDate and amount are
 * present and that no Option it set holds null, and only then calls the PendingTransaction
 * constructor. Write emits the object braces and delegates to WriteProperties, which first rejects
 * set-but-null string and nested Options, then writes the five required values unconditionally and
 * each optional value only when its Option is set. The three static format strings are shared by
 * every instance and are used only when writing dates; reading dates goes through JsonSerializer
 * with the caller's options.
 */
#nullable enable

using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model{
    /// <summary>
    /// A converter for reading and writing PendingTransaction instances from json
    /// </summary>
    public class PendingTransactionJsonConverter : JsonConverter<PendingTransaction>
    {
        /// <summary>
        /// The format to use when writing and reading timestamps.
        /// </summary>
        public static string ImportDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to use when writing and reading timestamps.
        /// </summary>
        public static string ValueDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to use when writing and reading timestamps.
        /// </summary>
        public static string BankBookingDateFormat { get; set; } = "yyyy'-'MM'-'dd";
        /// <summary>
        /// Read a PendingTransaction from JSON
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PendingTransaction Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Record current depth to avoid potential infinite loop with unexpected/malformed JSON.
            int initialDepth = utf8JsonReader.CurrentDepth;

            // The converter is invoked with the reader already on the value's first token.
            // Anything other than an object or array start, such as a bare string or number, is
            // rejected here with a JsonException before any state is built.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop knows which closing token, EndObject or EndArray, ends this
            // value. Combined with initialDepth, this lets the loop stop at the matching close and
            // not at the close of some nested value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each property gets an Option that stays in its default state until the matching case
            // stores a value. After the loop, IsSet tells absent properties apart from present
            // ones, and Value tells a stored null apart from a stored value; the required and
            // not-nullable checks below rely on both. A property that appears twice is simply
            // overwritten by its later occurrence.
            io.zaldatec.common.Client.Option<long?> id = default;
            io.zaldatec.common.Client.Option<long?> accountId = default;
            io.zaldatec.common.Client.Option<DateTime?> importDate = default;
            io.zaldatec.common.Client.Option<DateOnly?> valueDate = default;
            io.zaldatec.common.Client.Option<decimal?> amount = default;
            io.zaldatec.common.Client.Option<DateOnly?> bankBookingDate = default;
            // Currency Options are filled only from non-null strings (see the currency case), so a
            // JSON null for currency, originalCurrency or feeCurrency leaves them unset. The
            // constructor then receives an unset Option.
            io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?> currency = default;
            io.zaldatec.common.Client.Option<string?> purpose = default;
            io.zaldatec.common.Client.Option<string?> counterpartyName = default;
            io.zaldatec.common.Client.Option<string?> counterpartyIban = default;
            io.zaldatec.common.Client.Option<string?> counterpartyAccountNumber = default;
            io.zaldatec.common.Client.Option<string?> counterpartyBlz = default;
            io.zaldatec.common.Client.Option<string?> counterpartyBic = default;
            io.zaldatec.common.Client.Option<string?> counterpartyBankName = default;
            io.zaldatec.common.Client.Option<string?> counterpartyMandateReference = default;
            io.zaldatec.common.Client.Option<string?> counterpartyCustomerReference = default;
            io.zaldatec.common.Client.Option<string?> counterpartyCreditorId = default;
            io.zaldatec.common.Client.Option<string?> counterpartyDebtorId = default;
            io.zaldatec.common.Client.Option<string?> endToEndId = default;
            io.zaldatec.common.Client.Option<string?> type = default;
            io.zaldatec.common.Client.Option<string?> typeCodeZka = default;
            io.zaldatec.common.Client.Option<string?> typeCodeSwift = default;
            io.zaldatec.common.Client.Option<string?> sepaPurposeCode = default;
            io.zaldatec.common.Client.Option<string?> bankTransactionCode = default;
            io.zaldatec.common.Client.Option<string?> bankTransactionCodeDescription = default;
            io.zaldatec.common.Client.Option<string?> primanota = default;
            io.zaldatec.common.Client.Option<decimal?> compensationAmount = default;
            io.zaldatec.common.Client.Option<decimal?> originalAmount = default;
            io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?> originalCurrency = default;
            io.zaldatec.common.Client.Option<decimal?> feeAmount = default;
            io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?> feeCurrency = default;
            io.zaldatec.common.Client.Option<string?> differentDebtor = default;
            io.zaldatec.common.Client.Option<string?> differentCreditor = default;
            // Nested objects are materialised by JsonSerializer with the same options. Whatever
            // converter those options register for PaypalTransactionData or CertisTransactionData
            // therefore decides how these are read.
            io.zaldatec.common.Client.Option<PaypalTransactionData?> paypalData = default;
            io.zaldatec.common.Client.Option<CertisTransactionData?> certisData = default;

            // Each Read advances one token. Tokens of unknown values are walked by this same loop
            // and ignored because of the depth test on property names below.
            while (utf8JsonReader.Read())
            {
                // Ends the loop only on an EndObject at the starting depth. For example, reading
                // {"id":1,"x":{"a":2}} from depth 0: the inner object's EndObject is at depth 1
                // and is passed over, and the outer one at depth 0 stops the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && initialDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Same rule for an array start. Elements of such an array are at initialDepth + 1,
                // so any property names inside them are at initialDepth + 2 and never pass the
                // test below. An array input therefore sets nothing and ends in the
                // ArgumentException for id.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && initialDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the starting token belong to this
                // PendingTransaction. In the example above, "a" sits at depth 2 with initialDepth
                // 0, so it is not treated as a field; a property called "id" at that depth would
                // be skipped the same way.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && initialDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // GetString on a PropertyName token returns the unescaped name, so escaped
                    // spellings of a name still match. The switch compares ordinally and
                    // case-sensitively, whatever PropertyNameCaseInsensitive says in the options:
                    // "Id" or "ID" falls to the default case and leaves id unset.
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to the first token of its value, where every case below
                    // reads. For object values, JsonSerializer.Deserialize leaves the reader on
                    // the value's closing token, so the loop's next Read lands on the following
                    // property.
                    utf8JsonReader.Read();

                    // The default case does not skip the value. For a scalar, the next Read simply
                    // moves on; for an object or array, the loop walks its tokens and ignores them
                    // because of the depth test.
                    switch (propertyName)
                    {
                        // A JSON null leaves id unset rather than storing null, so {"id": null}
                        // fails the required check with ArgumentException, not the not-nullable
                        // check. GetInt64 throws for a non-number token or for a number a long
                        // cannot hold, such as 1.5.
                        case "id":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "accountId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountId = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "importDate":
                            // Unlike the write side, this does not use ImportDateFormat. Parsing
                            // follows JsonSerializer's DateTime handling under the supplied
                            // options, including any DateTime converter registered there.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                importDate = new io.zaldatec.common.Client.Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "valueDate":
                            // valueDate and bankBookingDate are likewise parsed by
                            // JsonSerializer's DateOnly handling, not by ValueDateFormat or
                            // BankBookingDateFormat.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                valueDate = new io.zaldatec.common.Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // GetDecimal parses the number token's text straight into a decimal, so
                        // 12.34 arrives with its two decimal places. A quoted "12.34" throws
                        // because the token is a string, not a number.
                        case "amount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                amount = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "bankBookingDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankBookingDate = new io.zaldatec.common.Client.Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // GetString returns null for a JSON null token, so the pattern match skips
                        // the assignment and currency stays unset. Any non-null string is passed
                        // to CurrencyValueConverter.FromStringOrDefault, and its result is stored
                        // as a set value; if that result were null, the not-nullable check after
                        // the loop would throw for currency.
                        case "currency":
                            if (utf8JsonReader.GetString() is string currencyRawValue)
                                currency = new io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(currencyRawValue));
                            break;
                        // The ! only silences the nullable warning. It does not stop GetString
                        // from returning null for a JSON null token, and the not-nullable checks
                        // after the loop deal with that case. A number, boolean or object token
                        // here makes GetString throw InvalidOperationException, so string members
                        // must be sent quoted.
                        case "purpose":
                            purpose = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyName":
                            counterpartyName = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyIban":
                            counterpartyIban = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyAccountNumber":
                            counterpartyAccountNumber = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyBlz":
                            counterpartyBlz = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyBic":
                            counterpartyBic = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyBankName":
                            counterpartyBankName = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyMandateReference":
                            counterpartyMandateReference = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyCustomerReference":
                            counterpartyCustomerReference = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyCreditorId":
                            counterpartyCreditorId = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyDebtorId":
                            counterpartyDebtorId = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "endToEndId":
                            endToEndId = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "type":
                            type = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "typeCodeZka":
                            typeCodeZka = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "typeCodeSwift":
                            typeCodeSwift = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "sepaPurposeCode":
                            sepaPurposeCode = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "bankTransactionCode":
                            bankTransactionCode = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "bankTransactionCodeDescription":
                            bankTransactionCodeDescription = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "primanota":
                            primanota = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // compensationAmount, originalAmount and feeAmount follow the amount
                        // pattern but are optional: a JSON null and an absent property both leave
                        // them unset without error.
                        case "compensationAmount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                compensationAmount = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "originalAmount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                originalAmount = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        // Same null handling as currency: a JSON null for originalCurrency leaves
                        // it unset instead of failing.
                        case "originalCurrency":
                            if (utf8JsonReader.GetString() is string originalCurrencyRawValue)
                                originalCurrency = new io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(originalCurrencyRawValue));
                            break;
                        case "feeAmount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                feeAmount = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "feeCurrency":
                            if (utf8JsonReader.GetString() is string feeCurrencyRawValue)
                                feeCurrency = new io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(feeCurrencyRawValue));
                            break;
                        case "differentDebtor":
                            differentDebtor = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "differentCreditor":
                            differentCreditor = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // For a null token the Option stays unset. For an object, the whole
                        // subtree is consumed by JsonSerializer, so its inner property names never
                        // reach the loop above.
                        case "paypalData":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paypalData = new io.zaldatec.common.Client.Option<PaypalTransactionData?>(JsonSerializer.Deserialize<PaypalTransactionData?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "certisData":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                certisData = new io.zaldatec.common.Client.Option<CertisTransactionData?>(JsonSerializer.Deserialize<CertisTransactionData?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are tolerated: extra fields in the payload pass
                        // without error, but their values are not kept.
                        default:
                            break;
                    }
                }
            }

            // Required-property checks run only after the whole object has been read, so property
            // order in the JSON does not matter. Because the numeric and date cases never store
            // null, these checks fire both for properties that are absent and for any of these
            // five sent as JSON null. The check order fixes which name is reported when several
            // are missing: id first, then accountId, importDate, valueDate and amount.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class PendingTransaction.", nameof(id));

            if (!accountId.IsSet)
                throw new ArgumentException("Property is required for class PendingTransaction.", nameof(accountId));

            if (!importDate.IsSet)
                throw new ArgumentException("Property is required for class PendingTransaction.", nameof(importDate));

            if (!valueDate.IsSet)
                throw new ArgumentException("Property is required for class PendingTransaction.", nameof(valueDate));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class PendingTransaction.", nameof(amount));

            // These run only after all five required checks have passed. So a payload that both
            // omits id and sends a null purpose reports the missing id with ArgumentException,
            // rather than the null with ArgumentNullException.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class PendingTransaction.");

            if (accountId.IsSet && accountId.Value == null)
                throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class PendingTransaction.");

            if (importDate.IsSet && importDate.Value == null)
                throw new ArgumentNullException(nameof(importDate), "Property is not nullable for class PendingTransaction.");

            if (valueDate.IsSet && valueDate.Value == null)
                throw new ArgumentNullException(nameof(valueDate), "Property is not nullable for class PendingTransaction.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class PendingTransaction.");

            // From here on the Options are optional. An unset Option passes, and only a set Option
            // holding null throws.
            if (bankBookingDate.IsSet && bankBookingDate.Value == null)
                throw new ArgumentNullException(nameof(bankBookingDate), "Property is not nullable for class PendingTransaction.");

            if (currency.IsSet && currency.Value == null)
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class PendingTransaction.");

            // The string cases store GetString() unconditionally, so an explicit JSON null for any
            // string property ends in an ArgumentNullException here, while leaving the property
            // out is accepted. For example, {"counterpartyIban": null} throws, but a payload
            // without counterpartyIban does not.
            if (purpose.IsSet && purpose.Value == null)
                throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class PendingTransaction.");

            if (counterpartyName.IsSet && counterpartyName.Value == null)
                throw new ArgumentNullException(nameof(counterpartyName), "Property is not nullable for class PendingTransaction.");

            if (counterpartyIban.IsSet && counterpartyIban.Value == null)
                throw new ArgumentNullException(nameof(counterpartyIban), "Property is not nullable for class PendingTransaction.");

            if (counterpartyAccountNumber.IsSet && counterpartyAccountNumber.Value == null)
                throw new ArgumentNullException(nameof(counterpartyAccountNumber), "Property is not nullable for class PendingTransaction.");

            if (counterpartyBlz.IsSet && counterpartyBlz.Value == null)
                throw new ArgumentNullException(nameof(counterpartyBlz), "Property is not nullable for class PendingTransaction.");

            if (counterpartyBic.IsSet && counterpartyBic.Value == null)
                throw new ArgumentNullException(nameof(counterpartyBic), "Property is not nullable for class PendingTransaction.");

            if (counterpartyBankName.IsSet && counterpartyBankName.Value == null)
                throw new ArgumentNullException(nameof(counterpartyBankName), "Property is not nullable for class PendingTransaction.");

            if (counterpartyMandateReference.IsSet && counterpartyMandateReference.Value == null)
                throw new ArgumentNullException(nameof(counterpartyMandateReference), "Property is not nullable for class PendingTransaction.");

            if (counterpartyCustomerReference.IsSet && counterpartyCustomerReference.Value == null)
                throw new ArgumentNullException(nameof(counterpartyCustomerReference), "Property is not nullable for class PendingTransaction.");

            if (counterpartyCreditorId.IsSet && counterpartyCreditorId.Value == null)
                throw new ArgumentNullException(nameof(counterpartyCreditorId), "Property is not nullable for class PendingTransaction.");

            if (counterpartyDebtorId.IsSet && counterpartyDebtorId.Value == null)
                throw new ArgumentNullException(nameof(counterpartyDebtorId), "Property is not nullable for class PendingTransaction.");

            if (endToEndId.IsSet && endToEndId.Value == null)
                throw new ArgumentNullException(nameof(endToEndId), "Property is not nullable for class PendingTransaction.");

            if (type.IsSet && type.Value == null)
                throw new ArgumentNullException(nameof(type), "Property is not nullable for class PendingTransaction.");

            if (typeCodeZka.IsSet && typeCodeZka.Value == null)
                throw new ArgumentNullException(nameof(typeCodeZka), "Property is not nullable for class PendingTransaction.");

            if (typeCodeSwift.IsSet && typeCodeSwift.Value == null)
                throw new ArgumentNullException(nameof(typeCodeSwift), "Property is not nullable for class PendingTransaction.");

            if (sepaPurposeCode.IsSet && sepaPurposeCode.Value == null)
                throw new ArgumentNullException(nameof(sepaPurposeCode), "Property is not nullable for class PendingTransaction.");

            if (bankTransactionCode.IsSet && bankTransactionCode.Value == null)
                throw new ArgumentNullException(nameof(bankTransactionCode), "Property is not nullable for class PendingTransaction.");

            if (bankTransactionCodeDescription.IsSet && bankTransactionCodeDescription.Value == null)
                throw new ArgumentNullException(nameof(bankTransactionCodeDescription), "Property is not nullable for class PendingTransaction.");

            if (primanota.IsSet && primanota.Value == null)
                throw new ArgumentNullException(nameof(primanota), "Property is not nullable for class PendingTransaction.");

            if (compensationAmount.IsSet && compensationAmount.Value == null)
                throw new ArgumentNullException(nameof(compensationAmount), "Property is not nullable for class PendingTransaction.");

            if (originalAmount.IsSet && originalAmount.Value == null)
                throw new ArgumentNullException(nameof(originalAmount), "Property is not nullable for class PendingTransaction.");

            if (originalCurrency.IsSet && originalCurrency.Value == null)
                throw new ArgumentNullException(nameof(originalCurrency), "Property is not nullable for class PendingTransaction.");

            if (feeAmount.IsSet && feeAmount.Value == null)
                throw new ArgumentNullException(nameof(feeAmount), "Property is not nullable for class PendingTransaction.");

            if (feeCurrency.IsSet && feeCurrency.Value == null)
                throw new ArgumentNullException(nameof(feeCurrency), "Property is not nullable for class PendingTransaction.");

            if (differentDebtor.IsSet && differentDebtor.Value == null)
                throw new ArgumentNullException(nameof(differentDebtor), "Property is not nullable for class PendingTransaction.");

            if (differentCreditor.IsSet && differentCreditor.Value == null)
                throw new ArgumentNullException(nameof(differentCreditor), "Property is not nullable for class PendingTransaction.");

            // The nested-object Options are set only from non-null tokens, so this check can throw
            // only if the deserializer itself produced null for a present value.
            if (paypalData.IsSet && paypalData.Value == null)
                throw new ArgumentNullException(nameof(paypalData), "Property is not nullable for class PendingTransaction.");

            if (certisData.IsSet && certisData.Value == null)
                throw new ArgumentNullException(nameof(certisData), "Property is not nullable for class PendingTransaction.");

            // The five required values are unwrapped twice: .Value on the Option gives a nullable,
            // and .Value on that gives the plain value, which the checks above guarantee exists.
            // Each optional field is passed as its whole Option rather than its value, keeping
            // absent and present distinct, and WriteProperties relies on that same distinction
            // through the model's Option properties. Arguments are positional, so adding or
            // reordering a field means keeping this call in step with the constructor's parameter
            // order.
            return new PendingTransaction(id.Value!.Value!, accountId.Value!.Value!, importDate.Value!.Value!, valueDate.Value!.Value!, amount.Value!.Value!, bankBookingDate, currency, purpose, counterpartyName, counterpartyIban, counterpartyAccountNumber, counterpartyBlz, counterpartyBic, counterpartyBankName, counterpartyMandateReference, counterpartyCustomerReference, counterpartyCreditorId, counterpartyDebtorId, endToEndId, type, typeCodeZka, typeCodeSwift, sepaPurposeCode, bankTransactionCode, bankTransactionCodeDescription, primanota, compensationAmount, originalAmount, originalCurrency, feeAmount, feeCurrency, differentDebtor, differentCreditor, paypalData, certisData);
        }

        /// <summary>
        /// Writes a PendingTransaction as JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pendingTransaction"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PendingTransaction pendingTransaction, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the braces and WriteProperties only the members. A caller using
            // WriteProperties directly must already have opened an object on the writer.
            writer.WriteStartObject();

            // The same options are forwarded so nested PaypalData and CertisData are serialised
            // with the caller's converters and naming settings.
            WriteProperties(writer, pendingTransaction, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the elements as properties from a PendingTransaction.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pendingTransaction"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PendingTransaction pendingTransaction, JsonSerializerOptions jsonSerializerOptions)
        {
            // All set-but-null checks run before any member is written, so a failure throws before
            // the writer receives a property; when called from Write, only the object start has
            // been emitted by then. The condition is an Option that is set while its value is
            // null. An unset Option passes, and its property is then left out.
            if (pendingTransaction.PurposeOption.IsSet && pendingTransaction.Purpose == null)
                throw new ArgumentNullException(nameof(pendingTransaction.Purpose), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyNameOption.IsSet && pendingTransaction.CounterpartyName == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyName), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyIbanOption.IsSet && pendingTransaction.CounterpartyIban == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyIban), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyAccountNumberOption.IsSet && pendingTransaction.CounterpartyAccountNumber == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyAccountNumber), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyBlzOption.IsSet && pendingTransaction.CounterpartyBlz == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyBlz), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyBicOption.IsSet && pendingTransaction.CounterpartyBic == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyBic), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyBankNameOption.IsSet && pendingTransaction.CounterpartyBankName == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyBankName), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyMandateReferenceOption.IsSet && pendingTransaction.CounterpartyMandateReference == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyMandateReference), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyCustomerReferenceOption.IsSet && pendingTransaction.CounterpartyCustomerReference == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyCustomerReference), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyCreditorIdOption.IsSet && pendingTransaction.CounterpartyCreditorId == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyCreditorId), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CounterpartyDebtorIdOption.IsSet && pendingTransaction.CounterpartyDebtorId == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CounterpartyDebtorId), "Property is required for class PendingTransaction.");

            if (pendingTransaction.EndToEndIdOption.IsSet && pendingTransaction.EndToEndId == null)
                throw new ArgumentNullException(nameof(pendingTransaction.EndToEndId), "Property is required for class PendingTransaction.");

            if (pendingTransaction.TypeOption.IsSet && pendingTransaction.Type == null)
                throw new ArgumentNullException(nameof(pendingTransaction.Type), "Property is required for class PendingTransaction.");

            if (pendingTransaction.TypeCodeZkaOption.IsSet && pendingTransaction.TypeCodeZka == null)
                throw new ArgumentNullException(nameof(pendingTransaction.TypeCodeZka), "Property is required for class PendingTransaction.");

            if (pendingTransaction.TypeCodeSwiftOption.IsSet && pendingTransaction.TypeCodeSwift == null)
                throw new ArgumentNullException(nameof(pendingTransaction.TypeCodeSwift), "Property is required for class PendingTransaction.");

            if (pendingTransaction.SepaPurposeCodeOption.IsSet && pendingTransaction.SepaPurposeCode == null)
                throw new ArgumentNullException(nameof(pendingTransaction.SepaPurposeCode), "Property is required for class PendingTransaction.");

            if (pendingTransaction.BankTransactionCodeOption.IsSet && pendingTransaction.BankTransactionCode == null)
                throw new ArgumentNullException(nameof(pendingTransaction.BankTransactionCode), "Property is required for class PendingTransaction.");

            if (pendingTransaction.BankTransactionCodeDescriptionOption.IsSet && pendingTransaction.BankTransactionCodeDescription == null)
                throw new ArgumentNullException(nameof(pendingTransaction.BankTransactionCodeDescription), "Property is required for class PendingTransaction.");

            if (pendingTransaction.PrimanotaOption.IsSet && pendingTransaction.Primanota == null)
                throw new ArgumentNullException(nameof(pendingTransaction.Primanota), "Property is required for class PendingTransaction.");

            if (pendingTransaction.DifferentDebtorOption.IsSet && pendingTransaction.DifferentDebtor == null)
                throw new ArgumentNullException(nameof(pendingTransaction.DifferentDebtor), "Property is required for class PendingTransaction.");

            if (pendingTransaction.DifferentCreditorOption.IsSet && pendingTransaction.DifferentCreditor == null)
                throw new ArgumentNullException(nameof(pendingTransaction.DifferentCreditor), "Property is required for class PendingTransaction.");

            if (pendingTransaction.PaypalDataOption.IsSet && pendingTransaction.PaypalData == null)
                throw new ArgumentNullException(nameof(pendingTransaction.PaypalData), "Property is required for class PendingTransaction.");

            if (pendingTransaction.CertisDataOption.IsSet && pendingTransaction.CertisData == null)
                throw new ArgumentNullException(nameof(pendingTransaction.CertisData), "Property is required for class PendingTransaction.");

                // The five required members are written without any IsSet test, under the same
                // names Read demands, so Read's required checks can be met on the way back. Id and
                // AccountId go out as JSON numbers, matching GetInt64 on the read side.
                writer.WriteNumber("id", pendingTransaction.Id!);
                writer.WriteNumber("accountId", pendingTransaction.AccountId!);
                // ImportDateFormat gives seven fractional-second digits and a K suffix. K prints Z
                // for a UTC DateTime, a numeric offset such as +02:00 for a local one, and nothing
                // for an unspecified kind. The format is a static property, so changing it affects
                // every converter instance and every later write.
                writer.WriteString("importDate", pendingTransaction.ImportDate!.ToString(ImportDateFormat));
                // ValueDateFormat renders year, month and day with literal hyphens, so this member
                // carries no time part.
                writer.WriteString("valueDate", pendingTransaction.ValueDate!.ToString(ValueDateFormat));
                // Amount is written as a JSON number, matching GetDecimal on the read side.
                writer.WriteNumber("amount", pendingTransaction.Amount!);

            // Optional members are written only when their Option is set, so an unset one is
            // omitted rather than written as null. The double .Value unwraps the Option and then
            // the DateOnly?; a set Option holding null would make the inner .Value throw
            // InvalidOperationException, because no set-but-null check above covers dates.
            if (pendingTransaction.BankBookingDateOption.IsSet)
                writer.WriteString("bankBookingDate", pendingTransaction.BankBookingDateOption.Value!.Value!.ToString(BankBookingDateFormat));

            // Currency is turned into its JSON text by CurrencyValueConverter.ToJsonValue. It is
            // not in the null checks above, so a set Option with no value fails at .Value with
            // InvalidOperationException, not ArgumentNullException.
            if (pendingTransaction.CurrencyOption.IsSet)
            {
                var currencyRawValue = io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(pendingTransaction.Currency!.Value);
                writer.WriteString("currency", currencyRawValue);
            }

            // String members are written with WriteString. The checks at the top ensure that a set
            // Option here carries a non-null string.
            if (pendingTransaction.PurposeOption.IsSet)
                    writer.WriteString("purpose", pendingTransaction.Purpose);

            if (pendingTransaction.CounterpartyNameOption.IsSet)
                    writer.WriteString("counterpartyName", pendingTransaction.CounterpartyName);

            if (pendingTransaction.CounterpartyIbanOption.IsSet)
                    writer.WriteString("counterpartyIban", pendingTransaction.CounterpartyIban);

            if (pendingTransaction.CounterpartyAccountNumberOption.IsSet)
                    writer.WriteString("counterpartyAccountNumber", pendingTransaction.CounterpartyAccountNumber);

            if (pendingTransaction.CounterpartyBlzOption.IsSet)
                    writer.WriteString("counterpartyBlz", pendingTransaction.CounterpartyBlz);

            if (pendingTransaction.CounterpartyBicOption.IsSet)
                    writer.WriteString("counterpartyBic", pendingTransaction.CounterpartyBic);

            if (pendingTransaction.CounterpartyBankNameOption.IsSet)
                    writer.WriteString("counterpartyBankName", pendingTransaction.CounterpartyBankName);

            if (pendingTransaction.CounterpartyMandateReferenceOption.IsSet)
                    writer.WriteString("counterpartyMandateReference", pendingTransaction.CounterpartyMandateReference);

            if (pendingTransaction.CounterpartyCustomerReferenceOption.IsSet)
                    writer.WriteString("counterpartyCustomerReference", pendingTransaction.CounterpartyCustomerReference);

            if (pendingTransaction.CounterpartyCreditorIdOption.IsSet)
                    writer.WriteString("counterpartyCreditorId", pendingTransaction.CounterpartyCreditorId);

            if (pendingTransaction.CounterpartyDebtorIdOption.IsSet)
                    writer.WriteString("counterpartyDebtorId", pendingTransaction.CounterpartyDebtorId);

            if (pendingTransaction.EndToEndIdOption.IsSet)
                    writer.WriteString("endToEndId", pendingTransaction.EndToEndId);

            if (pendingTransaction.TypeOption.IsSet)
                    writer.WriteString("type", pendingTransaction.Type);

            if (pendingTransaction.TypeCodeZkaOption.IsSet)
                    writer.WriteString("typeCodeZka", pendingTransaction.TypeCodeZka);

            if (pendingTransaction.TypeCodeSwiftOption.IsSet)
                    writer.WriteString("typeCodeSwift", pendingTransaction.TypeCodeSwift);

            if (pendingTransaction.SepaPurposeCodeOption.IsSet)
                    writer.WriteString("sepaPurposeCode", pendingTransaction.SepaPurposeCode);

            if (pendingTransaction.BankTransactionCodeOption.IsSet)
                    writer.WriteString("bankTransactionCode", pendingTransaction.BankTransactionCode);

            if (pendingTransaction.BankTransactionCodeDescriptionOption.IsSet)
                    writer.WriteString("bankTransactionCodeDescription", pendingTransaction.BankTransactionCodeDescription);

            if (pendingTransaction.PrimanotaOption.IsSet)
                    writer.WriteString("primanota", pendingTransaction.Primanota);

            // Optional amounts use the same double unwrap as bankBookingDate and are written as
            // JSON numbers, matching the GetDecimal reads. They are not in the null checks above
            // either.
            if (pendingTransaction.CompensationAmountOption.IsSet)
                    writer.WriteNumber("compensationAmount", pendingTransaction.CompensationAmountOption.Value!.Value!);

            if (pendingTransaction.OriginalAmountOption.IsSet)
                    writer.WriteNumber("originalAmount", pendingTransaction.OriginalAmountOption.Value!.Value!);

            // originalCurrency and feeCurrency go through ToJsonValue in the same way as currency.
            if (pendingTransaction.OriginalCurrencyOption.IsSet)
            {
                var originalCurrencyRawValue = io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(pendingTransaction.OriginalCurrency!.Value);
                writer.WriteString("originalCurrency", originalCurrencyRawValue);
            }

            if (pendingTransaction.FeeAmountOption.IsSet)
                    writer.WriteNumber("feeAmount", pendingTransaction.FeeAmountOption.Value!.Value!);

            if (pendingTransaction.FeeCurrencyOption.IsSet)
            {
                var feeCurrencyRawValue = io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(pendingTransaction.FeeCurrency!.Value);
                writer.WriteString("feeCurrency", feeCurrencyRawValue);
            }

            if (pendingTransaction.DifferentDebtorOption.IsSet)
                    writer.WriteString("differentDebtor", pendingTransaction.DifferentDebtor);

            if (pendingTransaction.DifferentCreditorOption.IsSet)
                    writer.WriteString("differentCreditor", pendingTransaction.DifferentCreditor);

            // Nested objects get an explicit property name followed by a JsonSerializer call. That
            // call writes the value in place under the name, using the caller's options.
            if (pendingTransaction.PaypalDataOption.IsSet)
            {
                writer.WritePropertyName("paypalData");
                JsonSerializer.Serialize(writer, pendingTransaction.PaypalData, jsonSerializerOptions);
            }

            // certisData is written last, after paypalData, in the same order as the constructor
            // arguments. JSON property order carries no meaning for Read, which accepts the
            // members in any order.
            if (pendingTransaction.CertisDataOption.IsSet)
            {
                writer.WritePropertyName("certisData");
                JsonSerializer.Serialize(writer, pendingTransaction.CertisData, jsonSerializerOptions);
            }
        }
    }
}
