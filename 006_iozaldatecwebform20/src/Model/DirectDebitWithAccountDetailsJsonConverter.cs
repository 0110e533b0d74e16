/*
 * Converts DirectDebitWithAccountDetails to and from JSON with System.Text.Json. Read walks the
 * tokens of one object and collects each top-level property into an Option, so an absent property
 * stays distinct from one that was present. It then checks that the five required properties are
 * present and non-null before it calls the constructor. Write opens an object and hands off to
 * WriteProperties, which always writes the required fields and writes each optional field only
 * when its Option is set. The orders, receiver and callbacks values go back through JsonSerializer
 * with the same options, so whatever converters those options hold handle them.
 */
using io.zaldatec.common.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="DirectDebitWithAccountDetails" />
    /// </summary>
    public class DirectDebitWithAccountDetailsJsonConverter : JsonConverter<DirectDebitWithAccountDetails>
    {
        /// <summary>
        /// Deserializes json to <see cref="DirectDebitWithAccountDetails" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override DirectDebitWithAccountDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. This object's own property names sit exactly
            // one level deeper, and the matching end token comes back at this same depth. For
            // example, a top-level object starts at depth 0 and its property names are at depth 1,
            // while names inside a nested receiver object are at depth 2 and are not matched.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the value's first token. A string, number or null
            // token here fails with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop stops only on the end token that matches the opening kind. If the
            // reader starts on an array, property names inside its elements sit two levels deeper
            // and are never matched, so the required checks below then throw.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every slot starts unset and becomes set only when its property is met with a usable
            // value. The presence checks after the loop test exactly this.
            Option<List<DirectDebitOrder>> orders = default;
            Option<DateOnly?> executionDate = default;
            Option<DirectDebitWithAccountReceiver> receiver = default;
            Option<DirectDebitWithAccountDetails.DirectDebitTypeEnum?> directDebitType = default;
            Option<DirectDebitWithAccountDetails.SequenceTypeEnum?> sequenceType = default;
            Option<bool?> batchBookingPreferred = default;
            Option<string> batchBookingId = default;
            Option<string> profileId = default;
            Option<string> redirectUrl = default;
            Option<Callbacks> callbacks = default;

            // Each Read advances one token. Tokens inside values that were not handed to
            // JsonSerializer, such as those under unknown properties, pass through this loop and
            // fall out at the depth test.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? jsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below starts on
                    // the value token.
                    utf8JsonReader.Read();

                    switch (jsonPropertyName)
                    {
                        case "orders":
                            // A JSON null leaves the slot unset. Here continue resumes the while
                            // loop rather than leaving the switch, so a null required property is
                            // later reported as missing by ArgumentException, not by
                            // ArgumentNullException.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing token, so the next Read moves on to the following property.
                            orders = new Option<List<DirectDebitOrder>>(JsonSerializer.Deserialize<List<DirectDebitOrder>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "executionDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // The date is parsed through the serializer options;
                            // ExecutionDateFormat is used only when writing.
                            executionDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "receiver":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            receiver = new Option<DirectDebitWithAccountReceiver>(JsonSerializer.Deserialize<DirectDebitWithAccountReceiver>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "directDebitType":
                            // GetString returns null for a JSON null token and throws
                            // InvalidOperationException for non-string tokens such as numbers.
                            string? directDebitTypeRawValue = utf8JsonReader.GetString();
                            if (directDebitTypeRawValue == null)
                                continue;

                            // Matching is exact and case-sensitive, so "b2b" yields a set Option
                            // holding null, which the nullability check below turns into
                            // ArgumentNullException.
                            directDebitType = new Option<DirectDebitWithAccountDetails.DirectDebitTypeEnum?>(DirectDebitWithAccountDetails.DirectDebitTypeEnumFromStringOrDefault(directDebitTypeRawValue));
                            break;
                        case "sequenceType":
                            string? sequenceTypeRawValue = utf8JsonReader.GetString();
                            if (sequenceTypeRawValue == null)
                                continue;

                            // This works the same way as directDebitType, so "rcur" maps to null
                            // and later fails the nullability check.
                            sequenceType = new Option<DirectDebitWithAccountDetails.SequenceTypeEnum?>(DirectDebitWithAccountDetails.SequenceTypeEnumFromStringOrDefault(sequenceTypeRawValue));
                            break;
                        case "batchBookingPreferred":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetBoolean accepts only true or false tokens and throws
                            // InvalidOperationException otherwise.
                            batchBookingPreferred = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "batchBookingId":
                            // There is no null skip here. A JSON null gives a set Option holding
                            // null, and WriteProperties writes that back as an explicit null;
                            // profileId and redirectUrl behave the same way.
                            batchBookingId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "profileId":
                            profileId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "redirectUrl":
                            redirectUrl = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "callbacks":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            callbacks = new Option<Callbacks>(JsonSerializer.Deserialize<Callbacks>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown properties are ignored. If such a value is an object or array,
                        // its inner tokens are passed over by the loop's depth test.
                        default:
                            break;
                    }
                }
            }

            // Presence checks come first, so an absent required property and one that was given as
            // JSON null both end here, with the local variable's name as the parameter name.
            if (!orders.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitWithAccountDetails.", nameof(orders));

            if (!executionDate.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitWithAccountDetails.", nameof(executionDate));

            if (!receiver.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitWithAccountDetails.", nameof(receiver));

            if (!directDebitType.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitWithAccountDetails.", nameof(directDebitType));

            if (!sequenceType.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitWithAccountDetails.", nameof(sequenceType));

            if (orders.IsSet && orders.Value == null)
                throw new ArgumentNullException(nameof(orders), "Property is not nullable for class DirectDebitWithAccountDetails.");

            if (executionDate.IsSet)
                if (executionDate.Value == null)
                    throw new ArgumentNullException(nameof(executionDate), "Property is not nullable for class DirectDebitWithAccountDetails.");

            if (receiver.IsSet && receiver.Value == null)
                throw new ArgumentNullException(nameof(receiver), "Property is not nullable for class DirectDebitWithAccountDetails.");

            // Catches directDebitType strings that DirectDebitTypeEnumFromStringOrDefault could
            // not map. The sequenceType check below does the same for its helper.
            if (directDebitType.IsSet)
                if (directDebitType.Value == null)
                    throw new ArgumentNullException(nameof(directDebitType), "Property is not nullable for class DirectDebitWithAccountDetails.");

            if (sequenceType.IsSet)
                if (sequenceType.Value == null)
                    throw new ArgumentNullException(nameof(sequenceType), "Property is not nullable for class DirectDebitWithAccountDetails.");

            // The first .Value unwraps the Option and the second unwraps the nullable struct. The
            // five optional Options are passed through unchanged, so the instance keeps track of
            // which optional properties were present.
            return new DirectDebitWithAccountDetails(orders.Value!, executionDate.Value!.Value!, receiver.Value!, directDebitType.Value!.Value!, sequenceType.Value!.Value!, batchBookingPreferred, batchBookingId, profileId, redirectUrl, callbacks);
        }

        /// <summary>
        /// Serializes a <see cref="DirectDebitWithAccountDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitWithAccountDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitWithAccountDetails directDebitWithAccountDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // All field logic lives in WriteProperties. It is public, so a caller can also write
            // these properties into an object it has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, directDebitWithAccountDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="DirectDebitWithAccountDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitWithAccountDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, DirectDebitWithAccountDetails directDebitWithAccountDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only the two reference-typed required properties are checked here. The date and both
            // enums are value types and cannot be null.
            if (directDebitWithAccountDetails.Orders == null)
                throw new ArgumentNullException(nameof(directDebitWithAccountDetails.Orders), "Property is required for class DirectDebitWithAccountDetails.");

            if (directDebitWithAccountDetails.Receiver == null)
                throw new ArgumentNullException(nameof(directDebitWithAccountDetails.Receiver), "Property is required for class DirectDebitWithAccountDetails.");

            writer.WritePropertyName("orders");
            JsonSerializer.Serialize(writer, directDebitWithAccountDetails.Orders, jsonSerializerOptions);
            // Formatted with the static ExecutionDateFormat. Its default pattern quotes the
            // hyphens, so the output is a four-digit year, two-digit month and two-digit day
            // joined by literal hyphens, such as month 3 and day 5 giving "-03-05" after the year.
            writer.WriteString("executionDate", ((DateOnly)directDebitWithAccountDetails.ExecutionDate).ToString(ExecutionDateFormat));
            writer.WritePropertyName("receiver");
            JsonSerializer.Serialize(writer, directDebitWithAccountDetails.Receiver, jsonSerializerOptions);
            // Both ToJsonValue helpers throw NotImplementedException for a value outside the
            // defined members, such as an enum cast from 0.
            var directDebitTypeRawValue = DirectDebitWithAccountDetails.DirectDebitTypeEnumToJsonValue(directDebitWithAccountDetails.DirectDebitType);
            writer.WriteString("directDebitType", directDebitTypeRawValue);
            var sequenceTypeRawValue = DirectDebitWithAccountDetails.SequenceTypeEnumToJsonValue(directDebitWithAccountDetails.SequenceType);
            writer.WriteString("sequenceType", sequenceTypeRawValue);

            // Unset options are omitted, while an option set to null is written as JSON null.
            // Assigning null to the public BatchBookingPreferred property therefore produces an
            // explicit null rather than no property.
            if (directDebitWithAccountDetails.BatchBookingPreferredOption.IsSet)
                if (directDebitWithAccountDetails.BatchBookingPreferredOption.Value != null)
                    writer.WriteBoolean("batchBookingPreferred", directDebitWithAccountDetails.BatchBookingPreferredOption.Value!.Value);
                else
                    writer.WriteNull("batchBookingPreferred");

            if (directDebitWithAccountDetails.BatchBookingIdOption.IsSet)
                if (directDebitWithAccountDetails.BatchBookingIdOption.Value != null)
                    writer.WriteString("batchBookingId", directDebitWithAccountDetails.BatchBookingId);
                else
                    writer.WriteNull("batchBookingId");

            if (directDebitWithAccountDetails.ProfileIdOption.IsSet)
                if (directDebitWithAccountDetails.ProfileIdOption.Value != null)
                    writer.WriteString("profileId", directDebitWithAccountDetails.ProfileId);
                else
                    writer.WriteNull("profileId");

            if (directDebitWithAccountDetails.RedirectUrlOption.IsSet)
                if (directDebitWithAccountDetails.RedirectUrlOption.Value != null)
                    writer.WriteString("redirectUrl", directDebitWithAccountDetails.RedirectUrl);
                else
                    writer.WriteNull("redirectUrl");

            // Callbacks is an object, so after its property name it is serialized through
            // JsonSerializer with the same options.
            if (directDebitWithAccountDetails.CallbacksOption.IsSet)
            {
                if (directDebitWithAccountDetails.CallbacksOption.Value != null)
                {
                    writer.WritePropertyName("callbacks");
                    JsonSerializer.Serialize(writer, directDebitWithAccountDetails.Callbacks, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("callbacks");
            }
        }

        /// <summary>
        /// Gets or sets the date format to be used when deserializing and serializing
        /// </summary>
        public static string ExecutionDateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";
    }
}
