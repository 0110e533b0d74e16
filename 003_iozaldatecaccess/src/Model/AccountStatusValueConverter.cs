using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// Converts <see cref="AccountStatus" /> to and from the JSON value
    /// </summary>
    public static class AccountStatusValueConverter {
        /// <summary>
        /// Converts the json value to the <see cref="AccountStatus" />
        /// </summary>
        public static AccountStatus FromString(string value)
        {
            // Matching is exact and case-sensitive, so "updated" does not match. JSON names keep
            // their underscores while enum names drop them: "DOWNLOAD_IN_PROGRESS" maps to
            // DOWNLOADINPROGRESS. A null value throws NullReferenceException here.
            if (value.Equals("UPDATED"))
                return AccountStatus.UPDATED;

            if (value.Equals("UPDATED_FIXED"))
                return AccountStatus.UPDATEDFIXED;

            if (value.Equals("DOWNLOAD_IN_PROGRESS"))
                return AccountStatus.DOWNLOADINPROGRESS;

            if (value.Equals("DOWNLOAD_FAILED"))
                return AccountStatus.DOWNLOADFAILED;

            if (value.Equals("DEPRECATED"))
                return AccountStatus.DEPRECATED;

            // Unknown strings throw here, while FromStringOrDefault returns null for the same
            // input.
            throw new NotImplementedException($"Could not convert value to type AccountStatus: '{value}'");
        }

        /// <summary>
        /// Converts the json value to the <see cref="AccountStatus" />
        /// </summary>
        public static AccountStatus? FromStringOrDefault(string value)
        {
            if (value.Equals("UPDATED"))
                return AccountStatus.UPDATED;

            if (value.Equals("UPDATED_FIXED"))
                return AccountStatus.UPDATEDFIXED;

            if (value.Equals("DOWNLOAD_IN_PROGRESS"))
                return AccountStatus.DOWNLOADINPROGRESS;

            if (value.Equals("DOWNLOAD_FAILED"))
                return AccountStatus.DOWNLOADFAILED;

            if (value.Equals("DEPRECATED"))
                return AccountStatus.DEPRECATED;

            // null marks an unknown string and leaves the caller to decide whether to throw.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="AccountStatus" /> to the json value
        /// </summary>
        public static string ToJsonValue(AccountStatus value)
        {
            if (value == AccountStatus.UPDATED)
                return "UPDATED";

            if (value == AccountStatus.UPDATEDFIXED)
                return "UPDATED_FIXED";

            if (value == AccountStatus.DOWNLOADINPROGRESS)
                return "DOWNLOAD_IN_PROGRESS";

            if (value == AccountStatus.DOWNLOADFAILED)
                return "DOWNLOAD_FAILED";

            if (value == AccountStatus.DEPRECATED)
                return "DEPRECATED";

            // Reached only by a value outside the five named members, such as an integer cast to
            // AccountStatus.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json Converter for type <see cref="AccountStatus" />
    /// </summary>
    public class AccountStatusJsonConverter : JsonConverter<AccountStatus> {
        /// <summary>
        /// Deserializes json to <see cref="AccountStatus" />
        /// </summary>
        public override AccountStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws InvalidOperationException unless the token is a string or null.
            string? value = reader.GetString();

            // JSON null and unknown strings both end in JsonException rather than a default value.
            if (value != null && AccountStatusValueConverter.FromStringOrDefault(value) is AccountStatus result)
                return result;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="AccountStatus" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, AccountStatus accountStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(AccountStatusValueConverter.ToJsonValue(accountStatus));
        }
    }

    /// <summary>
    /// A Json Converter for type <see cref="AccountStatus" />
    /// </summary>
    public class AccountStatusNullableJsonConverter : JsonConverter<AccountStatus?> {
        /// <summary>
        /// Deserializes json to <see cref="AccountStatus" />
        /// </summary>
        public override AccountStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Same reading rules as the non-nullable converter.
            string? value = reader.GetString();

            if (value != null && AccountStatusValueConverter.FromStringOrDefault(value) is AccountStatus result)
                return result;

            throw new JsonException();
        }

        /// <summary>
        /// Serializes a <see cref="AccountStatus" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, AccountStatus? accountStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(accountStatus.HasValue ? AccountStatusValueConverter.ToJsonValue(accountStatus.Value) : "null");
        }
    }
}
