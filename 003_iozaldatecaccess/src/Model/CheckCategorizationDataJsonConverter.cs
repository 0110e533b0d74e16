/*
 * Converts the check-categorization request body to and from JSON with System.Text.Json. Read
 * scans one JSON object for its top-level transactionData key and hands that array to the
 * serializer to build the list of transaction entries. It fails if the key is missing. Write emits
 * the list back under the same key, again through the serializer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
//using FileParameter = io.zaldatec.common.Client.FileParameter;
//using OpenAPIDateConverter = io.zaldatec.common.Client.OpenAPIDateConverter;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Transaction data for check categorization.
    /// </summary>
    public class CheckCategorizationDataJsonConverter : JsonConverter<CheckCategorizationData>
    {
        /// <summary>
        /// Deserializes json to <see cref="CheckCategorizationData"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CheckCategorizationData Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the body's starting depth: keys count only one level below it, and the loop
            // ends at the closing token that returns to this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // It stays unset unless a non-null transactionData value is read.
            Option<List<CheckCategorizationTransactionData>> transactionData = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside the transaction entries sit at least two levels deeper, so only the
                // body's own keys reach the switch.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "transactionData":
                            // A JSON null is skipped and leaves the Option unset, so
                            // {"transactionData":null} fails below as a missing property
                            // (ArgumentException), not as a null one. Otherwise the serializer
                            // reads the whole array with the same options, so converters for the
                            // element type apply. It leaves the reader on the closing bracket, and
                            // an empty array gives an empty list, which is accepted.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                transactionData = new Option<List<CheckCategorizationTransactionData>>(JsonSerializer.Deserialize<List<CheckCategorizationTransactionData>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            if (!transactionData.IsSet)
                throw new ArgumentException("Property is required for class CheckCategorizationData.", nameof(transactionData));

            if (transactionData.IsSet && transactionData.Value == null)
                throw new ArgumentNullException(nameof(transactionData), "Property is not nullable for class CheckCategorizationData.");
            
            return new CheckCategorizationData(transactionData.Value);
        }

        /// <summary>
        /// Serializes a <see cref="CheckCategorizationData"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="checkCategorizationData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CheckCategorizationData checkCategorizationData, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, checkCategorizationData, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CheckCategorizationData"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="checkCategorizationData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CheckCategorizationData checkCategorizationData, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is rejected before the key is written; an empty list is written as [].
            if (checkCategorizationData.TransactionData == null)
                throw new ArgumentNullException(nameof(checkCategorizationData.TransactionData), "Property is required for class CheckCategorizationData.");

            writer.WritePropertyName("transactionData");
            // The elements are written by the serializer with the caller's options, so the element
            // type's own converter settings are used.
            JsonSerializer.Serialize(writer, checkCategorizationData.TransactionData, jsonSerializerOptions);
        }
    }
}
