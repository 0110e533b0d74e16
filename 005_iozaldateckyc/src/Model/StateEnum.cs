using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.kyc.Model;

/// <summary>
/// State of the Ident. A Ident is only usable by the customer when it is in state &#x60;IMPORT_IN_PROGRESS&#x60; or &#x60;PAYMENT_IN_PROGRESS&#x60;. **State transitions** - Initial state after Ident creation is &#x60;CREATED&#x60;. - If a &#x60;ib&#x60; is specified when the Ident is created, or if &#x60;externalBankData&#x60; is specified when the Identification process is started, then the Ident directly switches to state &#x60;IMPORT_IN_PROGRESS&#x60;. Otherwise the Ident is in state &#x60;CREATED&#x60;, and the customer first has to complete the \&quot;Load external bank data\&quot; or \&quot;Start payment\&quot; step in the Identification Process. In state &#x60;CREATED&#x60;, configurations of the Ident such as the account holder type or the whitelabel bank, can be updated. Note, that the configurations cannot be updated anymore as soon as the Ident switched to state &#x60;IMPORT_IN_PROGRESS&#x60;. - When the customer starts the import of bank data in the Identification Process (or when automatic import is specified at Ident creation time), the Ident switches to state &#x60;IMPORT_IN_PROGRESS&#x60;. The customer can now start synchronous or asynchronous access to the bank data (e.g. synchronous data retrieval of bank data via the Fetching API, or asynchronous data retrieval via the JIT API). - When the customer starts \&quot;Start payment\&quot; step in the Identification Process, the Ident switches to state &#x60;PAYMENT_IN_PROGRESS&#x60;. The customer can now start synchronous or asynchronous access to the bank data. - When the customer is finished with bank data import / the fetching of bank data via the service, the Ident can switch to state &#x60;COMPLETED&#x60;. This can be initiated by the consuming third-party via Ident API, e.g. when they know that they don&#39;t need any more bank data. This is, however, not a required final step, as Idents in state &#x60;IMPORT_IN_PROGRESS&#x60; or &#x60;PAYMENT_IN_PROGRESS&#x60;  expire after 3 months. - If the Ident is stuck at some point (e.g. because of I/O issues with the service&#39;s backend), it can switch to state &#x60;FAILED&#x60;. This would typically be initiated as well via the Ident API, e.g. by monitoring the Ident that had success and error Webhook callback URLs attached at Ident creation (error callback URL is typically triggered by the monitoring component). - After the Ident has run for a specific period in a final state, namely &#x60;COMPLETED&#x60; or &#x60;FAILED&#x60;, it will switch to the final state &#x60;COMPLETED_AND_DELETED&#x60; or &#x60;FAILED_AND_DELETED&#x60;. From that state, the Ident cannot switch to any other state. Obviously, all bank data and personal data about the customer will have been deleted. Before the deletion takes place, a success or error Webhook callback URL will be invoked (success Webhook if the Ident switched to state &#x60;deleted&#x60; after some time in state &#x60;COMPLETED&#x60;, error Webhook if the Ident switched to state &#x60;deleted&#x60; after some time in state &#x60;FAILED&#x60;; note that only one of the two Webhooks is triggered before the deletion in state &#x60;COMPLETED_AND_DELETED&#x60; or &#x60;FAILED_AND_DELETED&#x60; takes place). Note that the duration after which state transition to &#x60;COMPLETED_AND_DELETED&#x60; and &#x60;FAILED_AND_DELETED&#x60; takes place must be determined together with the service provider.&lt;br/&gt; Below are some examples of the possible state transitions:  ![Ident state transitions](/assets/images/ident-state-transitions.png) 
/// </summary>
/// <value>State of the Ident. A Ident is only usable by the customer when it is in state &#x60;IMPORT_IN_PROGRESS&#x60; or &#x60;PAYMENT_IN_PROGRESS&#x60;. **State transitions** - Initial state after Ident creation is &#x60;CREATED&#x60;. - If a &#x60;ib&#x60; is specified when the Ident is created, or if &#x60;externalBankData&#x60; is specified when the Identification process is started, then the Ident directly switches to state &#x60;IMPORT_IN_PROGRESS&#x60;. Otherwise the Ident is in state &#x60;CREATED&#x60;, and the customer first has to complete the \&quot;Load external bank data\&quot; or \&quot;Start payment\&quot; step in the Identification Process. In state &#x60;CREATED&#x60;, configurations of the Ident such as the account holder type or the whitelabel bank, can be updated. Note, that the configurations cannot be updated anymore as soon as the Ident switched to state &#x60;IMPORT_IN_PROGRESS&#x60;. - When the customer starts the import of bank data in the Identification Process (or when automatic import is specified at Ident creation time), the Ident switches to state &#x60;IMPORT_IN_PROGRESS&#x60;. The customer can now start synchronous or asynchronous access to the bank data (e.g. synchronous data retrieval of bank data via the Fetching API, or asynchronous data retrieval via the JIT API). - When the customer starts \&quot;Start payment\&quot; step in the Identification Process, the Ident switches to state &#x60;PAYMENT_IN_PROGRESS&#x60;. The customer can now start synchronous or asynchronous access to the bank data. - When the customer is finished with bank data import / the fetching of bank data via the service, the Ident can switch to state &#x60;COMPLETED&#x60;. This can be initiated by the consuming third-party via Ident API, e.g. when they know that they don&#39;t need any more bank data. This is, however, not a required final step, as Idents in state &#x60;IMPORT_IN_PROGRESS&#x60; or &#x60;PAYMENT_IN_PROGRESS&#x60;  expire after 3 months. - If the Ident is stuck at some point (e.g. because of I/O issues with the service&#39;s backend), it can switch to state &#x60;FAILED&#x60;. This would typically be initiated as well via the Ident API, e.g. by monitoring the Ident that had success and error Webhook callback URLs attached at Ident creation (error callback URL is typically triggered by the monitoring component). - After the Ident has run for a specific period in a final state, namely &#x60;COMPLETED&#x60; or &#x60;FAILED&#x60;, it will switch to the final state &#x60;COMPLETED_AND_DELETED&#x60; or &#x60;FAILED_AND_DELETED&#x60;. From that state, the Ident cannot switch to any other state. Obviously, all bank data and personal data about the customer will have been deleted. Before the deletion takes place, a success or error Webhook callback URL will be invoked (success Webhook if the Ident switched to state &#x60;deleted&#x60; after some time in state &#x60;COMPLETED&#x60;, error Webhook if the Ident switched to state &#x60;deleted&#x60; after some time in state &#x60;FAILED&#x60;; note that only one of the two Webhooks is triggered before the deletion in state &#x60;COMPLETED_AND_DELETED&#x60; or &#x60;FAILED_AND_DELETED&#x60; takes place). Note that the duration after which state transition to &#x60;COMPLETED_AND_DELETED&#x60; and &#x60;FAILED_AND_DELETED&#x60; takes place must be determined together with the service provider.&lt;br/&gt; Below are some examples of the possible state transitions:  ![Ident state transitions](/assets/images/ident-state-transitions.png) </value>
[JsonConverter(typeof(StateEnumJsonConverter))]
public enum StateEnum
{
    /// <summary>
    /// Enum CREATED for value: CREATED
    /// </summary>
    [EnumMember(Value = "CREATED")]
    CREATED = 1,

    /// <summary>
    /// Enum IMPORTINPROGRESS for value: IMPORT_IN_PROGRESS
    /// </summary>
    [EnumMember(Value = "IMPORT_IN_PROGRESS")]
    IMPORTINPROGRESS = 2,

    /// <summary>
    /// Enum PAYMENTINPROGRESS for value: PAYMENT_IN_PROGRESS
    /// </summary>
    [EnumMember(Value = "PAYMENT_IN_PROGRESS")]
    PAYMENTINPROGRESS = 3,

    /// <summary>
    /// Enum COMPLETED for value: COMPLETED
    /// </summary>
    [EnumMember(Value = "COMPLETED")]
    COMPLETED = 4,

    /// <summary>
    /// Enum COMPLETEDANDDELETED for value: COMPLETED_AND_DELETED
    /// </summary>
    [EnumMember(Value = "COMPLETED_AND_DELETED")]
    COMPLETEDANDDELETED = 5,

    /// <summary>
    /// Enum FAILED for value: FAILED
    /// </summary>
    [EnumMember(Value = "FAILED")]
    FAILED = 6,

    /// <summary>
    /// Enum FAILEDANDDELETED for value: FAILED_AND_DELETED
    /// </summary>
    [EnumMember(Value = "FAILED_AND_DELETED")]
    FAILEDANDDELETED = 7
}

/// <summary>
/// Converts <see cref="StateEnum"/> to and from the JSON value
/// </summary>
public static class StateEnumValueConverter
{
    /// <summary>
    /// Converts the <see cref="StateEnum"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(StateEnum value)
    {
        // Maps each member to its wire string. These strings must match the EnumMember values and
        // the strings accepted by FromString.
        if (value == StateEnum.CREATED)
            return "CREATED";

        if (value == StateEnum.IMPORTINPROGRESS)
            return "IMPORT_IN_PROGRESS";

        if (value == StateEnum.PAYMENTINPROGRESS)
            return "PAYMENT_IN_PROGRESS";

        if (value == StateEnum.COMPLETED)
            return "COMPLETED";

        if (value == StateEnum.COMPLETEDANDDELETED)
            return "COMPLETED_AND_DELETED";

        if (value == StateEnum.FAILED)
            return "FAILED";

        if (value == StateEnum.FAILEDANDDELETED)
            return "FAILED_AND_DELETED";

        // Members start at 1, so default(StateEnum), which is 0, or any cast integer outside 1 to
        // 7 ends up here.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

    /// <summary>
    /// Converts the string value to the < see cref="StateEnum"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static StateEnum FromString(string value)
    {
        // String.Equals here is ordinal and case-sensitive, so "created" or " CREATED" match
        // nothing. A null value throws NullReferenceException before any comparison.
        if (value.Equals("CREATED"))
            return StateEnum.CREATED;

        // Wire strings keep the underscores that member names drop, so IMPORT_IN_PROGRESS maps to
        // IMPORTINPROGRESS.
        if (value.Equals("IMPORT_IN_PROGRESS"))
            return StateEnum.IMPORTINPROGRESS;

        if (value.Equals("PAYMENT_IN_PROGRESS"))
            return StateEnum.PAYMENTINPROGRESS;

        if (value.Equals("COMPLETED"))
            return StateEnum.COMPLETED;

        if (value.Equals("COMPLETED_AND_DELETED"))
            return StateEnum.COMPLETEDANDDELETED;

        if (value.Equals("FAILED"))
            return StateEnum.FAILED;

        if (value.Equals("FAILED_AND_DELETED"))
            return StateEnum.FAILEDANDDELETED;

        // Unknown strings throw NotImplementedException, not JsonException. The JSON converters
        // use FromStringOrDefault and throw JsonException themselves.
        throw new NotImplementedException($"Could not convert value to type StateEnum: '{value}'");
    }

    /// <summary>
    /// Converts the string value to the < see cref="StateEnum"/> delegate
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static StateEnum? FromStringOrDefault(string value)
    {
        // Same matching rules as FromString, but an unknown string returns null instead of
        // throwing, which lets the converters decide how to fail.
        if (value.Equals("CREATED"))
            return StateEnum.CREATED;

        if (value.Equals("IMPORT_IN_PROGRESS"))
            return StateEnum.IMPORTINPROGRESS;

        if (value.Equals("PAYMENT_IN_PROGRESS"))
            return StateEnum.PAYMENTINPROGRESS;

        if (value.Equals("COMPLETED"))
            return StateEnum.COMPLETED;

        if (value.Equals("COMPLETED_AND_DELETED"))
            return StateEnum.COMPLETEDANDDELETED;

        if (value.Equals("FAILED"))
            return StateEnum.FAILED;

        if (value.Equals("FAILED_AND_DELETED"))
            return StateEnum.FAILEDANDDELETED;

        // Reached for any string not listed above, including differently cased or padded values.
        return null;
    }
}

/// <summary>
/// A Json converter for type <see cref="StateEnum"/>
/// </summary>
public class StateEnumJsonConverter : JsonConverter<StateEnum>
{
    /// <summary>
    /// Returns a StateEnum from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override StateEnum Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // GetString returns null for a JSON null token and throws InvalidOperationException for
        // numbers, booleans or objects.
        string? rawValue = reader.GetString();

        // A null token and an unrecognised string both leave value null.
        StateEnum? value = rawValue == null
            ? null
            : StateEnumValueConverter.FromStringOrDefault(rawValue);

        if (value != null)
            return (StateEnum)value;

        // Any state string outside the seven known ones fails deserialization of the enclosing
        // object, not just this field.
        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="StateEnum"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="stateEnum"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, StateEnum stateEnum, JsonSerializerOptions options)
    {
        writer.WriteStringValue(StateEnumValueConverter.ToJsonValue(stateEnum));
    }
}

/// <summary>
/// A Json converter for type <see cref="StateEnum"/>
/// </summary>
public class StateEnumNullableJsonConverter : JsonConverter<StateEnum?>
{
    /// <summary>
    /// Returns a StateEnum from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override StateEnum? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Same rules as StateEnumJsonConverter.Read: a recognised string gives a value, and
        // anything else throws JsonException.
        string? rawValue = reader.GetString();

        StateEnum? value = rawValue == null
            ? null
            : StateEnumValueConverter.FromStringOrDefault(rawValue);

        if (value != null)
            return (StateEnum)value;

        throw new JsonException();
    }

    /// <summary>
    /// Serializes a <see cref="StateEnum"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="stateEnum"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, StateEnum? stateEnum, JsonSerializerOptions options)
    {
        if (stateEnum == null)
            writer.WriteNullValue();
        else
            writer.WriteStringValue(StateEnumValueConverter.ToJsonValue(stateEnum.Value));
    }
}
