/*
 * Reads and writes the JSON form of a payment submission request. Read scans the top-level
 * properties of one object into Options, requires paymentId and bankingInterface, and rejects any
 * property that is present but null. It then builds SubmitPaymentParams with the optional values
 * still wrapped, so their presence is kept. Write emits the two required members every time and
 * each optional member only when its Option is set, passing the credential list and the
 * authentication callback to JsonSerializer with the same options. Length rules on RedirectUrl
 * live in the model's Validate and are not applied by this converter.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

    /// <summary>
    /// A Json converter for type <see cref="SubmitPaymentParams" />
    /// </summary>
    public class SubmitPaymentParamsJsonConverter : JsonConverter<SubmitPaymentParams>
    {
        /// <summary>
        /// Returns a SubmitPaymentParams from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SubmitPaymentParams Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Direct properties are at currentDepth + 1, and the loop
            // ends on the closing token back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> paymentIdOption = default;
            Option<BankingInterface?> bankingInterfaceOption = default;
            Option<List<LoginCredential>?> loginCredentialsOption = default;
            Option<string?> redirectUrlOption = default;
            Option<MultiStepAuthenticationCallback?> multiStepAuthenticationOption = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Names nested deeper, for example inside an unknown property's object value, fail
                // this test and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token that each case reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "paymentId":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            paymentIdOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        // JSON null leaves the Option unset and fails the required check with
                        // ArgumentException. An unrecognized string leaves the Option set with
                        // null and fails the non-null check with ArgumentNullException, so the two
                        // cases give different exception types.
                        case "bankingInterface":
                            string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                            bankingInterfaceOption = bankingInterfaceRawValue == null ? default : new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        // The whole array is handed to JsonSerializer, which consumes it and
                        // leaves the reader on its closing bracket, so the outer loop resumes
                        // after it. Each element is converted by whatever LoginCredential handling
                        // the options supply.
                        case "loginCredentials":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            loginCredentialsOption = new Option<List<LoginCredential>?>(JsonSerializer.Deserialize<List<LoginCredential>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // There is no Null check here: a JSON null stores a set Option holding
                        // null, which the redirectUrl non-null check then rejects.
                        case "redirectUrl":
                            redirectUrlOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // As with loginCredentials, the nested object is read by JsonSerializer. A
                        // JSON null is skipped and leaves the field absent.
                        case "multiStepAuthentication":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            multiStepAuthenticationOption = new Option<MultiStepAuthenticationCallback?>(JsonSerializer.Deserialize<MultiStepAuthenticationCallback>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All missing-field checks come before the null checks. Both kinds throw
            // ArgumentException types, not JsonException.
            if (paymentIdOption.IsSet == false)
                throw new ArgumentException("Property is required for class SubmitPaymentParams.", "paymentId");

            if (bankingInterfaceOption.IsSet == false)
                throw new ArgumentException("Property is required for class SubmitPaymentParams.", "bankingInterface");

            if (paymentIdOption.IsSet && paymentIdOption.Value == null)
                throw new ArgumentNullException("paymentId", "Property is not nullable for class SubmitPaymentParams.");

            if (bankingInterfaceOption.IsSet && bankingInterfaceOption.Value == null)
                throw new ArgumentNullException("bankingInterface", "Property is not nullable for class SubmitPaymentParams.");

            // Optional fields may be absent but not present and null. An explicit JSON null for
            // redirectUrl is what reaches this state from the reader.
            if (loginCredentialsOption.IsSet && loginCredentialsOption.Value == null)
                throw new ArgumentNullException("loginCredentials", "Property is not nullable for class SubmitPaymentParams.");

            if (redirectUrlOption.IsSet && redirectUrlOption.Value == null)
                throw new ArgumentNullException("redirectUrl", "Property is not nullable for class SubmitPaymentParams.");

            if (multiStepAuthenticationOption.IsSet && multiStepAuthenticationOption.Value == null)
                throw new ArgumentNullException("multiStepAuthentication", "Property is not nullable for class SubmitPaymentParams.");

            // Required values are unwrapped from both Option and Nullable. The three optional
            // Options are passed as they are, so the model keeps which ones were present.
            return new SubmitPaymentParams(paymentIdOption.Value!.Value!, bankingInterfaceOption.Value!.Value!, loginCredentialsOption, redirectUrlOption, multiStepAuthenticationOption);
        }

        /// <summary>
        /// Serializes a SubmitPaymentParams
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="submitPaymentParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            SubmitPaymentParams submitPaymentParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, submitPaymentParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of SubmitPaymentParams
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="submitPaymentParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            SubmitPaymentParams submitPaymentParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any member is written, so a set-but-null optional throws
            // before output of this object's members begins.
            if (submitPaymentParams.LoginCredentialsOption.IsSet && submitPaymentParams.LoginCredentials == null)
                throw new ArgumentNullException(nameof(submitPaymentParams.LoginCredentials), "Property is required for class SubmitPaymentParams.");

            if (submitPaymentParams.RedirectUrlOption.IsSet && submitPaymentParams.RedirectUrl == null)
                throw new ArgumentNullException(nameof(submitPaymentParams.RedirectUrl), "Property is required for class SubmitPaymentParams.");

            if (submitPaymentParams.MultiStepAuthenticationOption.IsSet && submitPaymentParams.MultiStepAuthentication == null)
                throw new ArgumentNullException(nameof(submitPaymentParams.MultiStepAuthentication), "Property is required for class SubmitPaymentParams.");

            writer.WriteNumber("paymentId", submitPaymentParams.PaymentId);

            // A null from the converter is written as an explicit JSON null, so the required
            // member is never left out.
            var bankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(submitPaymentParams.BankingInterface);
            if (bankingInterfaceRawValue != null)
                writer.WriteString("bankingInterface", bankingInterfaceRawValue);
            else
                writer.WriteNull("bankingInterface");

            // Serialize writes only a value, so the property name has to be written first. The
            // list goes through the same options as the rest of the document.
            if (submitPaymentParams.LoginCredentialsOption.IsSet)
            {
                writer.WritePropertyName("loginCredentials");
                JsonSerializer.Serialize(writer, submitPaymentParams.LoginCredentials, jsonSerializerOptions);
            }
            // Written only when set. Given the check above, a set RedirectUrl is non-null here.
            if (submitPaymentParams.RedirectUrlOption.IsSet)
                writer.WriteString("redirectUrl", submitPaymentParams.RedirectUrl);

            // Same pattern as loginCredentials: the callback object is serialized with the
            // caller's options.
            if (submitPaymentParams.MultiStepAuthenticationOption.IsSet)
            {
                writer.WritePropertyName("multiStepAuthentication");
                JsonSerializer.Serialize(writer, submitPaymentParams.MultiStepAuthentication, jsonSerializerOptions);
            }
        }
    }
