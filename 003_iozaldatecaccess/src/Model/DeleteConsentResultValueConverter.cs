using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Converts <see cref="DeleteConsentResult" /> to and from the JSON value
    /// </summary>
    public static class DeleteConsentResultValueConverter
    {
        /// <summary>
        /// Creates a <see cref="DeleteConsentResult" /> from a string value.
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="DeleteConsentResult" /></returns>
        public static DeleteConsentResult FromString(string value)
        {
            // Comparison is ordinal and case-sensitive, so "deleted" or " DELETED" do not match.
            // The value must not be null, since value.Equals then throws NullReferenceException.
            if (value.Equals("DELETED"))
                return DeleteConsentResult.DELETED;

            if (value.Equals("NOT_EXIST"))
                return DeleteConsentResult.NOTEXIST;

            if (value.Equals("NOT_SUPPORTED"))
                return DeleteConsentResult.NOTSUPPORTED;

            if (value.Equals("NOT_DELETED"))
                return DeleteConsentResult.NOTDELETED;

            // Unknown text throws here, while FromStringOrDefault returns null instead.
            throw new NotImplementedException("Could not convert value to type DeleteConsentResult: '" + value + "'");
        }

        /// <summary>
        /// Creates a <see cref="Nullable{DeleteConsentResult}" /> from a string value.
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="Nullable{DeleteConsentResult}" /></returns>
        public static DeleteConsentResult? FromStringOrDefault(string value)
        {
            // This must list the same four texts as FromString and ToJsonValue so that values
            // round-trip.
            if (value.Equals("DELETED"))
                return DeleteConsentResult.DELETED;

            if (value.Equals("NOT_EXIST"))
                return DeleteConsentResult.NOTEXIST;

            if (value.Equals("NOT_SUPPORTED"))
                return DeleteConsentResult.NOTSUPPORTED;

            if (value.Equals("NOT_DELETED"))
                return DeleteConsentResult.NOTDELETED;

            return null;
        }

        /// <summary>
        /// Gets the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public static string ToJsonValue(DeleteConsentResult value)
        {
            // JSON texts carry underscores that the enum names lack, for example NOTEXIST is
            // written as "NOT_EXIST".
            if (value == DeleteConsentResult.DELETED)
                return "DELETED";

            if (value == DeleteConsentResult.NOTEXIST)
                return "NOT_EXIST";

            if (value == DeleteConsentResult.NOTSUPPORTED)
                return "NOT_SUPPORTED";

            if (value == DeleteConsentResult.NOTDELETED)
                return "NOT_DELETED";

            // This is reached only by a value outside the four members, such as an integer cast to
            // the enum.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }
}
