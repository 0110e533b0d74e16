/*
 * Carries a set of optional changes for transactions and moves them to and from JSON through the
 * attached converter. All five values are wrapped in Options, so an instance records which fields
 * were actually supplied, not only their values, and the plain properties read from and write into
 * these wrappers. Read fills one local Option per known property and hands them to the constructor
 * with no required checks, so an empty JSON object yields an instance with nothing set.
 * WriteProperties then emits only fields that are set and non-null, so a round trip keeps the same
 * subset of fields.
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
    /// UpdateTransactionsParams
    /// </summary>
    [JsonConverter(typeof(UpdateTransactionsParamsJsonConverter))]
    public class UpdateTransactionsParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateTransactionsParams" /> class.
        /// </summary>
        /// <param name="isNew">isNew.</param>
        /// <param name="isPotentialDuplicate">isPotentialDuplicate.</param>
        /// <param name="categoryId">categoryId.</param>
        /// <param name="trainCategorization">trainCategorization.</param>
        /// <param name="labelIds">labelIds.</param>
        [JsonConstructor]
        public UpdateTransactionsParams(Option<bool?> isNew = default, Option<bool?> isPotentialDuplicate = default, Option<long?> categoryId = default, Option<bool?> trainCategorization = default, Option<List<long>?> labelIds = default)
        {
            // Options are stored as passed, so omitting a constructor argument leaves that field
            // unset and it is then left out of the JSON.
            IsNewOption = isNew;
            IsPotentialDuplicateOption = isPotentialDuplicate;
            CategoryIdOption = categoryId;
            TrainCategorizationOption = trainCategorization;
            LabelIdsOption = labelIds;
        }

        /// <summary>
        /// Used to track the state of IsNew
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> IsNewOption { get; private set; }

        /// <summary>
        /// Gets or sets the IsNew
        /// </summary>
        [JsonPropertyName("isNew")]
        public bool? IsNew { get { return this.IsNewOption; } set { this.IsNewOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of IsPotentialDuplicate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> IsPotentialDuplicateOption { get; private set; }

        /// <summary>
        /// Gets or sets the IsPotentialDuplicate
        /// </summary>
        [JsonPropertyName("isPotentialDuplicate")]
        public bool? IsPotentialDuplicate { get { return this.IsPotentialDuplicateOption; } set { this.IsPotentialDuplicateOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of CategoryId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> CategoryIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public long? CategoryId { get { return this.CategoryIdOption; } set { this.CategoryIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Used to track the state of TrainCategorization
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> TrainCategorizationOption { get; private set; }

        /// <summary>
        /// Gets or sets the TrainCategorization
        /// </summary>
        [JsonPropertyName("trainCategorization")]
        public bool? TrainCategorization { get { return this.TrainCategorizationOption; } set { this.TrainCategorizationOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of LabelIds
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<long>?> LabelIdsOption { get; private set; }

        /// <summary>
        /// Gets or sets the LabelIds
        /// </summary>
        [JsonPropertyName("labelIds")]
        public List<long>? LabelIds { get { return this.LabelIdsOption; } set { this.LabelIdsOption = new Option<List<long>?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="UpdateTransactionsParams" />
    /// </summary>
    public class UpdateTransactionsParamsJsonConverter : JsonConverter<UpdateTransactionsParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="UpdateTransactionsParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UpdateTransactionsParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembered so that only this object's own closing token and its direct property
            // names are acted on; tokens of nested values sit deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a scalar or null start throws
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All start unset, and a property that is missing or given as JSON null stays unset,
            // so null and absent end up alike here.
            Option<bool?> isNew = default;
            Option<bool?> isPotentialDuplicate = default;
            Option<long?> categoryId = default;
            Option<bool?> trainCategorization = default;
            Option<List<long>?> labelIds = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but property names never sit directly inside an
                // array, so such input ends here with every field unset.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Matches names one level below the start only; names inside the values of unknown
                // properties are deeper and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value token, which each case reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "isNew":
                            // GetBoolean throws if the value token is anything but true or false,
                            // for example the string "true".
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isNew = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isPotentialDuplicate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isPotentialDuplicate = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "categoryId":
                            // GetInt64 throws if the number does not fit a long or has a fraction,
                            // for example 1.5.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                categoryId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "trainCategorization":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                trainCategorization = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "labelIds":
                            // Deserialize reads the whole array and leaves the reader on its
                            // closing bracket, one level deeper than the start, so that bracket
                            // does not end the outer loop. For {"labelIds":[1,2]}, the reader
                            // stops on the ] at depth 1, the next Read reaches the } at depth 0,
                            // and the loop ends.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                labelIds = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored, and the loop reads past their values.
                        default:
                            break;
                    }
                }
            }

            // No field is required, so no checks follow and the Options go to the constructor as
            // read.
            return new UpdateTransactionsParams(isNew, isPotentialDuplicate, categoryId, trainCategorization, labelIds);
        }

        /// <summary>
        /// Serializes a <see cref="UpdateTransactionsParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateTransactionsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UpdateTransactionsParams updateTransactionsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only frames the object; WriteProperties emits the fields and can also be
            // called by itself to add them to an object the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, updateTransactionsParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UpdateTransactionsParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateTransactionsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UpdateTransactionsParams updateTransactionsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each field is written only when set and non-null, so setting IsNew to null through
            // the property marks it set but still omits it. For example, reading
            // {"isNew":true,"categoryId":null} and writing it back gives {"isNew":true}.
            if (updateTransactionsParams.IsNewOption.IsSet && updateTransactionsParams.IsNewOption.Value != null)
                writer.WriteBoolean("isNew", updateTransactionsParams.IsNewOption.Value!.Value);

            if (updateTransactionsParams.IsPotentialDuplicateOption.IsSet && updateTransactionsParams.IsPotentialDuplicateOption.Value != null)
                writer.WriteBoolean("isPotentialDuplicate", updateTransactionsParams.IsPotentialDuplicateOption.Value!.Value);

            if (updateTransactionsParams.CategoryIdOption.IsSet && updateTransactionsParams.CategoryIdOption.Value != null)
                writer.WriteNumber("categoryId", updateTransactionsParams.CategoryIdOption.Value!.Value);

            if (updateTransactionsParams.TrainCategorizationOption.IsSet && updateTransactionsParams.TrainCategorizationOption.Value != null)
                writer.WriteBoolean("trainCategorization", updateTransactionsParams.TrainCategorizationOption.Value!.Value);

            // An empty but non-null list counts as set and is written as []; the list goes through
            // the supplied serializer options.
            if (updateTransactionsParams.LabelIdsOption.IsSet && updateTransactionsParams.LabelIdsOption.Value != null)
            {
                writer.WritePropertyName("labelIds");
                JsonSerializer.Serialize(writer, updateTransactionsParams.LabelIds, jsonSerializerOptions);
            }
        }
    }
}
