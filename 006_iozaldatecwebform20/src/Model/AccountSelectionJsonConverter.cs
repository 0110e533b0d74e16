/*
 * Reads and writes AccountSelection as JSON with System.Text.Json, and keeps track of which of its
 * two values appeared. Read walks the reader token by token, collects "mode" and "preselected"
 * into Option locals and hands both to the constructor. Write wraps WriteProperties in an object's
 * braces, and WriteProperties can also emit the two properties into an object the caller has
 * already opened.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="AccountSelection" />
    /// </summary>
    public class AccountSelectionJsonConverter : JsonConverter<AccountSelection>
    {
        /// <summary>
        /// Deserializes json to <see cref="AccountSelection" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override AccountSelection Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth marks this value's own level. The loop stops at the closing token
            // back at this depth, and only property names exactly one level deeper are read, so
            // properties of nested objects under unknown keys are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;
            
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<AccountSelection.ModeEnum?> mode = default;
            Option<bool?> preselected = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value so the cases below read the
                    // value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "mode":
                            string? modeRawValue = utf8JsonReader.GetString();

                            // A JSON null for mode leaves it unset; continue goes on to the next
                            // loop step just as break would.
                            if (modeRawValue == null)
                                continue;

                            // An unrecognised string such as "ALL" makes
                            // ModeEnumFromStringOrDefault return null, so mode ends up set but
                            // holding null instead of throwing.
                            mode = new Option<AccountSelection.ModeEnum?>(AccountSelection.ModeEnumFromStringOrDefault(modeRawValue));

                            break;
                        case "preselected":
                            // A null token leaves preselected unset; GetBoolean throws for any
                            // token other than true or false.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                preselected = new Option<bool?>(utf8JsonReader.GetBoolean());

                            break;
                        default:
                            break;
                    }
                }
            }

            return new AccountSelection(mode, preselected);
        }

        /// <summary>
        /// Serializes a <see cref="AccountSelection" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountSelection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AccountSelection accountSelection, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, accountSelection, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="AccountSelection" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountSelection"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AccountSelection accountSelection, JsonSerializerOptions jsonSerializerOptions)
        {
            // Mode is written on every call, as its JSON string when ModeEnumToJsonValue returns
            // one and as null otherwise.
            var modeRawValue = AccountSelection.ModeEnumToJsonValue(accountSelection.ModeOption.Value);
            if (modeRawValue != null)
                writer.WriteString("mode", modeRawValue);
            else
                writer.WriteNull("mode");

            // Preselected is left out entirely when unset, and written as null when set to null.
            if (accountSelection.PreselectedOption.IsSet)
                if (accountSelection.PreselectedOption.Value != null)
                    writer.WriteBoolean("preselected", accountSelection.PreselectedOption.Value!.Value);
                else
                    writer.WriteNull("preselected");
        }
    }
}
