#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
//using FileParameter = io.zaldatec.common.Client.FileParameter;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Contains additional data of a transaction. Available for banks providing 'CERTIS' format.
    /// </summary>
    public class CertisTransactionData : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CertisTransactionData" /> class.
        /// </summary>
        /// <param name="variableSymbol">The variable symbol..</param>
        /// <param name="constantSymbol">The constant symbol..</param>
        /// <param name="specificSymbol">The specific symbol..</param>
        [JsonConstructor]
        public CertisTransactionData(Option<string?> variableSymbol = default, Option<string?> constantSymbol = default, Option<string?> specificSymbol = default)
        {
            // Every symbol is optional. A default option means absent, and that key is left out
            // when written.
            VariableSymbolOption = variableSymbol;
            ConstantSymbolOption = constantSymbol;
            SpecificSymbolOption = specificSymbol;
        }

        /// <summary>
        /// Used to track the state of VariableSymbol
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> VariableSymbolOption { get; private set; }

        /// <summary>
        /// The variable symbol.
        /// </summary>
        /// <value>The variable symbol.</value>
        [JsonPropertyName("variableSymbol")]
        public string? VariableSymbol { get { return this.VariableSymbolOption; } set { this.VariableSymbolOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ConstantSymbol
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ConstantSymbolOption { get; private set; }

        /// <summary>
        /// The constant symbol.
        /// </summary>
        /// <value>The constant symbol.</value>
        [JsonPropertyName("constantSymbol")]
        public string? ConstantSymbol { get { return this.ConstantSymbolOption; } set { this.ConstantSymbolOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of SpecificSymbol
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SpecificSymbolOption { get; private set; }

        /// <summary>
        /// The specific symbol.
        /// </summary>
        /// <value>The specific symbol.</value>
        [JsonPropertyName("specificSymbol")]
        public string? SpecificSymbol { get { return this.SpecificSymbolOption; } set { this.SpecificSymbolOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CertisTransactionData {\n");
            // An unset or null symbol appends nothing after its label.
            sb.Append("  VariableSymbol: ").Append(VariableSymbol).Append("\n");
            sb.Append("  ConstantSymbol: ").Append(ConstantSymbol).Append("\n");
            sb.Append("  SpecificSymbol: ").Append(SpecificSymbol).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns true if object is validated correctly
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints apply to the symbols, so validation always succeeds.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CertisTransactionData" />
    /// </summary>
    public class CertisTransactionDataJsonConverter : JsonConverter<CertisTransactionData>
    {
        /// <summary>
        /// The method called to deserialize the payload into an instance of CertisTransactionData
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public override CertisTransactionData Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Same reading scheme as the other converters: start on the opening token, read only
            // direct properties, stop on the matching end token. Unknown keys are ignored and a
            // repeated key keeps its last value.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> variableSymbol = default;
            Option<string?> constantSymbol = default;
            Option<string?> specificSymbol = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "variableSymbol":
                            // GetString returns null for a JSON null token, so an explicit null
                            // gives a set option holding null. A number or other non-string token
                            // makes GetString throw InvalidOperationException.
                            variableSymbol = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "constantSymbol":
                            constantSymbol = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "specificSymbol":
                            specificSymbol = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // An explicit JSON null for any symbol is rejected here with ArgumentNullException,
            // not JsonException. Only an omitted key leaves a symbol unset.
            if (variableSymbol.IsSet && variableSymbol.Value == null)
                throw new ArgumentNullException(nameof(variableSymbol), "Property is not nullable for class CertisTransactionData.");

            if (constantSymbol.IsSet && constantSymbol.Value == null)
                throw new ArgumentNullException(nameof(constantSymbol), "Property is not nullable for class CertisTransactionData.");

            if (specificSymbol.IsSet && specificSymbol.Value == null)
                throw new ArgumentNullException(nameof(specificSymbol), "Property is not nullable for class CertisTransactionData.");

            // The options reach the constructor as read, so a missing key stays unset and is left
            // out again when written.
            return new CertisTransactionData(variableSymbol, constantSymbol, specificSymbol);
        }

        /// <summary>
        /// The method called to serialize the payload
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="certisTransactionData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CertisTransactionData certisTransactionData, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, certisTransactionData, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method called to serialize the CertisTransactionData properties into the payload
        /// </summary>
        /// <param name="certisTransactionData"></param>
        /// <param name="writer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CertisTransactionData certisTransactionData, JsonSerializerOptions jsonSerializerOptions)
        {
            // The setters wrap even a null in a new Option, which counts as set here, so such an
            // instance fails instead of writing JSON null. All three checks run before any
            // property is written, so a failure leaves only the opening brace emitted by Write.
            if (certisTransactionData.VariableSymbolOption.IsSet && certisTransactionData.VariableSymbol == null)
                throw new ArgumentNullException(nameof(certisTransactionData.VariableSymbol), "Property is required for class CertisTransactionData.");

            if (certisTransactionData.ConstantSymbolOption.IsSet && certisTransactionData.ConstantSymbol == null)
                throw new ArgumentNullException(nameof(certisTransactionData.ConstantSymbol), "Property is required for class CertisTransactionData.");

            if (certisTransactionData.SpecificSymbolOption.IsSet && certisTransactionData.SpecificSymbol == null)
                throw new ArgumentNullException(nameof(certisTransactionData.SpecificSymbol), "Property is required for class CertisTransactionData.");

            // Unset symbols are omitted entirely rather than written as null.
            if (certisTransactionData.VariableSymbolOption.IsSet)
                writer.WriteString("variableSymbol", certisTransactionData.VariableSymbol);

            if (certisTransactionData.ConstantSymbolOption.IsSet)
                writer.WriteString("constantSymbol", certisTransactionData.ConstantSymbol);

            if (certisTransactionData.SpecificSymbolOption.IsSet)
                writer.WriteString("specificSymbol", certisTransactionData.SpecificSymbol);
        }
    }
}
