/*
 * Converts StandalonePaymentDetails to and from JSON with System.Text.Json while keeping the
 * difference between a property that was absent and one that was present, using Option wrappers.
 * Read walks the tokens of one object at its own depth, stores each recognised property in a local
 * Option, ignores unknown names, then enforces the required and non-null rules before calling the
 * model's constructor. Write opens an object and hands off to WriteProperties, which always emits
 * orders and emits each optional property only when its Option is set. ExecutionDateFormat is
 * static, so changing it affects every converter instance, and it is used only when writing.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A JSON converter for <see cref="StandalonePaymentDetails"/>.
    /// </summary>
    public class StandalonePaymentDetailsJsonConverter : JsonConverter<StandalonePaymentDetails>
    {
        /// <summary>
        /// The format to use to serialize ExecutionDate.
        /// </summary>
        public static string ExecutionDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <inheritdoc/>
        public override StandalonePaymentDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; only the end token at this same depth closes this
            // object, so end tokens of nested values do not stop the loop early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on a start token when Read is called; a bare string, number or
            // null here throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local starts unset; it becomes set only when its property appears in the
            // input, which lets the constructor and WriteProperties tell "absent" from "present".
            Option<List<StandalonePaymentOrder>> orders = default;
            Option<DateOnly?> executionDate = default;
            Option<bool?> batchBookingPreferred = default;
            Option<string> batchBookingId = default;
            Option<bool?> instantPayment = default;
            Option<string> profileId = default;
            Option<string> redirectUrl = default;
            Option<Callbacks> callbacks = default;
            Option<Sender> sender = default;
            Option<bool?> allowTestBank = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start token belong to this object: with
                // the object at depth 0, its own property names are at depth 1, while names inside
                // an unknown nested object are deeper and are passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token so each case can read the
                    // value directly.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "orders":
                            // A JSON null for orders leaves it unset, so the required check after
                            // the loop throws ArgumentException rather than ArgumentNullException.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            orders = new Option<List<StandalonePaymentOrder>>(JsonSerializer.Deserialize<List<StandalonePaymentOrder>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "executionDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // The date is parsed by the serializer using jsonSerializerOptions;
                            // ExecutionDateFormat plays no part in reading.
                            executionDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "batchBookingPreferred":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // GetBoolean throws InvalidOperationException if the value is anything
                            // other than true or false.
                            batchBookingPreferred = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "batchBookingId":
                            // There is no null check for the string properties: a JSON null makes
                            // GetString return null, so the Option is set but holds null, and
                            // WriteProperties writes it back as null.
                            batchBookingId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "instantPayment":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            instantPayment = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "profileId":
                            profileId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "redirectUrl":
                            redirectUrl = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "callbacks":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            callbacks = new Option<Callbacks>(JsonSerializer.Deserialize<Callbacks>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sender":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            sender = new Option<Sender>(JsonSerializer.Deserialize<Sender>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "allowTestBank":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            allowTestBank = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unknown names are ignored; if their value is an object or array, the
                        // loop keeps reading through its tokens, and the depth check keeps them
                        // from being taken as properties here.
                        default:
                            break;
                    }
                }
            }

            // orders is the one required property; it stays unset when missing or given as null,
            // and either case rejects the whole payload.
            if (!orders.IsSet)
                throw new ArgumentException("Property is required for class StandalonePaymentDetails.", nameof(orders));

            if (orders.IsSet && orders.Value == null)
                throw new ArgumentNullException(nameof(orders), "Property is not nullable for class StandalonePaymentDetails.");

            if (instantPayment.IsSet && instantPayment.Value == null)
                throw new ArgumentNullException(nameof(instantPayment), "Property is not nullable for class StandalonePaymentDetails.");

            // The Option locals go straight into the constructor, so each property's set or unset
            // state survives into the model and back out through WriteProperties.
            return new StandalonePaymentDetails(orders.Value!, executionDate, batchBookingPreferred, batchBookingId, instantPayment, profileId, redirectUrl, callbacks, sender, allowTestBank);
        }

        /// <inheritdoc/>
        public override void Write(Utf8JsonWriter writer, StandalonePaymentDetails standalonePaymentDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Properties are written through the public WriteProperties so the same body can be
            // reused inside an object that another writer has already opened.
            WriteProperties(writer, standalonePaymentDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="StandalonePaymentDetails"/> using the <see cref="Utf8JsonWriter"/>.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="standalonePaymentDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, StandalonePaymentDetails standalonePaymentDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // When called from Write, the opening brace has already been written before this
            // throws, so the writer is left holding an unfinished object.
            if (standalonePaymentDetails.Orders == null)
                throw new ArgumentNullException(nameof(standalonePaymentDetails.Orders), "Property is required for class StandalonePaymentDetails.");

            writer.WritePropertyName("orders");
            JsonSerializer.Serialize(writer, standalonePaymentDetails.Orders, jsonSerializerOptions);
            // Optional values follow three states: unset omits the key, set with null writes JSON
            // null, set with a value writes it. The default format gives a four-digit year,
            // two-digit month and two-digit day joined by literal hyphens, the quotes keeping the
            // hyphens from being read as format characters.
            if (standalonePaymentDetails.ExecutionDateOption.IsSet)
            {
                if (standalonePaymentDetails.ExecutionDateOption.Value != null)
                    writer.WriteString("executionDate", standalonePaymentDetails.ExecutionDateOption.Value.Value.ToString(ExecutionDateFormat));
                else
                    writer.WriteNull("executionDate");
            }

            if (standalonePaymentDetails.BatchBookingPreferredOption.IsSet)
            {
                if (standalonePaymentDetails.BatchBookingPreferredOption.Value != null)
                    writer.WriteBoolean("batchBookingPreferred", standalonePaymentDetails.BatchBookingPreferredOption.Value.Value);
                else
                    writer.WriteNull("batchBookingPreferred");
            }

            if (standalonePaymentDetails.BatchBookingIdOption.IsSet)
            {
                if (standalonePaymentDetails.BatchBookingIdOption.Value != null)
                    writer.WriteString("batchBookingId", standalonePaymentDetails.BatchBookingId);
                else
                    writer.WriteNull("batchBookingId");
            }

            if (standalonePaymentDetails.InstantPaymentOption.IsSet)
                writer.WriteBoolean("instantPayment", standalonePaymentDetails.InstantPaymentOption.Value!.Value);

            if (standalonePaymentDetails.ProfileIdOption.IsSet)
            {
                if (standalonePaymentDetails.ProfileIdOption.Value != null)
                    writer.WriteString("profileId", standalonePaymentDetails.ProfileId);
                else
                    writer.WriteNull("profileId");
            }

            if (standalonePaymentDetails.RedirectUrlOption.IsSet)
            {
                if (standalonePaymentDetails.RedirectUrlOption.Value != null)
                    writer.WriteString("redirectUrl", standalonePaymentDetails.RedirectUrl);
                else
                    writer.WriteNull("redirectUrl");
            }

            if (standalonePaymentDetails.CallbacksOption.IsSet)
            {
                if (standalonePaymentDetails.CallbacksOption.Value != null)
                {
                    // The name is written first and the nested object is then produced by whatever
                    // converter jsonSerializerOptions provides for Callbacks.
                    writer.WritePropertyName("callbacks");
                    JsonSerializer.Serialize(writer, standalonePaymentDetails.Callbacks, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("callbacks");
            }

            if (standalonePaymentDetails.SenderOption.IsSet)
            {
                if (standalonePaymentDetails.SenderOption.Value != null)
                {
                    writer.WritePropertyName("sender");
                    // Sender is written the same way as callbacks, through the serializer and its
                    // options rather than by this converter.
                    JsonSerializer.Serialize(writer, standalonePaymentDetails.Sender, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("sender");
            }

            // Uses HasValue on the nullable bool instead of a null comparison; the result matches
            // the other optional properties: omitted when unset, null when set to null, otherwise
            // true or false.
            if (standalonePaymentDetails.AllowTestBankOption.IsSet)
                if (standalonePaymentDetails.AllowTestBankOption.Value.HasValue)
                    writer.WriteBoolean("allowTestBank", standalonePaymentDetails.AllowTestBankOption.Value.Value);
                else
                    writer.WriteNull("allowTestBank");
        }
    }
}
