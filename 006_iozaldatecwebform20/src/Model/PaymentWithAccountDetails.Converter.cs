/*
 * Converts PaymentWithAccountDetails to and from JSON by hand, so that each optional property
 * keeps one of three states: absent, explicitly null, or holding a value. Read walks the tokens of
 * one object and stores each known top-level property in an Option. It then requires orders and
 * sender and passes the Options unchanged to the constructor. Write opens an object and hands off
 * to WriteProperties, which writes the required fields first and then each optional field only
 * when its Option is set. Nested lists and objects go through JsonSerializer with the caller's
 * options, while executionDate uses the static ExecutionDateFormat, which every converter instance
 * shares.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Payment - short version - for payment initiation with an AISP
    /// </summary>
    public class PaymentWithAccountDetailsJsonConverter : JsonConverter<PaymentWithAccountDetails>
    {
        /// <summary>
        /// The format to use to serialize ExecutionDate. 
        /// </summary>
        /// <remarks>
        /// Examples: 
        ///   - "yyyy-MM-dd" – the default ISO 8601 date format (shortest, no spaces or timezone, suitable for data exchange)
        ///   - "MM/dd/yyyy" - the United States date format.
        ///   - "dd.MM.yyyy" - a common European date format.
        ///   - "yyyy-MM-dd HH:mm:ss" - a date format that includes hours, minutes, and seconds.  
        /// </remarks>
        public static string ExecutionDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The method gets called when the JSON string is deserialized to a PaymentWithAccountDetails
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PaymentWithAccountDetails Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the end token that closes this value sits at the same
            // depth, and its direct property names sit one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array can start a value here; any other token, such as a bare
            // string or null, is rejected before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder starts as default; the checks after the loop use IsSet to tell whether
            // the key appeared at all.
            Option<System.Collections.Generic.List<PaymentWithAccountOrder>> orders = default;
            Option<PaymentWithAccountSender> sender = default;
            Option<DateOnly?> executionDate = default;
            Option<bool?> batchBookingPreferred = default;
            Option<string> batchBookingId = default;
            Option<string> profileId = default;
            Option<string> redirectUrl = default;
            Option<Callbacks> callbacks = default;
            Option<bool?> instantPayment = default;

            while (utf8JsonReader.Read())
            {
                // Stops on the matching end token only; end tokens of nested objects have a
                // greater depth and are skipped.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: if the outer object opens at depth 0, its keys are at depth 1, while
                // keys inside an unhandled nested object are at depth 2 and are ignored here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, which the switch below
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "orders":
                            // An explicit JSON null leaves the Option unset, so a null orders
                            // value is reported as missing, not as null.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                orders = new Option<System.Collections.Generic.List<PaymentWithAccountOrder>>(JsonSerializer.Deserialize<System.Collections.Generic.List<PaymentWithAccountOrder>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sender":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                sender = new Option<PaymentWithAccountSender>(JsonSerializer.Deserialize<PaymentWithAccountSender>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "executionDate":
                            // Parsing goes through the serializer options, not
                            // ExecutionDateFormat, so that format setting affects writing only.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                executionDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "batchBookingPreferred":
                            // GetBoolean accepts only true or false tokens; any other token makes
                            // it throw.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                batchBookingPreferred = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "batchBookingId":
                            // Unlike the cases above, a JSON null is kept: GetString returns null,
                            // giving a set Option with a null value, which Write later emits as
                            // null again.
                            batchBookingId = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "profileId":
                            profileId = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "redirectUrl":
                            redirectUrl = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "callbacks":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                callbacks = new Option<Callbacks>(JsonSerializer.Deserialize<Callbacks>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "instantPayment":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                instantPayment = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are skipped; their nested tokens are passed over by the
                        // loop because of the depth check.
                        default:
                            break;
                    }
                }
            }

            // An absent required key raises ArgumentException, while the null checks below raise
            // ArgumentNullException, so callers can tell the two cases apart.
            if (orders.IsSet == false)
                throw new ArgumentException("Property is required for class PaymentWithAccountDetails.", nameof(orders));

            if (sender.IsSet == false)
                throw new ArgumentException("Property is required for class PaymentWithAccountDetails.", nameof(sender));

            if (orders.IsSet && orders.Value == null)
                throw new ArgumentNullException(nameof(orders), "Property is not nullable for class PaymentWithAccountDetails.");

            if (sender.IsSet && sender.Value == null)
                throw new ArgumentNullException(nameof(sender), "Property is not nullable for class PaymentWithAccountDetails.");

            if (instantPayment.IsSet && instantPayment.Value == null)
                throw new ArgumentNullException(nameof(instantPayment), "Property is not nullable for class PaymentWithAccountDetails.");

            // The null-forgiving operators rely on the checks above, which already guarantee that
            // both values are non-null.
            return new PaymentWithAccountDetails(orders.Value!, sender.Value!, executionDate, batchBookingPreferred, batchBookingId, profileId, redirectUrl, callbacks, instantPayment);
        }

        /// <summary>
        /// The method gets called when the object is serialized to JSON
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentWithAccountDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            PaymentWithAccountDetails paymentWithAccountDetails,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes no braces of its own, so this pair supplies the enclosing
            // object.
            writer.WriteStartObject();

            WriteProperties(writer, paymentWithAccountDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties in this class to the Utf8JsonWriter.
        /// This for example can be used to write fields from a base class.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="paymentWithAccountDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public  void WriteProperties(
            Utf8JsonWriter writer,
            PaymentWithAccountDetails paymentWithAccountDetails,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run after Write has already started the object, so a failure leaves a
            // partly written object in the writer.
            if (paymentWithAccountDetails.Orders == null)
                throw new ArgumentNullException(nameof(paymentWithAccountDetails.Orders), "Property is required for class PaymentWithAccountDetails.");

            if (paymentWithAccountDetails.Sender == null)
                throw new ArgumentNullException(nameof(paymentWithAccountDetails.Sender), "Property is required for class PaymentWithAccountDetails.");

            writer.WritePropertyName("orders");
            // Serialized with the same options, so any converters registered there for the element
            // types also apply here.
            JsonSerializer.Serialize(writer, paymentWithAccountDetails.Orders, jsonSerializerOptions);
            writer.WritePropertyName("sender");
            JsonSerializer.Serialize(writer, paymentWithAccountDetails.Sender, jsonSerializerOptions);

            // Tri-state output: an unset Option writes nothing, a set null writes "executionDate":
            // null, and a value is formatted with ExecutionDateFormat, whose quoted hyphens are
            // literal separators between the year, month and day.
            if (paymentWithAccountDetails.ExecutionDateOption.IsSet)
                if (paymentWithAccountDetails.ExecutionDateOption.Value != null)
                    writer.WriteString("executionDate", paymentWithAccountDetails.ExecutionDateOption.Value.Value.ToString(ExecutionDateFormat));
                else
                    writer.WriteNull("executionDate");

            // Writes a JSON boolean rather than a string; the double Value first takes the
            // Option's content and then the bool inside the nullable.
            if (paymentWithAccountDetails.BatchBookingPreferredOption.IsSet)
                if (paymentWithAccountDetails.BatchBookingPreferredOption.Value != null)
                    writer.WriteBoolean("batchBookingPreferred", paymentWithAccountDetails.BatchBookingPreferredOption.Value.Value);
                else
                    writer.WriteNull("batchBookingPreferred");

            // The same three-way pattern applies to every string field below: the key is omitted,
            // written as null, or written as a string.
            if (paymentWithAccountDetails.BatchBookingIdOption.IsSet)
                if (paymentWithAccountDetails.BatchBookingIdOption.Value != null)
                    writer.WriteString("batchBookingId", paymentWithAccountDetails.BatchBookingId);
                else
                    writer.WriteNull("batchBookingId");

            if (paymentWithAccountDetails.ProfileIdOption.IsSet)
                if (paymentWithAccountDetails.ProfileIdOption.Value != null)
                    writer.WriteString("profileId", paymentWithAccountDetails.ProfileId);
                else
                    writer.WriteNull("profileId");

            if (paymentWithAccountDetails.RedirectUrlOption.IsSet)
                if (paymentWithAccountDetails.RedirectUrlOption.Value != null)
                    writer.WriteString("redirectUrl", paymentWithAccountDetails.RedirectUrl);
                else
                    writer.WriteNull("redirectUrl");

            if (paymentWithAccountDetails.CallbacksOption.IsSet)
                if (paymentWithAccountDetails.CallbacksOption.Value != null)
                {
                    // The property name has to be written first, because Serialize then writes
                    // only the value.
                    writer.WritePropertyName("callbacks");
                    JsonSerializer.Serialize(writer, paymentWithAccountDetails.Callbacks, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("callbacks");

            // instantPayment is written only when it is set, as a JSON boolean, and has no null
            // branch. Read likewise refuses an explicit null for this field.
            if (paymentWithAccountDetails.InstantPaymentOption.IsSet)
                writer.WriteBoolean("instantPayment", paymentWithAccountDetails.InstantPaymentOption.Value.Value);
        }
    }
}
