/*
 * Turns a JSON object into a BankInterfacePaymentCapabilities and back, with all nine flags
 * mandatory in both directions. Read walks the tokens of the current container and stores each
 * known top-level key in its own Option<bool?> local. It then checks that every local was filled
 * before calling the constructor in its parameter order. Write opens an object, lets
 * WriteProperties emit all nine flags as booleans, then closes it, so anything Write produces
 * carries every key that Read demands. Keys not listed in the switch are read past and dropped.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.access.Client;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BankInterfacePaymentCapabilities" />
    /// </summary>
    public class BankInterfacePaymentCapabilitiesJsonConverter : JsonConverter<BankInterfacePaymentCapabilities>
    {
        /// <summary>
        /// Returns a BankInterfacePaymentCapabilities from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override BankInterfacePaymentCapabilities Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The object's own keys sit one level deeper and its
            // closing token sits at this same depth, which is how the loop tells them apart from
            // tokens of nested values. For example, a top-level object starts at depth 0, its keys
            // are at depth 1, and keys inside a nested object value are at depth 2 and are
            // ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token of the value; a scalar start such as
            // a string or number is rejected before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop stops only on the end token that matches the kind of container it
            // began on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts at its default and is assigned only when its key appears with a
            // non-null value, so the required checks below can tell which keys never arrived.
            Option<bool?> sepaDirectDebit = default;
            Option<bool?> sepaMoneyTransfer = default;
            Option<bool?> sepaInstantMoneyTransfer = default;
            Option<bool?> sepaCollectiveMoneyTransfer = default;
            Option<bool?> sepaFutureDatedMoneyTransfer = default;
            Option<bool?> sepaStandingOrder = default;
            Option<bool?> domesticMoneyTransfer = default;
            Option<bool?> domesticCollectiveMoneyTransfer = default;
            Option<bool?> domesticFutureDatedMoneyTransfer = default;

            // On each pass the loop either stops at the closing token, handles a top-level key, or
            // passes over a token that belongs to some value.
            while (utf8JsonReader.Read())
            {
                // Both the token kind and the depth must match, because a nested object's
                // EndObject at a deeper level would otherwise end the read early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are taken. Names inside
                // nested objects fail the depth test and are passed over along with the rest of
                // the nested content.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so the switch below inspects
                    // the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // Every case follows the same pattern. A JSON null leaves the local
                        // untouched, so "key": null fails the required check exactly as a missing
                        // key would. Any other token goes to GetBoolean, which throws when the
                        // token is not true or false, for instance a quoted "true".
                        case "sepaDirectDebit":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            // The bool read here is wrapped as a non-null bool?, which also marks
                            // the key as present. A repeated key is read again and the later value
                            // wins.
                            sepaDirectDebit = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "sepaMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            sepaMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "sepaInstantMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            sepaInstantMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "sepaCollectiveMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            sepaCollectiveMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "sepaFutureDatedMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            sepaFutureDatedMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "sepaStandingOrder":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            sepaStandingOrder = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "domesticMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            domesticMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "domesticCollectiveMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            domesticCollectiveMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "domesticFutureDatedMoneyTransfer":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;

                            domesticFutureDatedMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // An unknown key leaves its value under the reader. If that value is an
                        // object or array, the loop keeps reading through it and its inner keys
                        // fail the depth test, so nothing is picked up from it.
                        default:
                            break;
                    }
                }
            }

            // All nine presence checks run before any null check, and the first missing key in
            // this order names the parameter in the ArgumentException. With "sepaMoneyTransfer"
            // and "domesticMoneyTransfer" both absent, the message names sepaMoneyTransfer.
            if (!sepaDirectDebit.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(sepaDirectDebit));

            if (!sepaMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(sepaMoneyTransfer));

            if (!sepaInstantMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(sepaInstantMoneyTransfer));

            if (!sepaCollectiveMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(sepaCollectiveMoneyTransfer));

            if (!sepaFutureDatedMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(sepaFutureDatedMoneyTransfer));

            if (!sepaStandingOrder.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(sepaStandingOrder));

            if (!domesticMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(domesticMoneyTransfer));

            if (!domesticCollectiveMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(domesticCollectiveMoneyTransfer));

            if (!domesticFutureDatedMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class BankInterfacePaymentCapabilities.", nameof(domesticFutureDatedMoneyTransfer));

            // Rejects an option that is set but holds null. It uses ArgumentNullException so that
            // a null value is reported apart from a missing key.
            if (sepaDirectDebit.IsSet && sepaDirectDebit.Value == null)
                throw new ArgumentNullException(nameof(sepaDirectDebit), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (sepaMoneyTransfer.IsSet && sepaMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaMoneyTransfer), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (sepaInstantMoneyTransfer.IsSet && sepaInstantMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaInstantMoneyTransfer), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (sepaCollectiveMoneyTransfer.IsSet && sepaCollectiveMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaCollectiveMoneyTransfer), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (sepaFutureDatedMoneyTransfer.IsSet && sepaFutureDatedMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaFutureDatedMoneyTransfer), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (sepaStandingOrder.IsSet && sepaStandingOrder.Value == null)
                throw new ArgumentNullException(nameof(sepaStandingOrder), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (domesticMoneyTransfer.IsSet && domesticMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticMoneyTransfer), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (domesticCollectiveMoneyTransfer.IsSet && domesticCollectiveMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticCollectiveMoneyTransfer), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            if (domesticFutureDatedMoneyTransfer.IsSet && domesticFutureDatedMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticFutureDatedMoneyTransfer), "Property is not nullable for class BankInterfacePaymentCapabilities.");

            // Here every local is set and non-null: the first Value unwraps the Option and the
            // second unwraps the bool?. The arguments follow the constructor's parameter order.
            // Swapping two would silently swap two flags, since all nine share the bool type.
            return new BankInterfacePaymentCapabilities(sepaDirectDebit.Value!.Value!, sepaMoneyTransfer.Value!.Value!, sepaInstantMoneyTransfer.Value!.Value!, sepaCollectiveMoneyTransfer.Value!.Value!, sepaFutureDatedMoneyTransfer.Value!.Value!, sepaStandingOrder.Value!.Value!, domesticMoneyTransfer.Value!.Value!, domesticCollectiveMoneyTransfer.Value!.Value!, domesticFutureDatedMoneyTransfer.Value!.Value!);
        }

        /// <summary>
        /// Serializes a BankInterfacePaymentCapabilities
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfacePaymentCapabilities"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankInterfacePaymentCapabilities bankInterfacePaymentCapabilities, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the surrounding braces. WriteProperties only emits name/value pairs, so
            // it can also be called while another object is already open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, bankInterfacePaymentCapabilities, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of BankInterfacePaymentCapabilities
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankInterfacePaymentCapabilities"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankInterfacePaymentCapabilities bankInterfacePaymentCapabilities, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each flag is a plain bool on the model, so all nine keys are written every time,
            // true or false. The names match the keys Read looks for; renaming one on only one
            // side would make Read throw for that key.
            writer.WriteBoolean("sepaDirectDebit", bankInterfacePaymentCapabilities.SepaDirectDebit);

            writer.WriteBoolean("sepaMoneyTransfer", bankInterfacePaymentCapabilities.SepaMoneyTransfer);

            writer.WriteBoolean("sepaInstantMoneyTransfer", bankInterfacePaymentCapabilities.SepaInstantMoneyTransfer);

            writer.WriteBoolean("sepaCollectiveMoneyTransfer", bankInterfacePaymentCapabilities.SepaCollectiveMoneyTransfer);

            writer.WriteBoolean("sepaFutureDatedMoneyTransfer", bankInterfacePaymentCapabilities.SepaFutureDatedMoneyTransfer);

            writer.WriteBoolean("sepaStandingOrder", bankInterfacePaymentCapabilities.SepaStandingOrder);

            writer.WriteBoolean("domesticMoneyTransfer", bankInterfacePaymentCapabilities.DomesticMoneyTransfer);

            writer.WriteBoolean("domesticCollectiveMoneyTransfer", bankInterfacePaymentCapabilities.DomesticCollectiveMoneyTransfer);

            writer.WriteBoolean("domesticFutureDatedMoneyTransfer", bankInterfacePaymentCapabilities.DomesticFutureDatedMoneyTransfer);
        }
    }
}
