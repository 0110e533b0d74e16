/*
 * Converts ImportBankDetails to and from JSON, reading id as a 64-bit integer and search as a
 * string into Options and writing back only the set ones. The two fields treat JSON null
 * differently on read: a null id is left unset, while a null search is stored as set. So
 * {"id":null,"search":null} is written back as {"search":null}, with id dropped. Tokens nested in
 * unknown properties are skipped by comparing depths with the opening token.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ImportBankDetails" />
    /// </summary>
    public class ImportBankDetailsJsonConverter : JsonConverter<ImportBankDetails>
    {
        /// <summary>
        /// The Read method.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ImportBankDetails Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The opening depth marks which property names are direct members, one level deeper,
            // and which closing token ends the loop.
            var startingDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may begin the value; any other token ends reading with a
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            io.zaldatec.common.Client.Option<long?> id = default;
            io.zaldatec.common.Client.Option<string> search = default;

            while (utf8JsonReader.Read())
            {
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth)
                || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth))
                {
                    break;
                }

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null leaves id unset. Any other token goes to GetInt64, which
                            // throws InvalidOperationException for a non-number token and
                            // FormatException for a number that does not fit in a long, such as
                            // 1.5 or 9223372036854775808.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "search":
                            // Unlike id, a JSON null here is kept as a set option holding null,
                            // because GetString returns null and the result is wrapped regardless.
                            search = new io.zaldatec.common.Client.Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown names are ignored and are not written back.
                        default:
                            break;
                    }
                }
            }

            return new ImportBankDetails(id, search);
        }

        /// <summary>
        /// The Write method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importBankDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            ImportBankDetails importBankDetails,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, importBankDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The Write properties method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importBankDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            ImportBankDetails importBankDetails,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Unset writes nothing; the else pairs with the inner if, so only a set option holding
            // null writes "id": null, and a value is written as a JSON number.
            if (importBankDetails.IdOption.IsSet)
                if (importBankDetails.IdOption.Value != null)
                    writer.WriteNumber("id", importBankDetails.IdOption.Value.Value);
                else
                    writer.WriteNull("id");

            // search follows the same three-way rule, writing its value as a JSON string.
            if (importBankDetails.SearchOption.IsSet)
                if (importBankDetails.SearchOption.Value != null)
                    writer.WriteString("search", importBankDetails.Search);
                else
                    writer.WriteNull("search");
        }
    }
}
