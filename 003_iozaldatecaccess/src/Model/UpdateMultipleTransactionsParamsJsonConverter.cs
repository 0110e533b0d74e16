/*
 * Models the body of a bulk transaction update and reads and writes it with a hand-written
 * System.Text.Json converter. Every member is optional and held in an Option, so a property
 * missing from the JSON stays unset and is left out again when writing. Read collects the direct
 * members of one JSON object into local Options, refuses any that are set but null, and passes
 * them all to the constructor. Write wraps WriteProperties in an object, and WriteProperties emits
 * only the set members, in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// UpdateMultipleTransactionsParams
    /// </summary>
    [JsonConverter(typeof(UpdateMultipleTransactionsParamsJsonConverter))]
    public class UpdateMultipleTransactionsParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateMultipleTransactionsParams" /> class.
        /// </summary>
        /// <param name="isNew">isNew</param>
        /// <param name="isPotentialDuplicate">isPotentialDuplicate</param>
        /// <param name="categoryId">categoryId</param>
        /// <param name="trainCategorization">trainCategorization</param>
        /// <param name="labelIds">labelIds</param>
        /// <param name="ids">ids</param>
        /// <param name="accountIds">accountIds</param>
        public UpdateMultipleTransactionsParams(Option<bool?> isNew = default, Option<bool?> isPotentialDuplicate = default, Option<long?> categoryId = default, Option<bool?> trainCategorization = default, Option<List<long>?> labelIds = default, Option<List<long>?> ids = default, Option<List<long>?> accountIds = default)
        {
            // The Options are stored as given. With no arguments, every member is unset and Write
            // produces {}.
            IsNewOption = isNew;
            IsPotentialDuplicateOption = isPotentialDuplicate;
            CategoryIdOption = categoryId;
            TrainCategorizationOption = trainCategorization;
            // A later assignment through LabelIds, Ids or AccountIds replaces the whole Option. A
            // null assignment still counts as set, and WriteProperties rejects it.
            LabelIdsOption = labelIds;
            IdsOption = ids;
            AccountIdsOption = accountIds;
        }

        /// <summary>
        /// Used to track the state of IsNew
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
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
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<long>?> LabelIdsOption { get; private set; }

        /// <summary>
        /// Gets or sets the LabelIds
        /// </summary>
        [JsonPropertyName("labelIds")]
        public List<long>? LabelIds { get { return this.LabelIdsOption; } set { this.LabelIdsOption = new Option<List<long>?>(value); } }

        /// <summary>
        /// Used to track the state of Ids
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<long>?> IdsOption { get; private set; }

        /// <summary>
        /// Gets or sets the Ids
        /// </summary>
        [JsonPropertyName("ids")]
        public List<long>? Ids { get { return this.IdsOption; } set { this.IdsOption = new Option<List<long>?>(value); } }

        /// <summary>
        /// Used to track the state of AccountIds
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<long>?> AccountIdsOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountIds
        /// </summary>
        [JsonPropertyName("accountIds")]
        public List<long>? AccountIds { get { return this.AccountIdsOption; } set { this.AccountIdsOption = new Option<List<long>?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="UpdateMultipleTransactionsParams" />
    /// </summary>
    public class UpdateMultipleTransactionsParamsJsonConverter : JsonConverter<UpdateMultipleTransactionsParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="UpdateMultipleTransactionsParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UpdateMultipleTransactionsParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the starting token. Direct member names are at this depth plus
            // one, and the matching end token comes back to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object start or an array start, such as a top-level number or
            // string, is refused with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // This is kept so the loop stops only at the end token that matches the start, at the
            // same depth.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local begins unset, and none of them is required. Any subset of the members,
            // including none at all, yields an instance, so {} reads as an instance with
            // everything unset.
            Option<bool?> isNew = default;
            Option<bool?> isPotentialDuplicate = default;
            Option<long?> categoryId = default;
            Option<bool?> trainCategorization = default;
            Option<List<long>?> labelIds = default;
            Option<List<long>?> ids = default;
            Option<List<long>?> accountIds = default;

            // The loop reads until the matching end token. Tokens inside ignored values are
            // stepped over one pass at a time.
            while (utf8JsonReader.Read())
            {
                // An EndObject from a nested value is at a deeper depth and does not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: in {"meta":{"ids":[9]},"ids":[1,2]} the inner ids name is at depth 2
                // and is ignored, so only [1,2] is read into ids.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves to the value, so the list cases start on its StartArray and the
                    // deserializer consumes through to the EndArray.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive. A name such as "IsNew" falls to
                    // default and is ignored.
                    switch (propertyName)
                    {
                        case "isNew":
                            // The continue goes to the next loop pass, so a JSON null leaves isNew
                            // unset rather than set to null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            isNew = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isPotentialDuplicate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            isPotentialDuplicate = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "categoryId":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetInt64 needs a whole number within the long range. Both 1.5 and
                            // 9223372036854775808 throw FormatException, and a quoted number
                            // throws InvalidOperationException.
                            categoryId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "trainCategorization":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            trainCategorization = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "labelIds":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // Each element must be a JSON integer that fits in a long. An empty
                            // array gives an empty list, which counts as set and is written back
                            // as [].
                            labelIds = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ids":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            ids = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "accountIds":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            accountIds = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown members are ignored, along with everything nested inside them.
                        default:
                            break;
                    }
                }
            }

            // Each member that is set but null is refused. Because JSON nulls were skipped above,
            // an explicit null and a missing property both reach this point as unset.
            if (isNew.IsSet && isNew.Value == null)
                throw new ArgumentNullException(nameof(isNew), "Property is not nullable for class UpdateMultipleTransactionsParams.");

            if (isPotentialDuplicate.IsSet && isPotentialDuplicate.Value == null)
                throw new ArgumentNullException(nameof(isPotentialDuplicate), "Property is not nullable for class UpdateMultipleTransactionsParams.");

            if (categoryId.IsSet && categoryId.Value == null)
                throw new ArgumentNullException(nameof(categoryId), "Property is not nullable for class UpdateMultipleTransactionsParams.");

            if (trainCategorization.IsSet && trainCategorization.Value == null)
                throw new ArgumentNullException(nameof(trainCategorization), "Property is not nullable for class UpdateMultipleTransactionsParams.");

            if (labelIds.IsSet && labelIds.Value == null)
                throw new ArgumentNullException(nameof(labelIds), "Property is not nullable for class UpdateMultipleTransactionsParams.");

            if (ids.IsSet && ids.Value == null)
                throw new ArgumentNullException(nameof(ids), "Property is not nullable for class UpdateMultipleTransactionsParams.");

            if (accountIds.IsSet && accountIds.Value == null)
                throw new ArgumentNullException(nameof(accountIds), "Property is not nullable for class UpdateMultipleTransactionsParams.");

            // The Options are passed through exactly as read, so members that were absent stay
            // unset in the new instance.
            return new UpdateMultipleTransactionsParams(isNew, isPotentialDuplicate, categoryId, trainCategorization, labelIds, ids, accountIds);
        }

        /// <summary>
        /// Serializes a <see cref="UpdateMultipleTransactionsParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateMultipleTransactionsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UpdateMultipleTransactionsParams updateMultipleTransactionsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // With nothing set, the output is the empty object {}.
            writer.WriteStartObject();

            // WriteProperties adds no braces of its own, so it relies on the start and end object
            // written around it here.
            WriteProperties(writer, updateMultipleTransactionsParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="UpdateMultipleTransactionsParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateMultipleTransactionsParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UpdateMultipleTransactionsParams updateMultipleTransactionsParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Set list Options that hold null are rejected before any member is written.
            if (updateMultipleTransactionsParams.LabelIdsOption.IsSet && updateMultipleTransactionsParams.LabelIds == null)
                throw new ArgumentNullException(nameof(updateMultipleTransactionsParams.LabelIds), "Property is required for class UpdateMultipleTransactionsParams.");

            if (updateMultipleTransactionsParams.IdsOption.IsSet && updateMultipleTransactionsParams.Ids == null)
                throw new ArgumentNullException(nameof(updateMultipleTransactionsParams.Ids), "Property is required for class UpdateMultipleTransactionsParams.");

            if (updateMultipleTransactionsParams.AccountIdsOption.IsSet && updateMultipleTransactionsParams.AccountIds == null)
                throw new ArgumentNullException(nameof(updateMultipleTransactionsParams.AccountIds), "Property is required for class UpdateMultipleTransactionsParams.");

            // Scalars are written only when set. A set Option holding null has no guard above, so
            // the nullable unwrap throws InvalidOperationException.
            if (updateMultipleTransactionsParams.IsNewOption.IsSet)
                writer.WriteBoolean("isNew", updateMultipleTransactionsParams.IsNewOption.Value!.Value!);

            if (updateMultipleTransactionsParams.IsPotentialDuplicateOption.IsSet)
                writer.WriteBoolean("isPotentialDuplicate", updateMultipleTransactionsParams.IsPotentialDuplicateOption.Value!.Value!);

            // categoryId is written as a JSON number, which Read parses back with GetInt64.
            if (updateMultipleTransactionsParams.CategoryIdOption.IsSet)
                writer.WriteNumber("categoryId", updateMultipleTransactionsParams.CategoryIdOption.Value!.Value!);

            if (updateMultipleTransactionsParams.TrainCategorizationOption.IsSet)
                writer.WriteBoolean("trainCategorization", updateMultipleTransactionsParams.TrainCategorizationOption.Value!.Value!);

            // Example: with Ids set to a list holding 1 and 2 and nothing else set, Write outputs
            // {"ids":[1,2]}. labelIds and accountIds are omitted rather than written as null.
            if (updateMultipleTransactionsParams.LabelIdsOption.IsSet)
            {
                writer.WritePropertyName("labelIds");
                JsonSerializer.Serialize(writer, updateMultipleTransactionsParams.LabelIds, jsonSerializerOptions);
            }
            if (updateMultipleTransactionsParams.IdsOption.IsSet)
            {
                writer.WritePropertyName("ids");
                JsonSerializer.Serialize(writer, updateMultipleTransactionsParams.Ids, jsonSerializerOptions);
            }
            if (updateMultipleTransactionsParams.AccountIdsOption.IsSet)
            {
                writer.WritePropertyName("accountIds");
                // The list is serialized with the caller's options as the last member, and the
                // closing brace is left to Write.
                JsonSerializer.Serialize(writer, updateMultipleTransactionsParams.AccountIds, jsonSerializerOptions);
            }
        }
    }
}
