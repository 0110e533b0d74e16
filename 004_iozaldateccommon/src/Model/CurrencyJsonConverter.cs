namespace io.zaldatec.common.Model
{
    /// <summary>
    /// A Json converter for the <see cref="Currency"/> enum.
    /// </summary>
    public class CurrencyJsonConverter : System.Text.Json.Serialization.JsonConverter<Currency>
    {
        /// <summary>
        /// Reads a <see cref="Currency"/> instance from the Reader. 
        /// </summary>
        public override Currency Read(ref System.Text.Json.Utf8JsonReader reader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // GetString throws for tokens that are neither strings nor null; a JSON null gives a
            // null raw value here.
            string? rawValue = reader.GetString();
            Currency? value = rawValue == null
                      ? null
                      : CurrencyValueConverter.FromStringOrDefault(rawValue);

            // Both a JSON null and text for which the lookup yields null end in a JsonException.
            return value ?? throw new System.Text.Json.JsonException();
        }

        /// <summary>
        /// Writes a <see cref="Currency"/> instance to the Writer.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, Currency currency, System.Text.Json.JsonSerializerOptions options)
        {
            // Writes the enum member name as ToString produces it.
            writer.WriteStringValue(currency.ToString());
        }
    }

    /// <summary>
    /// A Json converter for a nullable <see cref="Currency"/>.
    /// </summary>
    public class CurrencyNullableJsonConverter : System.Text.Json.Serialization.JsonConverter<Currency?>
    {
        /// <summary>
        /// Reads a <see cref="Currency"/> instance from the Reader. 
        /// </summary>
        public override Currency? Read(ref System.Text.Json.Utf8JsonReader reader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();
            Currency? value = rawValue == null
                      ? null
                      : CurrencyValueConverter.FromStringOrDefault(rawValue);

            // A JSON null reaching this reader is not mapped to a null result; it ends in the same
            // JsonException as unknown text.
            return value ?? throw new System.Text.Json.JsonException();
        }

        /// <summary>
        /// Writes a <see cref="Currency"/> instance to the Writer.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, Currency? currency, System.Text.Json.JsonSerializerOptions options)
        {
            // A null currency is written as the string "null", not as a JSON null token.
            writer.WriteStringValue(currency?.ToString() ?? "null");
        }
    }
}
