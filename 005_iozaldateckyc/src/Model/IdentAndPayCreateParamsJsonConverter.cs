/*
 * Converts IdentAndPayCreateParams to and from JSON by hand with System.Text.Json. Read walks the
 * tokens of one object and stores the six known properties in Option holders. It rejects missing
 * or null required values and explicit nulls for optional ones, then builds the object through its
 * constructor. Write opens an object and delegates to WriteProperties. WriteProperties repeats the
 * null checks, writes the three required properties, and writes each optional one only when its
 * Option is set, so an absent optional field stays absent on a round trip.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model {
     
    /// <summary>
    /// A Json converter for type <see cref="IdentAndPayCreateParams" />
    /// </summary>
    public class IdentAndPayCreateParamsJsonConverter : JsonConverter<IdentAndPayCreateParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="IdentAndPayCreateParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IdentAndPayCreateParams Read(
            ref Utf8JsonReader utf8JsonReader, 
            Type typeToConvert, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop below stops at the closing token of this same
            // depth and treats only names one level deeper as this object's own properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on the opening token; anything else, such as a bare string,
            // fails with JsonException. An array start is also accepted and read up to its
            // matching end.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder is assigned only in the switch below. One whose property never appears
            // keeps its default, and the checks after the loop and the constructor rely on that to
            // tell absent from present.
            Option<string> iban = default;
            Option<string> customerReference = default;
            Option<PaymentCounterpart> paymentCounterpart = default;
            Option<string> customerUserId = default;
            Option<string> webFormProfile = default;
            Option<string> callbackUrl = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside a nested value, such as an unknown property's object, sit at a
                // greater depth and are skipped here, so they cannot overwrite top-level values.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token; every case below reads from there.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "iban":
                            // GetString yields null for a JSON null, which is stored as
                            // set-but-null and rejected after the loop. A number or boolean value
                            // makes GetString throw InvalidOperationException. A repeated name
                            // overwrites the earlier value.
                            iban = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "customerReference":
                            customerReference = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "paymentCounterpart":
                            // The serializer reads the whole nested value with the same options
                            // and leaves the reader on its last token, so the loop resumes after
                            // it.
                            paymentCounterpart = new Option<PaymentCounterpart>(JsonSerializer.Deserialize<PaymentCounterpart>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "customerUserId":
                            customerUserId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "webFormProfile":
                            webFormProfile = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "callbackUrl":
                            callbackUrl = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored. If their value is an object or array, later
                        // loop passes consume its tokens.
                        default:
                            break;
                    }
                }
            }

            // Absent required properties raise ArgumentException rather than JsonException. For
            // example, {"iban":"x","customerReference":"y"} fails here, naming paymentCounterpart.
            if (!iban.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayCreateParams.", nameof(iban));

            if (!customerReference.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayCreateParams.", nameof(customerReference));

            if (!paymentCounterpart.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayCreateParams.", nameof(paymentCounterpart));

            // A required property that is present but null raises ArgumentNullException instead.
            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class IdentAndPayCreateParams.");

            if (customerReference.IsSet && customerReference.Value == null)
                throw new ArgumentNullException(nameof(customerReference), "Property is not nullable for class IdentAndPayCreateParams.");

            if (paymentCounterpart.IsSet && paymentCounterpart.Value == null)
                throw new ArgumentNullException(nameof(paymentCounterpart), "Property is not nullable for class IdentAndPayCreateParams.");

            // Optional properties may be absent, but an explicit JSON null for one is refused as
            // well.
            if (customerUserId.IsSet && customerUserId.Value == null)
                throw new ArgumentNullException(nameof(customerUserId), "Property is not nullable for class IdentAndPayCreateParams.");

            if (webFormProfile.IsSet && webFormProfile.Value == null)
                throw new ArgumentNullException(nameof(webFormProfile), "Property is not nullable for class IdentAndPayCreateParams.");

            if (callbackUrl.IsSet && callbackUrl.Value == null)
                throw new ArgumentNullException(nameof(callbackUrl), "Property is not nullable for class IdentAndPayCreateParams.");


            // Required values are unwrapped, while optional ones are passed as Option so the
            // object keeps track of which were supplied; WriteProperties depends on that to leave
            // the others out.
            return new IdentAndPayCreateParams(iban.Value, customerReference.Value, paymentCounterpart.Value, customerUserId, webFormProfile, callbackUrl);
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayCreateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayCreateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer, 
            IdentAndPayCreateParams identAndPayCreateParams, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits only the members, without braces, so the object delimiters
            // come from this method.
            WriteProperties(writer, identAndPayCreateParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayCreateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayCreateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer, 
            IdentAndPayCreateParams identAndPayCreateParams, 
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any property is written, although the start of the object is
            // already in the writer when one of them throws.
            if (identAndPayCreateParams.Iban == null)
                throw new ArgumentNullException(nameof(identAndPayCreateParams.Iban), "Property is required for class IdentAndPayCreateParams.");

            if (identAndPayCreateParams.CustomerReference == null)
                throw new ArgumentNullException(nameof(identAndPayCreateParams.CustomerReference), "Property is required for class IdentAndPayCreateParams.");

            if (identAndPayCreateParams.PaymentCounterpart == null)
                throw new ArgumentNullException(nameof(identAndPayCreateParams.PaymentCounterpart), "Property is required for class IdentAndPayCreateParams.");

            // An optional property counts as supplied once its setter has run. Assigning
            // CustomerUserId = null therefore makes this throw rather than omit the field.
            if (identAndPayCreateParams.CustomerUserIdOption.IsSet && identAndPayCreateParams.CustomerUserId == null)
                throw new ArgumentNullException(nameof(identAndPayCreateParams.CustomerUserId), "Property is required for class IdentAndPayCreateParams.");

            if (identAndPayCreateParams.WebFormProfileOption.IsSet && identAndPayCreateParams.WebFormProfile == null)
                throw new ArgumentNullException(nameof(identAndPayCreateParams.WebFormProfile), "Property is required for class IdentAndPayCreateParams.");

            if (identAndPayCreateParams.CallbackUrlOption.IsSet && identAndPayCreateParams.CallbackUrl == null)
                throw new ArgumentNullException(nameof(identAndPayCreateParams.CallbackUrl), "Property is required for class IdentAndPayCreateParams.");

            writer.WriteString("iban", identAndPayCreateParams.Iban);

            writer.WriteString("customerReference", identAndPayCreateParams.CustomerReference);

            // The nested value goes through the serializer with the caller's options, so any
            // converter registered there for PaymentCounterpart shapes its output.
            writer.WritePropertyName("paymentCounterpart");
            JsonSerializer.Serialize(writer, identAndPayCreateParams.PaymentCounterpart, jsonSerializerOptions);
            // Optional fields are written only when set. An instance read from JSON without
            // callbackUrl also produces output without callbackUrl.
            if (identAndPayCreateParams.CustomerUserIdOption.IsSet)
                writer.WriteString("customerUserId", identAndPayCreateParams.CustomerUserId);

            if (identAndPayCreateParams.WebFormProfileOption.IsSet)
                writer.WriteString("webFormProfile", identAndPayCreateParams.WebFormProfile);

            if (identAndPayCreateParams.CallbackUrlOption.IsSet)
                writer.WriteString("callbackUrl", identAndPayCreateParams.CallbackUrl);
        }
    }
}
