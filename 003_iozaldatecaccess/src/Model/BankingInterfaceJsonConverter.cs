using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="BankingInterface"/>
    /// </summary>
    public class BankingInterfaceJsonConverter : JsonConverter<BankingInterface>
    {
        /// <summary>
        /// Returns a <see cref="BankingInterface"/> from the Json value
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override BankingInterface Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => (reader.GetString() is string rawValue ? BankingInterfaceValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

        /// <summary>
        /// Writes the Json value
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankingInterface"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, BankingInterface bankingInterface, JsonSerializerOptions options)
            => writer.WriteStringValue(BankingInterfaceValueConverter.ToJsonValue(bankingInterface));
    }
}
