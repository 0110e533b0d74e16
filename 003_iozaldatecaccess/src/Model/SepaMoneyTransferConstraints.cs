using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System.Text.Json;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// The available requirements for SEPA money transfer orders for this bank connection
    /// </summary>
    public class SepaMoneyTransferConstraints : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SepaMoneyTransferConstraints" /> class.
        /// </summary>
        /// <param name="mandatoryFields">The fields that are mandatory in SEPA money transfer orders..</param>
        /// <param name="purposeOrEndToEndId">If true, either the &#x60;purpose&#x60; or &#x60;endToEndId&#x60; field is mandatory in SEPA transfer money orders..</param>
        /// <param name="maxCollectiveOrders">The maximum number of SEPA transfer orders that can be included in one SEPA collective transfer order..</param>
        /// <param name="maxPurposeLength">Maximum number of characters allowed in the &#x60;purpose&#x60; field of SEPA money transfer orders..</param>
        [JsonConstructor]
        public SepaMoneyTransferConstraints(Option<SepaMoneyTransferMandatoryFields> mandatoryFields = default, Option<bool?> purposeOrEndToEndId = default, Option<int?> maxCollectiveOrders = default, Option<int?> maxPurposeLength = default)
        {
            // Each Option is stored as passed, so a property left at default stays unset and is
            // left out when written, which is different from one set explicitly.
            MandatoryFieldsOption = mandatoryFields;
            PurposeOrEndToEndIdOption = purposeOrEndToEndId;
            MaxCollectiveOrdersOption = maxCollectiveOrders;
            MaxPurposeLengthOption = maxPurposeLength;
        }

        /// <summary>
        /// Used to track the state of MandatoryFields
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SepaMoneyTransferMandatoryFields> MandatoryFieldsOption { get; private set; }

        /// <summary>
        /// The fields that are mandatory in SEPA money transfer orders.
        /// </summary>
        /// <value>The fields that are mandatory in SEPA money transfer orders.</value>
        [JsonPropertyName("mandatoryFields")]
        public SepaMoneyTransferMandatoryFields MandatoryFields { get { return this.MandatoryFieldsOption; } set { this.MandatoryFieldsOption = new io.zaldatec.common.Client.Option<SepaMoneyTransferMandatoryFields>(value); } }

        /// <summary>
        /// Used to track the state of PurposeOrEndToEndId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PurposeOrEndToEndIdOption { get; private set; }

        /// <summary>
        /// If true, either the &#x60;purpose&#x60; or &#x60;endToEndId&#x60; field is mandatory in SEPA transfer money orders.
        /// </summary>
        /// <value>If true, either the &#x60;purpose&#x60; or &#x60;endToEndId&#x60; field is mandatory in SEPA transfer money orders.</value>
        [JsonPropertyName("purposeOrEndToEndId")]
        public bool? PurposeOrEndToEndId { get { return this.PurposeOrEndToEndIdOption; } set { this.PurposeOrEndToEndIdOption = new io.zaldatec.common.Client.Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of MaxCollectiveOrders
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> MaxCollectiveOrdersOption { get; private set; }

        /// <summary>
        /// The maximum number of SEPA transfer orders that can be included in one SEPA collective transfer order.
        /// </summary>
        /// <value>The maximum number of SEPA transfer orders that can be included in one SEPA collective transfer order.</value>
        [JsonPropertyName("maxCollectiveOrders")]
        public int? MaxCollectiveOrders { get { return this.MaxCollectiveOrdersOption; } set { this.MaxCollectiveOrdersOption = new io.zaldatec.common.Client.Option<int?>(value); } }

        /// <summary>
        /// Used to track the state of MaxPurposeLength
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> MaxPurposeLengthOption { get; private set; }

        /// <summary>
        /// Maximum number of characters allowed in the &#x60;purpose&#x60; field of SEPA money transfer orders.
        /// </summary>
        /// <value>Maximum number of characters allowed in the &#x60;purpose&#x60; field of SEPA money transfer orders.</value>
        [JsonPropertyName("maxPurposeLength")]
        public int? MaxPurposeLength { get { return this.MaxPurposeLengthOption; } set { this.MaxPurposeLengthOption = new io.zaldatec.common.Client.Option<int?>(value); } }

        /// <summary>
        /// Returns a string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SepaMoneyTransferConstraints {\n");
            sb.Append("  MandatoryFields: ").Append(MandatoryFields).Append("\n");
            sb.Append("  PurposeOrEndToEndId: ").Append(PurposeOrEndToEndId).Append("\n");
            sb.Append("  MaxCollectiveOrders: ").Append(MaxCollectiveOrders).Append("\n");
            sb.Append("  MaxPurposeLength: ").Append(MaxPurposeLength).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked here, so any values for the limits, including zero or negative
            // numbers, pass validation.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SepaMoneyTransferConstraints" />
    /// </summary>
    public class SepaMoneyTransferConstraintsJsonConverter : JsonConverter<SepaMoneyTransferConstraints>
    {
        /// <summary>
        /// Deserializes json to <see cref="SepaMoneyTransferConstraints" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SepaMoneyTransferConstraints Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded so that only the matching closing token
            // ends the loop, and only properties one level deeper are taken as this object's own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted as well as an object start; inside an array no token is a
            // property name at the next depth, so every property stays unset.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<SepaMoneyTransferMandatoryFields> mandatoryFields = default;
            Option<bool?> purposeOrEndToEndId = default;
            Option<int?> maxCollectiveOrders = default;
            Option<int?> maxPurposeLength = default;

            // If the input runs out before the matching end token, the loop simply stops and
            // whatever has been read so far is used.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names at deeper levels belong to nested values and are skipped here,
                // because the depth must be exactly one below the starting depth.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value, so every case
                    // below reads the value token directly.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // A JSON null leaves the option unset, so an explicit null and a missing
                        // key give the same result.
                        case "mandatoryFields":
                            // The nested object is read with the same serializer options, so any
                            // converter registered for SepaMoneyTransferMandatoryFields is used
                            // for it.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                mandatoryFields = new Option<SepaMoneyTransferMandatoryFields>(JsonSerializer.Deserialize<SepaMoneyTransferMandatoryFields>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "purposeOrEndToEndId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                purposeOrEndToEndId = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "maxCollectiveOrders":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                maxCollectiveOrders = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "maxPurposeLength":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                maxPurposeLength = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        // Unknown keys are ignored; if an unknown key holds an object or array,
                        // its contents are passed over because their depth does not match.
                        default:
                            break;
                    }
                }
            }

            // Because nulls are never stored above, these checks only fail if the nested
            // deserializer returns null or the code above is changed.
            if (mandatoryFields.IsSet && mandatoryFields.Value == null)
                throw new ArgumentNullException(nameof(mandatoryFields), "Property is not nullable for class SepaMoneyTransferConstraints.");

            if (purposeOrEndToEndId.IsSet && purposeOrEndToEndId.Value == null)
                throw new ArgumentNullException(nameof(purposeOrEndToEndId), "Property is not nullable for class SepaMoneyTransferConstraints.");

            if (maxCollectiveOrders.IsSet && maxCollectiveOrders.Value == null)
                throw new ArgumentNullException(nameof(maxCollectiveOrders), "Property is not nullable for class SepaMoneyTransferConstraints.");

            if (maxPurposeLength.IsSet && maxPurposeLength.Value == null)
                throw new ArgumentNullException(nameof(maxPurposeLength), "Property is not nullable for class SepaMoneyTransferConstraints.");

            return new SepaMoneyTransferConstraints(mandatoryFields, purposeOrEndToEndId, maxCollectiveOrders, maxPurposeLength);
        }

        /// <summary>
        /// Serializes a <see cref="SepaMoneyTransferConstraints" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sepaMoneyTransferConstraints"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SepaMoneyTransferConstraints sepaMoneyTransferConstraints, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, sepaMoneyTransferConstraints, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SepaMoneyTransferConstraints" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="sepaMoneyTransferConstraints"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SepaMoneyTransferConstraints sepaMoneyTransferConstraints, JsonSerializerOptions jsonSerializerOptions)
        {
            // An option set to null, for example through the MandatoryFields setter, throws here
            // instead of writing a JSON null.
            if (sepaMoneyTransferConstraints.MandatoryFieldsOption.IsSet && sepaMoneyTransferConstraints.MandatoryFields == null)
                throw new ArgumentNullException(nameof(sepaMoneyTransferConstraints.MandatoryFields), "Property is required for class SepaMoneyTransferConstraints.");

            if (sepaMoneyTransferConstraints.MandatoryFieldsOption.IsSet)
            {
                writer.WritePropertyName("mandatoryFields");
                // The nested object is written through the serializer with the same options, so
                // its own converter controls its shape.
                JsonSerializer.Serialize(writer, sepaMoneyTransferConstraints.MandatoryFields, jsonSerializerOptions);
            }
            if (sepaMoneyTransferConstraints.PurposeOrEndToEndIdOption.IsSet)
                writer.WriteBoolean("purposeOrEndToEndId", sepaMoneyTransferConstraints.PurposeOrEndToEndIdOption.Value.Value);

            if (sepaMoneyTransferConstraints.MaxCollectiveOrdersOption.IsSet)
                writer.WriteNumber("maxCollectiveOrders", sepaMoneyTransferConstraints.MaxCollectiveOrdersOption.Value.Value);

            if (sepaMoneyTransferConstraints.MaxPurposeLengthOption.IsSet)
                writer.WriteNumber("maxPurposeLength", sepaMoneyTransferConstraints.MaxPurposeLengthOption.Value.Value);
        }
    }
}
