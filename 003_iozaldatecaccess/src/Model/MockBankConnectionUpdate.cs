/*
 * Holds a required connection id and banking interface, an optional flag and an optional list of
 * MockAccountData, and converts it to and from a JSON object with System.Text.Json. The two
 * optional members are each kept in an Option so that a member never given can be told from one
 * set to null, and their setters always mark the option set. Read gathers the top-level
 * properties, maps the interface from its string form through BankingInterfaceValueConverter,
 * checks presence and then non-null for both required members, and builds the object. Write
 * mirrors this, leaving out optional members that are unset or null, and passes the list to
 * JsonSerializer with the same options.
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
    /// MockBankConnectionUpdate
    /// </summary>
    [JsonConverter(typeof(MockBankConnectionUpdateJsonConverter))]
    public class MockBankConnectionUpdate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MockBankConnectionUpdate" /> class.
        /// </summary>
        /// <param name="bankConnectionId">bankConnectionId (required).</param>
        /// <param name="bankingInterface">bankingInterface (required).</param>
        /// <param name="simulateBankLoginError">simulateBankLoginError.</param>
        /// <param name="mockAccountsData">mockAccountsData.</param>
        [JsonConstructor]
        public MockBankConnectionUpdate(long bankConnectionId, BankingInterface bankingInterface, Option<bool?> simulateBankLoginError = default, Option<List<MockAccountData>?> mockAccountsData = default)
        {
            BankConnectionId = bankConnectionId;
            BankingInterface = bankingInterface;
            SimulateBankLoginErrorOption = simulateBankLoginError;
            // Optional arguments left at their defaults keep both options unset, so
            // WriteProperties writes neither member.
            MockAccountsDataOption = mockAccountsData;
        }

        /// <summary>
        /// Gets or sets the BankConnectionId
        /// </summary>
        [JsonPropertyName("bankConnectionId")]
        public long BankConnectionId { get; set; }

        /// <summary>
        /// Gets or sets the BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// Used to track the state of SimulateBankLoginError
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SimulateBankLoginErrorOption { get; private set; }

        /// <summary>
        /// Gets or sets the SimulateBankLoginError
        /// </summary>
        [JsonPropertyName("simulateBankLoginError")]
        public bool? SimulateBankLoginError { get { return this.SimulateBankLoginErrorOption; } set { this.SimulateBankLoginErrorOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of MockAccountsData
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<MockAccountData>?> MockAccountsDataOption { get; private set; }

        /// <summary>
        /// Gets or sets the MockAccountsData
        /// </summary>
        [JsonPropertyName("mockAccountsData")]
        public List<MockAccountData>? MockAccountsData { get { return this.MockAccountsDataOption; } set { this.MockAccountsDataOption = new Option<List<MockAccountData>?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="MockBankConnectionUpdate" />
    /// </summary>
    public class MockBankConnectionUpdateJsonConverter : JsonConverter<MockBankConnectionUpdate>
    {
        /// <summary>
        /// Deserializes json to <see cref="MockBankConnectionUpdate" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override MockBankConnectionUpdate Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Marks the depth of the start token, so only its matching end token ends the loop,
            // not the end of the nested account list.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> bankConnectionId = default;
            // Held as a nullable so the option can also record a null result from the interface
            // converter, which the check below then rejects.
            Option<BankingInterface?> bankingInterface = default;
            Option<bool?> simulateBankLoginError = default;
            Option<List<MockAccountData>?> mockAccountsData = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Properties of unknown nested values sit deeper than one level and fail this
                // test, so they are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "bankConnectionId":
                            // A JSON null leaves the id unset, so it falls to the required check;
                            // a number that does not fit in a long makes GetInt64 throw.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankConnectionId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankingInterface":
                            // A JSON null makes GetString return null, so the interface stays
                            // unset and the required check throws; a number token makes GetString
                            // throw. When FromStringOrDefault yields null for the text, the option
                            // is set but empty and the not-null check below throws.
                            if (utf8JsonReader.GetString() is string bankingInterfaceRawValue)
                                bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        case "simulateBankLoginError":
                            // GetBoolean accepts only true and false tokens; a string such as
                            // "true" makes it throw.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                simulateBankLoginError = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "mockAccountsData":
                            // The nested deserializer consumes the whole array, leaving the reader
                            // on its closing bracket for the next loop pass.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                mockAccountsData = new Option<List<MockAccountData>?>(JsonSerializer.Deserialize<List<MockAccountData>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for both required members before either is checked for null; for
            // example, a body with a bankConnectionId but no bankingInterface throws
            // ArgumentException naming bankingInterface.
            if (!bankConnectionId.IsSet)
                throw new ArgumentException("Property is required for class MockBankConnectionUpdate.", nameof(bankConnectionId));

            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class MockBankConnectionUpdate.", nameof(bankingInterface));

            if (bankConnectionId.Value == null)
                throw new ArgumentNullException(nameof(bankConnectionId), "Property is not nullable for class MockBankConnectionUpdate.");

            // From Read, an empty interface can only come from a string that the value converter
            // turned into null.
            if (bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class MockBankConnectionUpdate.");

            // Each double Value unwraps the Option and then the nullable; the checks above have
            // shown both are set and not null.
            return new MockBankConnectionUpdate(bankConnectionId.Value!.Value!, bankingInterface.Value!.Value!, simulateBankLoginError, mockAccountsData);
        }

        /// <summary>
        /// Serializes a <see cref="MockBankConnectionUpdate" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mockBankConnectionUpdate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MockBankConnectionUpdate mockBankConnectionUpdate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, mockBankConnectionUpdate, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="MockBankConnectionUpdate" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mockBankConnectionUpdate"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, MockBankConnectionUpdate mockBankConnectionUpdate, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteNumber("bankConnectionId", mockBankConnectionUpdate.BankConnectionId);

            // The interface is written as the text form from BankingInterfaceValueConverter, the
            // same form Read parses, not as the enum's number.
            writer.WriteString("bankingInterface", BankingInterfaceValueConverter.ToJsonValue(mockBankConnectionUpdate.BankingInterface));

            // Only an unset or null flag is omitted; false is still written, e.g.
            // SimulateBankLoginError = false gives "simulateBankLoginError": false.
            if (mockBankConnectionUpdate.SimulateBankLoginErrorOption.IsSet && mockBankConnectionUpdate.SimulateBankLoginErrorOption.Value != null)
                writer.WriteBoolean("simulateBankLoginError", mockBankConnectionUpdate.SimulateBankLoginErrorOption.Value!.Value);

            // An empty list is still written as []; only an unset or null list is left out.
            if (mockBankConnectionUpdate.MockAccountsDataOption.IsSet && mockBankConnectionUpdate.MockAccountsDataOption.Value != null)
            {
                writer.WritePropertyName("mockAccountsData");
                JsonSerializer.Serialize(writer, mockBankConnectionUpdate.MockAccountsData, jsonSerializerOptions);
            }
        }
    }
}
