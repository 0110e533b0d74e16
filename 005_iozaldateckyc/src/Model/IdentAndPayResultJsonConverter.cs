/*
 * Turns the JSON form of an IdentAndPayResult into the object and back, using System.Text.Json.
 * Read walks the tokens of one object and stores each known top-level property in an Option local,
 * so it records whether the property appeared at all. It then applies the required and
 * non-nullable rules and builds the result. The nested result object is passed to JsonSerializer
 * with the same options, so whichever converter those options hold for IdentAndPayResultModel
 * handles it. Write opens an object and hands off to WriteProperties, which always emits state and
 * emits every other property only when its Option is set, so a missing property stays missing
 * after a round trip.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// Converts JSON to and from the API response type <see cref="IdentAndPayResult" />
    /// </summary>
    public class IdentAndPayResultJsonConverter : JsonConverter<IdentAndPayResult>
    {
        /// <summary>
        /// Deserializes json to <see cref="IdentAndPayResult" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="IdentAndPayResult" /></returns>
        /// <exception cref="JsonException"></exception>
        public override IdentAndPayResult Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The end token at this same depth closes this value, and
            // property names one level deeper are this object's own properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start raises JsonException. An array start
            // is accepted and scanned the same way until its matching EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts unset (default). A set local records that the property appeared,
            // even with a null value, which lets the checks after the loop tell a missing property
            // from a null one.
            Option<StateEnum?> optionState = default;
            Option<Guid?> optionPaymentWebFormId = default;
            Option<string> optionPaymentWebFormUrl = default;
            Option<IdentAndPayResultModel?> optionResult = default;
            Option<string> optionErrorMessage = default;
            Option<ErrorCodeEnum?> optionErrorCode = default;

            while (utf8JsonReader.Read())
            {
                // Only the EndObject at the starting depth stops the loop; closing tokens of
                // nested objects are deeper and are read past.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are handled. In
                // {"other":{"state":"x"}} the inner state sits two levels down and is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value token, which the cases below read.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "state":
                            string? stateRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves state unset, and continue resumes the while loop,
                            // so the body later fails as missing state rather than as null state.
                            if (stateRawValue == null)
                                continue;

                            optionState = new Option<StateEnum?>(StateEnumValueConverter.FromStringOrDefault(stateRawValue));
                            break;
                        case "paymentWebFormId":
                            // An explicit null is stored as set-with-null so the check after the
                            // loop rejects it; only leaving the property out keeps it unset.
                            optionPaymentWebFormId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "paymentWebFormUrl":
                            optionPaymentWebFormUrl = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "result":
                            // Consumes the whole nested object through the serializer and leaves
                            // the reader on its closing token, which is deeper than currentDepth
                            // and so does not end the loop. A JSON null here becomes a set Option
                            // holding null and is rejected below.
                            optionResult = new Option<IdentAndPayResultModel?>(JsonSerializer.Deserialize<IdentAndPayResultModel>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "errorMessage":
                            optionErrorMessage = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "errorCode":
                            string? errorCodeRawValue = utf8JsonReader.GetString();
                            // Unlike state, a null errorCode is skipped and simply stays unset,
                            // since it is optional.
                            if (errorCodeRawValue != null)
                                optionErrorCode = new Option<ErrorCodeEnum?>(ErrorCodeEnumValueConverter.FromStringOrDefault(errorCodeRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // state is the only property whose absence is an error.
            if (!optionState.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResult.", "state");

            if (optionState.IsSet && optionState.Value is null)
                throw new ArgumentNullException("state", "Property is not nullable for class IdentAndPayResult.");

            if (optionPaymentWebFormId.IsSet && optionPaymentWebFormId.Value is null)
                throw new ArgumentNullException("paymentWebFormId", "Property is not nullable for class IdentAndPayResult.");

            if (optionPaymentWebFormUrl.IsSet && optionPaymentWebFormUrl.Value is null)
                throw new ArgumentNullException("paymentWebFormUrl", "Property is not nullable for class IdentAndPayResult.");

            if (optionResult.IsSet && optionResult.Value is null)
                throw new ArgumentNullException("result", "Property is not nullable for class IdentAndPayResult.");

            if (optionErrorMessage.IsSet && optionErrorMessage.Value is null)
                throw new ArgumentNullException("errorMessage", "Property is not nullable for class IdentAndPayResult.");

            // errorCode is set only from a non-null string, so this check can fire only when the
            // converter call yields null.
            if (optionErrorCode.IsSet && optionErrorCode.Value is null)
                throw new ArgumentNullException("errorCode", "Property is not nullable for class IdentAndPayResult.");

            // The optional Options are passed on unchanged, so the object keeps track of which
            // optional properties were present.
            return new IdentAndPayResult(optionState.Value!.Value!, optionPaymentWebFormId, optionPaymentWebFormUrl, optionResult, optionErrorMessage, optionErrorCode);
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            IdentAndPayResult identAndPayResult,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes no braces of its own, so a caller can also use it to add
            // these properties to an object it has already opened.
            WriteProperties(writer, identAndPayResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            IdentAndPayResult identAndPayResult,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks all run before the first property is written, so a failed check leaves
            // nothing written by this method.
            if (identAndPayResult.PaymentWebFormUrlOption.IsSet && identAndPayResult.PaymentWebFormUrl == null)
                throw new ArgumentNullException(nameof(identAndPayResult.PaymentWebFormUrl), "Property is required for class IdentAndPayResult.");

            if (identAndPayResult.ResultOption.IsSet && identAndPayResult.Result == null)
                throw new ArgumentNullException(nameof(identAndPayResult.Result), "Property is required for class IdentAndPayResult.");

            if (identAndPayResult.ErrorMessageOption.IsSet && identAndPayResult.ErrorMessage == null)
                throw new ArgumentNullException(nameof(identAndPayResult.ErrorMessage), "Property is required for class IdentAndPayResult.");

            // state is written on every call, converted to its JSON string form.
            var stateRawValue = StateEnumValueConverter.ToJsonValue(identAndPayResult.State);
            writer.WriteString("state", stateRawValue);

            // Each optional property is written only when its Option is set; properties that were
            // never set are left out rather than written as null.
            if (identAndPayResult.PaymentWebFormIdOption.IsSet)
                writer.WriteString("paymentWebFormId", identAndPayResult.PaymentWebFormIdOption.Value!.Value);

            if (identAndPayResult.PaymentWebFormUrlOption.IsSet)
                writer.WriteString("paymentWebFormUrl", identAndPayResult.PaymentWebFormUrl!);

            if (identAndPayResult.ResultOption.IsSet)
            {
                writer.WritePropertyName("result");
                // The nested model goes back through the serializer with the same options,
                // mirroring how Read obtained it.
                JsonSerializer.Serialize(writer, identAndPayResult.Result, jsonSerializerOptions);
            }

            if (identAndPayResult.ErrorMessageOption.IsSet)
                writer.WriteString("errorMessage", identAndPayResult.ErrorMessage!);

            if (identAndPayResult.ErrorCodeOption.IsSet)
            {
                var errorCodeRawValue = ErrorCodeEnumValueConverter.ToJsonValue(identAndPayResult.ErrorCode!.Value);
                writer.WriteString("errorCode", errorCodeRawValue);
            }
        }
    }
}
