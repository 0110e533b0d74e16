/*
 * Maps a direct debit order to and from JSON. Read scans the members of one object into Option
 * holders and rejects the order if any of payer, amount, mandateId, mandateDate or creditorId is
 * absent or null. It passes the three optional text members on as they were read, set or unset.
 * Write checks the four required reference members, then emits the required members in a fixed
 * order followed by the optional ones, whose set or unset state decides whether each appears. The
 * mandate date is written with the shared MandateDateFormat but read through the serializer's own
 * DateOnly handling.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="DirectDebitOrder" />
    /// </summary>
    public class DirectDebitOrderJsonConverter : JsonConverter<DirectDebitOrder>
    {
        /// <summary>
        /// The format to use to serialize MandateDate
        /// </summary>
        public static string MandateDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="DirectDebitOrder" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override DirectDebitOrder Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's members are property names at exactly this depth plus one, and the
            // loop ends on the end token back at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder starts unset, and IsSet later tells a missing member from a present one.
            Option<PaymentPayer?> payer = default;
            Option<Amount?> amount = default;
            Option<string?> mandateId = default;
            Option<DateOnly?> mandateDate = default;
            Option<string?> creditorId = default;
            Option<string?> purpose = default;
            Option<string?> sepaPurposeCode = default;
            Option<string?> endToEndId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "payer":
                            // A JSON null for payer jumps to the next token without setting the
                            // holder, so the required check below reports it as missing
                            // (ArgumentException), not as null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;
                            // Deserialize consumes the whole nested value and leaves the reader on
                            // its last token, so the loop's next Read moves on to the following
                            // member.
                            payer = new Option<PaymentPayer?>(JsonSerializer.Deserialize<PaymentPayer>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "amount":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;
                            amount = new Option<Amount?>(JsonSerializer.Deserialize<Amount>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "mandateId":
                            // Unlike payer, a null mandateId is recorded as set with a null value,
                            // so it fails the not-nullable check below instead of the required
                            // one.
                            mandateId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "mandateDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;
                            // Parsed by whatever DateOnly handling the options supply, not by
                            // MandateDateFormat.
                            mandateDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "creditorId":
                            creditorId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "purpose":
                            // Optional strings keep a JSON null as set-but-null, which Write later
                            // reproduces as an explicit null.
                            purpose = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "sepaPurposeCode":
                            sepaPurposeCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "endToEndId":
                            endToEndId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All missing-member checks run before any null check. For example, an order that
            // lacks payer and holds a null mandateId fails on payer first.
            if (!payer.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrder.", nameof(payer));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrder.", nameof(amount));

            if (!mandateId.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrder.", nameof(mandateId));

            if (!mandateDate.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrder.", nameof(mandateDate));

            if (!creditorId.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrder.", nameof(creditorId));

            // A JSON null for payer, amount or mandateDate was already turned into a missing
            // member above, so these checks bite on a null mandateId or creditorId.
            if (payer.IsSet && payer.Value == null)
                throw new ArgumentNullException(nameof(payer), "Property is not nullable for class DirectDebitOrder.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class DirectDebitOrder.");

            if (mandateId.IsSet && mandateId.Value == null)
                throw new ArgumentNullException(nameof(mandateId), "Property is not nullable for class DirectDebitOrder.");

            if (mandateDate.IsSet && mandateDate.Value == null)
                throw new ArgumentNullException(nameof(mandateDate), "Property is not nullable for class DirectDebitOrder.");

            if (creditorId.IsSet && creditorId.Value == null)
                throw new ArgumentNullException(nameof(creditorId), "Property is not nullable for class DirectDebitOrder.");

            // mandateDate.Value!.Value unwraps the nullable DateOnly. The optional holders are
            // handed over unchanged, so the new object keeps their set or unset state.
            return new DirectDebitOrder(payer.Value!, amount.Value!, mandateId.Value!, mandateDate.Value!.Value, creditorId.Value!, purpose, sepaPurposeCode, endToEndId);
        }

        /// <summary>
        /// Serializes a <see cref="DirectDebitOrder" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitOrder"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitOrder directDebitOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The object braces come from here. WriteProperties writes only the members, and being
            // public it can also be called inside an object that another writer has opened.
            WriteProperties(writer, directDebitOrder, jsonSerializerOptions);
            writer.WriteEndObject();
        }
        
        /// <summary>
        /// Serializes properties of <see cref="DirectDebitOrder" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitOrder"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DirectDebitOrder directDebitOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // MandateDate is a value type and needs no null check. The other required members
            // throw before any member is written.
            if (directDebitOrder.Payer == null)
                throw new ArgumentNullException(nameof(directDebitOrder.Payer), "Property is required for class DirectDebitOrder.");

            if (directDebitOrder.Amount == null)
                throw new ArgumentNullException(nameof(directDebitOrder.Amount), "Property is required for class DirectDebitOrder.");

            if (directDebitOrder.MandateId == null)
                throw new ArgumentNullException(nameof(directDebitOrder.MandateId), "Property is required for class DirectDebitOrder.");

            if (directDebitOrder.CreditorId == null)
                throw new ArgumentNullException(nameof(directDebitOrder.CreditorId), "Property is required for class DirectDebitOrder.");

            writer.WritePropertyName("payer");
            JsonSerializer.Serialize(writer, directDebitOrder.Payer, jsonSerializerOptions);
            writer.WritePropertyName("amount");
            JsonSerializer.Serialize(writer, directDebitOrder.Amount, jsonSerializerOptions);
            writer.WriteString("mandateId", directDebitOrder.MandateId);
            // Formatted with the static MandateDateFormat, which every converter instance shares.
            // Changing it alters output only, since Read does not use it.
            writer.WriteString("mandateDate", directDebitOrder.MandateDate.ToString(MandateDateFormat));
            writer.WriteString("creditorId", directDebitOrder.CreditorId);

            // Each optional member has three cases: unset leaves it out, set to null writes an
            // explicit null, and set to text writes the string. Assigning Purpose = null through
            // the property counts as set, so it yields "purpose": null.
            if (directDebitOrder.PurposeOption.IsSet)
                if (directDebitOrder.PurposeOption.Value != null)
                    writer.WriteString("purpose", directDebitOrder.Purpose);
                else
                    writer.WriteNull("purpose");

            if (directDebitOrder.SepaPurposeCodeOption.IsSet)
                if (directDebitOrder.SepaPurposeCodeOption.Value != null)
                    writer.WriteString("sepaPurposeCode", directDebitOrder.SepaPurposeCode);
                else
                    writer.WriteNull("sepaPurposeCode");

            if (directDebitOrder.EndToEndIdOption.IsSet)
                if (directDebitOrder.EndToEndIdOption.Value != null)
                    writer.WriteString("endToEndId", directDebitOrder.EndToEndId);
                else
                    writer.WriteNull("endToEndId");
        }
    }
}
