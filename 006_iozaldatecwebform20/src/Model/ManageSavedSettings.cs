using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A saved web form setting that a request may overwrite; currently supported: LoadOwnerData
    /// </summary>
    [JsonConverter(typeof(ManageSavedSettingsJsonConverter))]
    public enum ManageSavedSettings
    {
        /// <summary>
        /// Enum LOADOWNERDATA for value: LOAD_OWNER_DATA
        /// </summary>
        [EnumMember(Value = "LOAD_OWNER_DATA")]
        LOADOWNERDATA = 1
    }

    /// <summary>
    /// Converts <see cref="ManageSavedSettings"/> to and from the JSON value
    /// </summary>
    public static class ManageSavedSettingsValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="ManageSavedSettings"/>?
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ManageSavedSettings? FromStringOrDefault(string value)
        {
            if (value.Equals("LOAD_OWNER_DATA"))
                return ManageSavedSettings.LOADOWNERDATA;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="ManageSavedSettings"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(ManageSavedSettings value)
        {
            if (value == ManageSavedSettings.LOADOWNERDATA)
                return "LOAD_OWNER_DATA";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ManageSavedSettings"/>
    /// </summary>
    public class ManageSavedSettingsJsonConverter : JsonConverter<ManageSavedSettings>
    {
        /// <summary>
        /// Returns a <see cref="ManageSavedSettings"/> from the Json object
        /// </summary>
        public override ManageSavedSettings Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var rawValue = reader.GetString();

            ManageSavedSettings? result = rawValue == null
                ? null
                : ManageSavedSettingsValueConverter.FromStringOrDefault(rawValue);

            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="ManageSavedSettings"/> as a json object
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ManageSavedSettings manageSavedSettings, JsonSerializerOptions options)
        {
            writer.WriteStringValue(ManageSavedSettingsValueConverter.ToJsonValue(manageSavedSettings));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ManageSavedSettings"/>?
    /// </summary>
    public class ManageSavedSettingsNullableJsonConverter : JsonConverter<ManageSavedSettings?>
    {
        /// <summary>
        /// Returns a <see cref="ManageSavedSettings"/>? from the Json object
        /// </summary>
        public override ManageSavedSettings? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var rawValue = reader.GetString();

            return rawValue == null
                ? null
                : ManageSavedSettingsValueConverter.FromStringOrDefault(rawValue);
        }

        /// <summary>
        /// Writes the <see cref="ManageSavedSettings"/>? as a json object
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ManageSavedSettings? manageSavedSettings, JsonSerializerOptions options)
        {
            if (manageSavedSettings.HasValue)
                writer.WriteStringValue(ManageSavedSettingsValueConverter.ToJsonValue(manageSavedSettings.Value));
            else
                writer.WriteNullValue();
        }
    }
}
