/*
 * Maps ErrorCode members to and from their upper-snake-case wire strings and plugs that mapping
 * into System.Text.Json. FromString and FromStringOrDefault run the same case-sensitive
 * comparisons and differ only when nothing matches: the first throws, the second returns null.
 * ToJsonValue is the reverse table. Both JsonConverter classes read through FromStringOrDefault
 * and write through ToJsonValue, so a new ErrorCode member has to be added to all three tables
 * before it can round-trip. No state is shared; every method is a pure lookup.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Nodes;

namespace io.zaldatec.access.Model;

///<summary>
/// Converter for ErrorCode and strings
///
public static class ErrorCodeValueConverter
{
    /// <summary>
    /// Tries each known wire string in turn and returns on the first match. Because every string is
    /// distinct, the order of the checks does not change the result. string.Equals here is ordinal
    /// and case-sensitive, so "bad_request" or "BAD_REQUEST " matches nothing and falls through to
    /// the throw. A null argument fails on value.Equals with a NullReferenceException before any
    /// comparison runs.
    /// </summary>
    public static ErrorCode FromString(String value)
    {
        // The member name is the wire string with its underscores removed. For example,
        // "ILLEGAL_PAGE_SIZE" maps to ILLEGALPAGESIZE.
        if (value.Equals("ADDITIONAL_AUTHENTICATION_REQUIRED"))
            return ErrorCode.ADDITIONALAUTHENTICATIONREQUIRED;

        if (value.Equals("BAD_REQUEST"))
            return ErrorCode.BADREQUEST;

        if (value.Equals("BANK_SERVER_REJECTION"))
            return ErrorCode.BANKSERVERREJECTION;

        if (value.Equals("COLLECTIVE_MONEY_TRANSFER_NOT_SUPPORTED"))
            return ErrorCode.COLLECTIVEMONEYTRANSFERNOTSUPPORTED;

        if (value.Equals("ENTITY_EXISTS"))
            return ErrorCode.ENTITYEXISTS;

        if (value.Equals("FORBIDDEN"))
            return ErrorCode.FORBIDDEN;

        if (value.Equals("IBAN_ONLY_DIRECT_DEBIT_NOT_SUPPORTED"))
            return ErrorCode.IBANONLYDIRECTDEBITNOTSUPPORTED;

        if (value.Equals("IBAN_ONLY_MONEY_TRANSFER_NOT_SUPPORTED"))
            return ErrorCode.IBANONLYMONEYTRANSFERNOTSUPPORTED;

        if (value.Equals("ILLEGAL_ENTITY_STATE"))
            return ErrorCode.ILLEGALENTITYSTATE;

        if (value.Equals("ILLEGAL_FIELD_VALUE"))
            return ErrorCode.ILLEGALFIELDVALUE;

        if (value.Equals("ILLEGAL_PAGE_SIZE"))
            return ErrorCode.ILLEGALPAGESIZE;

        if (value.Equals("INVALID_CONSENT"))
            return ErrorCode.INVALIDCONSENT;

        if (value.Equals("INVALID_FILTER_OPTIONS"))
            return ErrorCode.INVALIDFILTEROPTIONS;

        if (value.Equals("INVALID_ACCOUNT_TYPES"))
            return ErrorCode.INVALIDACCOUNTTYPES;

        if (value.Equals("INVALID_TOKEN"))
            return ErrorCode.INVALIDTOKEN;

        if (value.Equals("INVALID_TWO_STEP_PROCEDURE"))
            return ErrorCode.INVALIDTWOSTEPPROCEDURE;

        if (value.Equals("LOCKED"))
            return ErrorCode.LOCKED;

        if (value.Equals("LOGIN_FIELDS_MISMATCH"))
            return ErrorCode.LOGINFIELDSMISMATCH;

        if (value.Equals("METHOD_NOT_ALLOWED"))
            return ErrorCode.METHODNOTALLOWED;

        if (value.Equals("MISSING_CREDENTIALS"))
            return ErrorCode.MISSINGCREDENTIALS;

        if (value.Equals("MISSING_FIELD"))
            return ErrorCode.MISSINGFIELD;

        if (value.Equals("MISSING_TWO_STEP_PROCEDURE"))
            return ErrorCode.MISSINGTWOSTEPPROCEDURE;

        if (value.Equals("NO_ACCOUNTS_FOR_TYPE_LIST"))
            return ErrorCode.NOACCOUNTSFORTYPELIST;

        if (value.Equals("NO_CERTIFICATE"))
            return ErrorCode.NOCERTIFICATE;

        if (value.Equals("NO_EXISTING_CHALLENGE"))
            return ErrorCode.NOEXISTINGCHALLENGE;

        if (value.Equals("NO_TPP_CLIENT_CREDENTIALS"))
            return ErrorCode.NOTPPCLIENTCREDENTIALS;

        if (value.Equals("NO_PSU_METADATA"))
            return ErrorCode.NOPSUMETADATA;

        if (value.Equals("TOO_MANY_IDS"))
            return ErrorCode.TOOMANYIDS;

        if (value.Equals("UNAUTHORIZED_ACCESS"))
            return ErrorCode.UNAUTHORIZEDACCESS;

        if (value.Equals("UNEXPECTED_ERROR"))
            return ErrorCode.UNEXPECTEDERROR;

        if (value.Equals("UNKNOWN_ENTITY"))
            return ErrorCode.UNKNOWNENTITY;

        if (value.Equals("UNSUPPORTED_BANK"))
            return ErrorCode.UNSUPPORTEDBANK;

        if (value.Equals("UNSUPPORTED_FEATURE"))
            return ErrorCode.UNSUPPORTEDFEATURE;

        if (value.Equals("UNSUPPORTED_MEDIA_TYPE"))
            return ErrorCode.UNSUPPORTEDMEDIATYPE;

        if (value.Equals("UNSUPPORTED_ORDER"))
            return ErrorCode.UNSUPPORTEDORDER;

        if (value.Equals("USER_ALREADY_VERIFIED"))
            return ErrorCode.USERALREADYVERIFIED;

        if (value.Equals("USER_NOT_VERIFIED"))
            return ErrorCode.USERNOTVERIFIED;

        if (value.Equals("WEB_FORM_ABORTED"))
            return ErrorCode.WEBFORMABORTED;

        if (value.Equals("WEB_FORM_REQUIRED"))
            return ErrorCode.WEBFORMREQUIRED;

        // Unknown input raises NotImplementedException rather than an argument or JSON exception.
        // Callers that catch only those other types will not catch it. The message quotes the
        // rejected text, for example 'FOO'.
        throw new NotImplementedException("Could not convert value to type ErrorCode: '" + value + "'");
    }

    ///<summary>
    /// Convert string to ErrorCode
    /// or null if string is unknown
    ///
    public static ErrorCode? FromStringOrDefault(String value)
    {
        // Holds the same table as FromString, and the two lists must stay identical or the methods
        // will disagree on which strings are valid. Returning null instead of throwing lets
        // callers choose their own failure. ErrorCodeJsonConverter turns null into a
        // JsonException, and the ErrorDetails reader turns it into an ArgumentNullException for
        // "code".
        if (value.Equals("ADDITIONAL_AUTHENTICATION_REQUIRED"))
            return ErrorCode.ADDITIONALAUTHENTICATIONREQUIRED;

        if (value.Equals("BAD_REQUEST"))
            return ErrorCode.BADREQUEST;

        if (value.Equals("BANK_SERVER_REJECTION"))
            return ErrorCode.BANKSERVERREJECTION;

        if (value.Equals("COLLECTIVE_MONEY_TRANSFER_NOT_SUPPORTED"))
            return ErrorCode.COLLECTIVEMONEYTRANSFERNOTSUPPORTED;

        if (value.Equals("ENTITY_EXISTS"))
            return ErrorCode.ENTITYEXISTS;

        if (value.Equals("FORBIDDEN"))
            return ErrorCode.FORBIDDEN;

        if (value.Equals("IBAN_ONLY_DIRECT_DEBIT_NOT_SUPPORTED"))
            return ErrorCode.IBANONLYDIRECTDEBITNOTSUPPORTED;

        if (value.Equals("IBAN_ONLY_MONEY_TRANSFER_NOT_SUPPORTED"))
            return ErrorCode.IBANONLYMONEYTRANSFERNOTSUPPORTED;

        if (value.Equals("ILLEGAL_ENTITY_STATE"))
            return ErrorCode.ILLEGALENTITYSTATE;

        if (value.Equals("ILLEGAL_FIELD_VALUE"))
            return ErrorCode.ILLEGALFIELDVALUE;

        if (value.Equals("ILLEGAL_PAGE_SIZE"))
            return ErrorCode.ILLEGALPAGESIZE;

        if (value.Equals("INVALID_CONSENT"))
            return ErrorCode.INVALIDCONSENT;

        if (value.Equals("INVALID_FILTER_OPTIONS"))
            return ErrorCode.INVALIDFILTEROPTIONS;

        if (value.Equals("INVALID_ACCOUNT_TYPES"))
            return ErrorCode.INVALIDACCOUNTTYPES;

        if (value.Equals("INVALID_TOKEN"))
            return ErrorCode.INVALIDTOKEN;

        if (value.Equals("INVALID_TWO_STEP_PROCEDURE"))
            return ErrorCode.INVALIDTWOSTEPPROCEDURE;

        if (value.Equals("LOCKED"))
            return ErrorCode.LOCKED;

        if (value.Equals("LOGIN_FIELDS_MISMATCH"))
            return ErrorCode.LOGINFIELDSMISMATCH;

        if (value.Equals("METHOD_NOT_ALLOWED"))
            return ErrorCode.METHODNOTALLOWED;

        if (value.Equals("MISSING_CREDENTIALS"))
            return ErrorCode.MISSINGCREDENTIALS;

        if (value.Equals("MISSING_FIELD"))
            return ErrorCode.MISSINGFIELD;

        if (value.Equals("MISSING_TWO_STEP_PROCEDURE"))
            return ErrorCode.MISSINGTWOSTEPPROCEDURE;

        if (value.Equals("NO_ACCOUNTS_FOR_TYPE_LIST"))
            return ErrorCode.NOACCOUNTSFORTYPELIST;

        if (value.Equals("NO_CERTIFICATE"))
            return ErrorCode.NOCERTIFICATE;

        if (value.Equals("NO_EXISTING_CHALLENGE"))
            return ErrorCode.NOEXISTINGCHALLENGE;

        if (value.Equals("NO_TPP_CLIENT_CREDENTIALS"))
            return ErrorCode.NOTPPCLIENTCREDENTIALS;

        if (value.Equals("NO_PSU_METADATA"))
            return ErrorCode.NOPSUMETADATA;

        if (value.Equals("TOO_MANY_IDS"))
            return ErrorCode.TOOMANYIDS;

        if (value.Equals("UNAUTHORIZED_ACCESS"))
            return ErrorCode.UNAUTHORIZEDACCESS;

        if (value.Equals("UNEXPECTED_ERROR"))
            return ErrorCode.UNEXPECTEDERROR;

        if (value.Equals("UNKNOWN_ENTITY"))
            return ErrorCode.UNKNOWNENTITY;

        if (value.Equals("UNSUPPORTED_BANK"))
            return ErrorCode.UNSUPPORTEDBANK;

        if (value.Equals("UNSUPPORTED_FEATURE"))
            return ErrorCode.UNSUPPORTEDFEATURE;

        if (value.Equals("UNSUPPORTED_MEDIA_TYPE"))
            return ErrorCode.UNSUPPORTEDMEDIATYPE;

        if (value.Equals("UNSUPPORTED_ORDER"))
            return ErrorCode.UNSUPPORTEDORDER;

        if (value.Equals("USER_ALREADY_VERIFIED"))
            return ErrorCode.USERALREADYVERIFIED;

        if (value.Equals("USER_NOT_VERIFIED"))
            return ErrorCode.USERNOTVERIFIED;

        if (value.Equals("WEB_FORM_ABORTED"))
            return ErrorCode.WEBFORMABORTED;

        if (value.Equals("WEB_FORM_REQUIRED"))
            return ErrorCode.WEBFORMREQUIRED;

        // Reached for any string not listed above. Nothing here throws for unknown input; only a
        // null argument throws, at the first Equals call.
        return null;
    }

    ///<summary>
    /// Convert ErrorCode to String
    ///
    public static String ToJsonValue(ErrorCode value)
    {
        // Reverse lookup that returns the underscore form of each member. For example,
        // INVALIDTWOSTEPPROCEDURE gives "INVALID_TWO_STEP_PROCEDURE". Feeding the result back into
        // FromString returns the same member, and that round-trip is what the JSON converters rely
        // on.
        if (value == ErrorCode.ADDITIONALAUTHENTICATIONREQUIRED)
            return "ADDITIONAL_AUTHENTICATION_REQUIRED";

        if (value == ErrorCode.BADREQUEST)
            return "BAD_REQUEST";

        if (value == ErrorCode.BANKSERVERREJECTION)
            return "BANK_SERVER_REJECTION";

        if (value == ErrorCode.COLLECTIVEMONEYTRANSFERNOTSUPPORTED)
            return "COLLECTIVE_MONEY_TRANSFER_NOT_SUPPORTED";

        if (value == ErrorCode.ENTITYEXISTS)
            return "ENTITY_EXISTS";

        if (value == ErrorCode.FORBIDDEN)
            return "FORBIDDEN";

        if (value == ErrorCode.IBANONLYDIRECTDEBITNOTSUPPORTED)
            return "IBAN_ONLY_DIRECT_DEBIT_NOT_SUPPORTED";

        if (value == ErrorCode.IBANONLYMONEYTRANSFERNOTSUPPORTED)
            return "IBAN_ONLY_MONEY_TRANSFER_NOT_SUPPORTED";

        if (value == ErrorCode.ILLEGALENTITYSTATE)
            return "ILLEGAL_ENTITY_STATE";

        if (value == ErrorCode.ILLEGALFIELDVALUE)
            return "ILLEGAL_FIELD_VALUE";

        if (value == ErrorCode.ILLEGALPAGESIZE)
            return "ILLEGAL_PAGE_SIZE";

        if (value == ErrorCode.INVALIDCONSENT)
            return "INVALID_CONSENT";

        if (value == ErrorCode.INVALIDFILTEROPTIONS)
            return "INVALID_FILTER_OPTIONS";

        if (value == ErrorCode.INVALIDACCOUNTTYPES)
            return "INVALID_ACCOUNT_TYPES";

        if (value == ErrorCode.INVALIDTOKEN)
            return "INVALID_TOKEN";

        if (value == ErrorCode.INVALIDTWOSTEPPROCEDURE)
            return "INVALID_TWO_STEP_PROCEDURE";

        if (value == ErrorCode.LOCKED)
            return "LOCKED";

        if (value == ErrorCode.LOGINFIELDSMISMATCH)
            return "LOGIN_FIELDS_MISMATCH";

        if (value == ErrorCode.METHODNOTALLOWED)
            return "METHOD_NOT_ALLOWED";

        if (value == ErrorCode.MISSINGCREDENTIALS)
            return "MISSING_CREDENTIALS";

        if (value == ErrorCode.MISSINGFIELD)
            return "MISSING_FIELD";

        if (value == ErrorCode.MISSINGTWOSTEPPROCEDURE)
            return "MISSING_TWO_STEP_PROCEDURE";

        if (value == ErrorCode.NOACCOUNTSFORTYPELIST)
            return "NO_ACCOUNTS_FOR_TYPE_LIST";

        if (value == ErrorCode.NOCERTIFICATE)
            return "NO_CERTIFICATE";

        if (value == ErrorCode.NOEXISTINGCHALLENGE)
            return "NO_EXISTING_CHALLENGE";

        if (value == ErrorCode.NOTPPCLIENTCREDENTIALS)
            return "NO_TPP_CLIENT_CREDENTIALS";

        if (value == ErrorCode.NOPSUMETADATA)
            return "NO_PSU_METADATA";

        if (value == ErrorCode.TOOMANYIDS)
            return "TOO_MANY_IDS";

        if (value == ErrorCode.UNAUTHORIZEDACCESS)
            return "UNAUTHORIZED_ACCESS";

        if (value == ErrorCode.UNEXPECTEDERROR)
            return "UNEXPECTED_ERROR";

        if (value == ErrorCode.UNKNOWNENTITY)
            return "UNKNOWN_ENTITY";

        if (value == ErrorCode.UNSUPPORTEDBANK)
            return "UNSUPPORTED_BANK";

        if (value == ErrorCode.UNSUPPORTEDFEATURE)
            return "UNSUPPORTED_FEATURE";

        if (value == ErrorCode.UNSUPPORTEDMEDIATYPE)
            return "UNSUPPORTED_MEDIA_TYPE";

        if (value == ErrorCode.UNSUPPORTEDORDER)
            return "UNSUPPORTED_ORDER";

        if (value == ErrorCode.USERALREADYVERIFIED)
            return "USER_ALREADY_VERIFIED";

        if (value == ErrorCode.USERNOTVERIFIED)
            return "USER_NOT_VERIFIED";

        if (value == ErrorCode.WEBFORMABORTED)
            return "WEB_FORM_ABORTED";

        if (value == ErrorCode.WEBFORMREQUIRED)
            return "WEB_FORM_REQUIRED";

        // Reached only when the value equals none of the members checked above. The message embeds
        // the value's ToString text.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// A converter for ErrorCode
/// </summary>
public class ErrorCodeJsonConverter : JsonConverter<ErrorCode>
{
    /// <summary>
    /// Expects the reader to sit on a JSON string token. GetString throws InvalidOperationException
    /// for a non-string token such as a number. A JSON null gives rawValue null, and an
    /// unrecognised string makes FromStringOrDefault return null. Both cases leave errorCode empty
    /// and end in the JsonException below, so this converter never yields a default member.
    /// </summary>
    public override ErrorCode Read(ref Utf8JsonReader reader, Type typeToConvert,
        JsonSerializerOptions options)
    {
        string? rawValue = reader.GetString();
        ErrorCode? errorCode = rawValue == null
            ? null
            : ErrorCodeValueConverter.FromStringOrDefault(rawValue);

        if (errorCode.HasValue)
        {
            return errorCode.Value;
        }

        // Thrown without a message, so the serializer's own exception context is the only position
        // information a caller sees.
        throw new JsonException();
    }

    /// <summary>
    /// Writes the wire string as a JSON string value. Any NotImplementedException from ToJsonValue
    /// propagates to the serializer unchanged.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, ErrorCode errorCode, JsonSerializerOptions options)
    {
        writer.WriteStringValue(ErrorCodeValueConverter.ToJsonValue(errorCode));
    }
}

/// <summary>
/// A converter for nullable ErrorCode
/// </summary>
public class ErrorCodeNullableJsonConverter : JsonConverter<ErrorCode?>
{
    /// <summary>
    /// Uses the same lookup as the non-nullable Read. It returns a value only when the token is a
    /// recognised string. An unrecognised string, or a token whose GetString result is null, ends
    /// in JsonException rather than a null result.
    /// </summary>
    public override ErrorCode? Read(ref Utf8JsonReader reader, Type typeToConvert,
        JsonSerializerOptions options)
    {
        string? rawValue = reader.GetString();
        ErrorCode? errorCode = rawValue == null
            ? null
            : ErrorCodeValueConverter.FromStringOrDefault(rawValue);

        if (errorCode.HasValue)
        {
            return errorCode.Value;
        }

        throw new JsonException();
    }

    public override void Write(Utf8JsonWriter writer, ErrorCode? errorCode, JsonSerializerOptions options)
    {
        // With a value, writes its wire string. Without one, it writes the four-character JSON
        // string "null" through WriteStringValue, not a JSON null token.
        writer.WriteStringValue(errorCode.HasValue ? ErrorCodeValueConverter.ToJsonValue(errorCode.Value) : "null");
    }
}
