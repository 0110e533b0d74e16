using System;
using System.Text.Json;
using System.Text.Json.Serialization;


namespace io.zaldatec.access.Model
{
    /// <summary>
    /// MsaStatus
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
    public enum MsaStatus
    {
        CHALLENGERESPONSEREQUIRED = 1,

        TWOSTEPPROCEDUREREQUIRED = 2,

        REDIRECTREQUIRED = 3,

        DECOUPLEDAUTHREQUIRED = 4,

        DECOUPLEDAUTHINPROGRESS = 5
    }

    /// <summary>
    /// Converts <see cref="MsaStatus"/> to and from JSON strings
    /// </summary>
    public static class MsaStatusValueConverter
    {
        /// <summary>
        /// Converts string to MsaStatus. Throws <see cref="NotImplementedException"></see> if inconvertible.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>MsaStatus</returns>
        public static MsaStatus FromString(string value)
        {
            // Equals here is an ordinal, case-sensitive match, so "redirect_required" is rejected.
            // A null value throws NullReferenceException.
            if (value.Equals("CHALLENGE_RESPONSE_REQUIRED"))
                return MsaStatus.CHALLENGERESPONSEREQUIRED;

            if (value.Equals("TWO_STEP_PROCEDURE_REQUIRED"))
                return MsaStatus.TWOSTEPPROCEDUREREQUIRED;

            if (value.Equals("REDIRECT_REQUIRED"))
                return MsaStatus.REDIRECTREQUIRED;

            if (value.Equals("DECOUPLED_AUTH_REQUIRED"))
                return MsaStatus.DECOUPLEDAUTHREQUIRED;

            if (value.Equals("DECOUPLED_AUTH_IN_PROGRESS"))
                return MsaStatus.DECOUPLEDAUTHINPROGRESS;

            // An unknown value throws NotImplementedException rather than a format error.
            // FromStringOrDefault is the variant that does not throw.
            throw new NotImplementedException($"Could not convert value to type MsaStatus: '{value}'");
        }

        /// <summary>
        /// Tries to convert value to enum. 
        /// </summary>
        /// <param name="value"></param>
        /// <returns>MsaStatus?</returns>
        public static MsaStatus? FromStringOrDefault(string value)
        {
            // These are the same five strings as in FromString and ToJsonValue. All three lists
            // must be kept in step when a status is added.
            if (value.Equals("CHALLENGE_RESPONSE_REQUIRED"))
                return MsaStatus.CHALLENGERESPONSEREQUIRED;

            if (value.Equals("TWO_STEP_PROCEDURE_REQUIRED"))
                return MsaStatus.TWOSTEPPROCEDUREREQUIRED;

            if (value.Equals("REDIRECT_REQUIRED"))
                return MsaStatus.REDIRECTREQUIRED;

            if (value.Equals("DECOUPLED_AUTH_REQUIRED"))
                return MsaStatus.DECOUPLEDAUTHREQUIRED;

            if (value.Equals("DECOUPLED_AUTH_IN_PROGRESS"))
                return MsaStatus.DECOUPLEDAUTHINPROGRESS;

            // Null marks an unrecognised string, and the JSON converters turn it into
            // JsonException.
            return null;
        }

        /// <summary>
        /// Converts MsaStatus to string. Throws <see cref="NotImplementedException"></see> if a value is not convertible.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>string</returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(MsaStatus value)
        {
            if (value == MsaStatus.CHALLENGERESPONSEREQUIRED)
                return "CHALLENGE_RESPONSE_REQUIRED";

            if (value == MsaStatus.TWOSTEPPROCEDUREREQUIRED)
                return "TWO_STEP_PROCEDURE_REQUIRED";

            if (value == MsaStatus.REDIRECTREQUIRED)
                return "REDIRECT_REQUIRED";

            if (value == MsaStatus.DECOUPLEDAUTHREQUIRED)
                return "DECOUPLED_AUTH_REQUIRED";

            if (value == MsaStatus.DECOUPLEDAUTHINPROGRESS)
                return "DECOUPLED_AUTH_IN_PROGRESS";

            // Only enum values outside the five named members reach this line, for example an
            // integer cast to MsaStatus.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="MsaStatus"/>
    /// </summary>
    public class MsaStatusJsonConverter : JsonConverter<MsaStatus>
    {
        /// <summary>
        /// The method called to deserialize <see cref="MsaStatus" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override MsaStatus Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException if the token is neither a string nor
            // null.
            string? rawValue = reader.GetString();

            // A JSON null and any unrecognised status both end in JsonException. A status the
            // service adds later therefore fails deserialization of the whole payload.
            MsaStatus? result = rawValue == null
                ? null
                : MsaStatusValueConverter.FromStringOrDefault(rawValue);

            if (result != null)
                return (MsaStatus)result;

            throw new JsonException();
        }

        /// <summary>
        /// The method called to serialize <see cref="MsaStatus" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="msaStatus"></param>
        /// <param name="options"></param>
        public override void Write(
            Utf8JsonWriter writer,
            MsaStatus msaStatus,
            JsonSerializerOptions options)
        {
            writer.WriteStringValue(MsaStatusValueConverter.ToJsonValue(msaStatus));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="MsaStatus?" />
    /// </summary>
    public class MsaStatusNullableJsonConverter : JsonConverter<MsaStatus?>
    {
        /// <summary>
        /// The method called to deserialize <see cref="MsaStatus?" />
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override MsaStatus? Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // If a JSON null reaches this method, it throws JsonException instead of returning
            // null, the same as the non-nullable converter.
            string? rawValue = reader.GetString();

            MsaStatus? result = rawValue == null
                ? null
                : MsaStatusValueConverter.FromStringOrDefault(rawValue);

            if (result != null)
                return (MsaStatus)result;

            throw new JsonException();
        }

        /// <summary>
        /// The method called to serialize <see cref="MsaStatus?"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="msaStatus"></param>
        /// <param name="options"></param>
        public override void Write(
            Utf8JsonWriter writer,
            MsaStatus? msaStatus,
            JsonSerializerOptions options)
        {
            writer.WriteStringValue(msaStatus.HasValue ? MsaStatusValueConverter.ToJsonValue(msaStatus.Value) : "null");
        }
    }
}
