using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BankConsentStatus?"/>
    /// </summary>
    public class BankConsentStatusNullableJsonConverter : JsonConverter<BankConsentStatus?>
    {
        /// <summary>
        /// Returns a <see cref="BankConsentStatus?"/> from the Json value
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override BankConsentStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => Enum.TryParse(reader.GetString(), out BankConsentStatus value) ? value : throw new JsonException();

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConsentStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, BankConsentStatus? bankConsentStatus, JsonSerializerOptions options)
            => writer.WriteStringValue(bankConsentStatus?.ToString() ?? "null");
    }
}
