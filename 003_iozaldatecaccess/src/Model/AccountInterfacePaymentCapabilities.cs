/*
 * Holds seven boolean flags and converts them to and from JSON through the converter named in its
 * attribute. Read collects each flag into an Option while walking the properties of one object and
 * ignores unknown names. It fails unless all seven flags were present with boolean values. Write
 * always emits all seven flags under the same names that Read matches, so every object it produces
 * passes Read's required checks.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// AccountInterfacePaymentCapabilities
    /// </summary>
    [JsonConverter(typeof(AccountInterfacePaymentCapabilitiesJsonConverter))]
    public class AccountInterfacePaymentCapabilities
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountInterfacePaymentCapabilities" /> class.
        /// </summary>
        /// <param name="domesticMoneyTransfer">domesticMoneyTransfer (required).</param>
        /// <param name="domesticCollectiveMoneyTransfer">domesticCollectiveMoneyTransfer (required).</param>
        /// <param name="domesticFutureMoneyTransfer">domesticFutureMoneyTransfer (required).</param>
        /// <param name="domesticFutureCollectiveMoneyTransfer">domesticFutureCollectiveMoneyTransfer (required).</param>
        /// <param name="sepaInstantMoneyTransfer">sepaInstantMoneyTransfer (required).</param>
        /// <param name="sepaFutureMoneyTransfer">sepaFutureMoneyTransfer (required).</param>
        /// <param name="sepaFutureCollectiveMoneyTransfer">sepaFutureCollectiveMoneyTransfer (required).</param>
        [JsonConstructor]
        public AccountInterfacePaymentCapabilities(bool domesticMoneyTransfer, bool domesticCollectiveMoneyTransfer, bool domesticFutureMoneyTransfer, bool domesticFutureCollectiveMoneyTransfer, bool sepaInstantMoneyTransfer, bool sepaFutureMoneyTransfer, bool sepaFutureCollectiveMoneyTransfer)
        {
            // The constructor takes every flag as a plain bool, so the object has no optional or
            // null state; Read must settle all seven before it can call it.
            DomesticMoneyTransfer = domesticMoneyTransfer;
            DomesticCollectiveMoneyTransfer = domesticCollectiveMoneyTransfer;
            DomesticFutureMoneyTransfer = domesticFutureMoneyTransfer;
            DomesticFutureCollectiveMoneyTransfer = domesticFutureCollectiveMoneyTransfer;
            SepaInstantMoneyTransfer = sepaInstantMoneyTransfer;
            SepaFutureMoneyTransfer = sepaFutureMoneyTransfer;
            // The properties stay settable after construction, and Write writes whatever values
            // they hold at the moment it runs.
            SepaFutureCollectiveMoneyTransfer = sepaFutureCollectiveMoneyTransfer;
        }

        /// <summary>
        /// Gets or sets the DomesticMoneyTransfer
        /// </summary>
        [JsonPropertyName("domesticMoneyTransfer")]
        public bool DomesticMoneyTransfer { get; set; }

        /// <summary>
        /// Gets or sets the DomesticCollectiveMoneyTransfer
        /// </summary>
        [JsonPropertyName("domesticCollectiveMoneyTransfer")]
        public bool DomesticCollectiveMoneyTransfer { get; set; }

        /// <summary>
        /// Gets or sets the DomesticFutureMoneyTransfer
        /// </summary>
        [JsonPropertyName("domesticFutureMoneyTransfer")]
        public bool DomesticFutureMoneyTransfer { get; set; }

        /// <summary>
        /// Gets or sets the DomesticFutureCollectiveMoneyTransfer
        /// </summary>
        [JsonPropertyName("domesticFutureCollectiveMoneyTransfer")]
        public bool DomesticFutureCollectiveMoneyTransfer { get; set; }

        /// <summary>
        /// Gets or sets the SepaInstantMoneyTransfer
        /// </summary>
        [JsonPropertyName("sepaInstantMoneyTransfer")]
        public bool SepaInstantMoneyTransfer { get; set; }

        /// <summary>
        /// Gets or sets the SepaFutureMoneyTransfer
        /// </summary>
        [JsonPropertyName("sepaFutureMoneyTransfer")]
        public bool SepaFutureMoneyTransfer { get; set; }

        /// <summary>
        /// Gets or sets the SepaFutureCollectiveMoneyTransfer
        /// </summary>
        [JsonPropertyName("sepaFutureCollectiveMoneyTransfer")]
        public bool SepaFutureCollectiveMoneyTransfer { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="AccountInterfacePaymentCapabilities" />
    /// </summary>
    public class AccountInterfacePaymentCapabilitiesJsonConverter : JsonConverter<AccountInterfacePaymentCapabilities>
    {
        /// <summary>
        /// Deserializes json to <see cref="AccountInterfacePaymentCapabilities" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AccountInterfacePaymentCapabilities Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. With the object at depth 0, its flags are names at depth
            // 1. A name at depth 2 inside an object under an unknown key is not treated as a flag
            // and is skipped, even if it matches a case below.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than the start of an object or array, such as a bare true, raises
            // JsonException before any reading.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so the loop knows which end token closes the value it started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its key is read, and the IsSet checks after
            // the loop test exactly that.
            Option<bool?> domesticMoneyTransfer = default;
            Option<bool?> domesticCollectiveMoneyTransfer = default;
            Option<bool?> domesticFutureMoneyTransfer = default;
            Option<bool?> domesticFutureCollectiveMoneyTransfer = default;
            Option<bool?> sepaInstantMoneyTransfer = default;
            Option<bool?> sepaFutureMoneyTransfer = default;
            Option<bool?> sepaFutureCollectiveMoneyTransfer = default;

            // Each pass reads the next token; the two checks that follow stop the loop only on the
            // closing token at the starting depth.
            while (utf8JsonReader.Read())
            {
                // The end of a nested object under an unknown key has a greater depth, so it does
                // not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names of this object are matched; value tokens and deeper names
                // fall through and are read past on later passes.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value so that the switch reads the value token.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive, so a key spelled DomesticMoneyTransfer
                    // is ignored. A key repeated in the JSON keeps the last value read.
                    switch (propertyName)
                    {
                        case "domesticMoneyTransfer":
                            // A JSON null leaves the flag unset, so it is later reported as
                            // missing rather than as null. GetBoolean accepts only the true and
                            // false tokens and throws for a string such as "true" or for a number
                            // such as 1.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                domesticMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "domesticCollectiveMoneyTransfer":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                domesticCollectiveMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "domesticFutureMoneyTransfer":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                domesticFutureMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "domesticFutureCollectiveMoneyTransfer":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                domesticFutureCollectiveMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // The remaining flags follow the same null and type rules as the first:
                        // null counts as absent, and only true or false is accepted.
                        case "sepaInstantMoneyTransfer":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                sepaInstantMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "sepaFutureMoneyTransfer":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                sepaFutureMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "sepaFutureCollectiveMoneyTransfer":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                sepaFutureCollectiveMoneyTransfer = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are ignored. If their value is an object or array, the
                        // outer loop reads past its tokens without matching any of them.
                        default:
                            break;
                    }
                }
            }

            // All seven flags are required, and they are checked in declaration order. When
            // several are missing the exception names the first: a body holding only
            // sepaInstantMoneyTransfer fails on domesticMoneyTransfer.
            if (!domesticMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class AccountInterfacePaymentCapabilities.", nameof(domesticMoneyTransfer));

            if (!domesticCollectiveMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class AccountInterfacePaymentCapabilities.", nameof(domesticCollectiveMoneyTransfer));

            if (!domesticFutureMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class AccountInterfacePaymentCapabilities.", nameof(domesticFutureMoneyTransfer));

            if (!domesticFutureCollectiveMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class AccountInterfacePaymentCapabilities.", nameof(domesticFutureCollectiveMoneyTransfer));

            if (!sepaInstantMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class AccountInterfacePaymentCapabilities.", nameof(sepaInstantMoneyTransfer));

            if (!sepaFutureMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class AccountInterfacePaymentCapabilities.", nameof(sepaFutureMoneyTransfer));

            if (!sepaFutureCollectiveMoneyTransfer.IsSet)
                throw new ArgumentException("Property is required for class AccountInterfacePaymentCapabilities.", nameof(sepaFutureCollectiveMoneyTransfer));

            // A set flag must also hold a value before it can be unwrapped to a plain bool for the
            // constructor.
            if (domesticMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticMoneyTransfer), "Property is not nullable for class AccountInterfacePaymentCapabilities.");

            if (domesticCollectiveMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticCollectiveMoneyTransfer), "Property is not nullable for class AccountInterfacePaymentCapabilities.");

            if (domesticFutureMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticFutureMoneyTransfer), "Property is not nullable for class AccountInterfacePaymentCapabilities.");

            if (domesticFutureCollectiveMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(domesticFutureCollectiveMoneyTransfer), "Property is not nullable for class AccountInterfacePaymentCapabilities.");

            if (sepaInstantMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaInstantMoneyTransfer), "Property is not nullable for class AccountInterfacePaymentCapabilities.");

            if (sepaFutureMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaFutureMoneyTransfer), "Property is not nullable for class AccountInterfacePaymentCapabilities.");

            if (sepaFutureCollectiveMoneyTransfer.Value == null)
                throw new ArgumentNullException(nameof(sepaFutureCollectiveMoneyTransfer), "Property is not nullable for class AccountInterfacePaymentCapabilities.");

            // Each flag is unwrapped twice, first from the Option to bool? and then from bool? to
            // bool, matching the constructor's plain bool parameters.
            return new AccountInterfacePaymentCapabilities(domesticMoneyTransfer.Value!.Value!, domesticCollectiveMoneyTransfer.Value!.Value!, domesticFutureMoneyTransfer.Value!.Value!, domesticFutureCollectiveMoneyTransfer.Value!.Value!, sepaInstantMoneyTransfer.Value!.Value!, sepaFutureMoneyTransfer.Value!.Value!, sepaFutureCollectiveMoneyTransfer.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AccountInterfacePaymentCapabilities" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountInterfacePaymentCapabilities"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AccountInterfacePaymentCapabilities accountInterfacePaymentCapabilities, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces; WriteProperties writes only the seven members inside
            // them.
            writer.WriteStartObject();

            WriteProperties(writer, accountInterfacePaymentCapabilities, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AccountInterfacePaymentCapabilities" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountInterfacePaymentCapabilities"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AccountInterfacePaymentCapabilities accountInterfacePaymentCapabilities, JsonSerializerOptions jsonSerializerOptions)
        {
            // No null checks are needed because every flag is a bool. All seven flags are always
            // written, and a false value is written as false rather than left out.
            writer.WriteBoolean("domesticMoneyTransfer", accountInterfacePaymentCapabilities.DomesticMoneyTransfer);

            writer.WriteBoolean("domesticCollectiveMoneyTransfer", accountInterfacePaymentCapabilities.DomesticCollectiveMoneyTransfer);

            writer.WriteBoolean("domesticFutureMoneyTransfer", accountInterfacePaymentCapabilities.DomesticFutureMoneyTransfer);

            writer.WriteBoolean("domesticFutureCollectiveMoneyTransfer", accountInterfacePaymentCapabilities.DomesticFutureCollectiveMoneyTransfer);

            writer.WriteBoolean("sepaInstantMoneyTransfer", accountInterfacePaymentCapabilities.SepaInstantMoneyTransfer);

            writer.WriteBoolean("sepaFutureMoneyTransfer", accountInterfacePaymentCapabilities.SepaFutureMoneyTransfer);

            // Keys are written with the same spelling that Read matches, so output from Write
            // reads back into the same seven values.
            writer.WriteBoolean("sepaFutureCollectiveMoneyTransfer", accountInterfacePaymentCapabilities.SepaFutureCollectiveMoneyTransfer);
        }
    }
}
