/*
 * Defines CreateDirectDebitParams, request data with five required values and two optional ones,
 * together with the converter attached to it through the JsonConverter attribute. Read walks the
 * object's own keys into Option locals. It then checks that every required key was present with a
 * non-null value and that an optional key, if present, is not null. The required values become
 * plain properties, while SingleBooking and MsgId keep their Option so that Write can omit them
 * when unset. Write always emits the five required keys, serialises the nested
 * DirectDebitOrderParams list with the caller's options and formats ExecutionDate with
 * ExecutionDateFormat.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

/// <summary>
/// CreateDirectDebitParams
/// </summary>
[JsonConverter(typeof(CreateDirectDebitParamsJsonConverter))]
public class CreateDirectDebitParams
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CreateDirectDebitParams" /> class.
    /// </summary>
    /// <param name="accountId">accountId (required).</param>
    /// <param name="directDebitType">directDebitType (required).</param>
    /// <param name="sequenceType">sequenceType (required).</param>
    /// <param name="directDebits">directDebits (required).</param>
    /// <param name="executionDate">executionDate (required).</param>
    /// <param name="singleBooking">singleBooking</param>
    /// <param name="msgId">msgId</param>
    public CreateDirectDebitParams(long accountId, DirectDebitType directDebitType, DirectDebitSequenceType sequenceType, List<DirectDebitOrderParams> directDebits, DateOnly executionDate, Option<bool?> singleBooking = default, Option<string?> msgId = default)
    {
        AccountId = accountId;
        DirectDebitType = directDebitType;
        SequenceType = sequenceType;
        DirectDebits = directDebits;
        ExecutionDate = executionDate;
        // The optional values keep their Option wrapper, so that WriteProperties can tell an unset
        // value from one that was set.
        SingleBookingOption = singleBooking;
        MsgIdOption = msgId;
    }

    /// <summary>
    /// Gets or sets the AccountId
    /// </summary>
    [JsonPropertyName("accountId")]
    public long AccountId { get; set; }

    /// <summary>
    /// Gets or sets the DirectDebitType
    /// </summary>
    [JsonPropertyName("directDebitType")]
    public DirectDebitType DirectDebitType { get; set; }

    /// <summary>
    /// Gets or sets the SequenceType
    /// </summary>
    [JsonPropertyName("sequenceType")]
    public DirectDebitSequenceType SequenceType { get; set; }

    /// <summary>
    /// Gets or sets the DirectDebits
    /// </summary>
    [JsonPropertyName("directDebits")]
    public List<DirectDebitOrderParams> DirectDebits { get; set; }

    /// <summary>
    /// Gets or sets the ExecutionDate
    /// </summary>
    [JsonPropertyName("executionDate")]
    public DateOnly ExecutionDate { get; set; }

    /// <summary>
    /// Used to track the state of SingleBooking
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<bool?> SingleBookingOption { get; private set; }

    /// <summary>
    /// Gets or sets the SingleBooking
    /// </summary>
    [JsonPropertyName("singleBooking")]
    public bool? SingleBooking { get { return this.SingleBookingOption; } set { this.SingleBookingOption = new Option<bool?>(value); } }

    /// <summary>
    /// Used to track the state of MsgId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> MsgIdOption { get; private set; }

    /// <summary>
    /// Gets or sets the MsgId
    /// </summary>
    [JsonPropertyName("msgId")]
    public string? MsgId { get { return this.MsgIdOption; } set { this.MsgIdOption = new Option<string?>(value); } }
}

/// <summary>
/// A Json converter for type <see cref="CreateDirectDebitParams" />
/// </summary>
public class CreateDirectDebitParamsJsonConverter : JsonConverter<CreateDirectDebitParams>
{
    /// <summary>
    /// Deserializes json to <see cref="CreateDirectDebitParams" />
    /// </summary>
    /// <exception cref="JsonException"></exception>
    public override CreateDirectDebitParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The start depth marks this object's level; its own keys are at depth+1, and only those
        // are matched below.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // A token other than an object or array start throws JsonException; an array start yields
        // no keys at depth+1, so the required checks after the loop throw.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;
        
        Option<long?> accountId = default;
        Option<DirectDebitType?> directDebitType = default;
        Option<DirectDebitSequenceType?> sequenceType = default;
        Option<List<DirectDebitOrderParams>?> directDebits = default;
        Option<DateOnly?> executionDate = default;
        Option<bool?> singleBooking = default;
        Option<string?> msgId = default;
        

        while (utf8JsonReader.Read())
        {
            // Only the end token at the starting depth ends the loop, so nested closings inside
            // directDebits or inside unknown values do not.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves to the value token; the cases that call JsonSerializer.Deserialize consume
                // the whole nested value starting from here.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "accountId":
                        // A JSON null leaves accountId unset, so {"accountId": null} fails the
                        // required check with ArgumentException rather than the not-nullable
                        // check.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            break;
                        // GetInt64 throws if the token is not a number or does not fit in a long,
                        // e.g. 1.5.
                        accountId = new Option<long?>(utf8JsonReader.GetInt64());
                        break;
                    case "directDebitType":
                        string? directDebitTypeRawValue = utf8JsonReader.GetString();
                        if (directDebitTypeRawValue == null)
                            break;
                        // The enum text is mapped by DirectDebitTypeValueConverter; a null string
                        // is treated like an absent key.
                        directDebitType = new Option<DirectDebitType?>(DirectDebitTypeValueConverter.FromStringOrDefault(directDebitTypeRawValue));
                        break;
                    case "sequenceType":
                        string? sequenceTypeRawValue = utf8JsonReader.GetString();
                        if (sequenceTypeRawValue == null)
                            break;
                        sequenceType = new Option<DirectDebitSequenceType?>(DirectDebitSequenceTypeValueConverter.FromStringOrDefault(sequenceTypeRawValue));
                        break;
                    case "directDebits":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            break;
                        // The list is read with the caller's options, so any converter registered
                        // there for DirectDebitOrderParams is applied to each element.
                        directDebits = new Option<List<DirectDebitOrderParams>?>(JsonSerializer.Deserialize<List<DirectDebitOrderParams>?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "executionDate":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            break;
                        // The date is parsed by the serializer with the caller's options, not with
                        // ExecutionDateFormat, which only Write uses.
                        executionDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "singleBooking":
                        // A null singleBooking leaves the Option unset, so the property is later
                        // left out on Write instead of causing a failure.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            break;
                        singleBooking = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "msgId":
                        // Unlike singleBooking, a null msgId is stored as a set Option and is
                        // rejected after the loop.
                        msgId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }
        // Required keys that were absent, or were null and skipped above, throw ArgumentException
        // naming the missing parameter.
        if (!accountId.IsSet)
            throw new ArgumentException("Property is required for class CreateDirectDebitParams.", nameof(accountId));
        
        if (!directDebitType.IsSet)
            throw new ArgumentException("Property is required for class CreateDirectDebitParams.", nameof(directDebitType));
        
        if (!sequenceType.IsSet)
            throw new ArgumentException("Property is required for class CreateDirectDebitParams.", nameof(sequenceType));
        
        if (!directDebits.IsSet)
            throw new ArgumentException("Property is required for class CreateDirectDebitParams.", nameof(directDebits));
        
        if (!executionDate.IsSet)
            throw new ArgumentException("Property is required for class CreateDirectDebitParams.", nameof(executionDate));

        // These checks also refuse a required key whose parsed value came back null; optional keys
        // pass when absent and fail only when present with null.
        if (accountId.IsSet && accountId.Value == null)
            throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class CreateDirectDebitParams.");

        if (directDebitType.IsSet && directDebitType.Value == null)
            throw new ArgumentNullException(nameof(directDebitType), "Property is not nullable for class CreateDirectDebitParams.");

        if (sequenceType.IsSet && sequenceType.Value == null)
            throw new ArgumentNullException(nameof(sequenceType), "Property is not nullable for class CreateDirectDebitParams.");

        if (directDebits.IsSet && directDebits.Value == null)
            throw new ArgumentNullException(nameof(directDebits), "Property is not nullable for class CreateDirectDebitParams.");

        if (executionDate.IsSet && executionDate.Value == null)
            throw new ArgumentNullException(nameof(executionDate), "Property is not nullable for class CreateDirectDebitParams.");

        if (singleBooking.IsSet && singleBooking.Value == null)
            throw new ArgumentNullException(nameof(singleBooking), "Property is not nullable for class CreateDirectDebitParams.");

        if (msgId.IsSet && msgId.Value == null)
            throw new ArgumentNullException(nameof(msgId), "Property is not nullable for class CreateDirectDebitParams.");

        // By this point each required Option is set and non-null, so the first Value unwraps the
        // Option and the second the Nullable; the two optional Options are passed on unchanged.
        return new CreateDirectDebitParams(accountId.Value!.Value!, directDebitType.Value!.Value!, sequenceType.Value!.Value!, directDebits.Value!, executionDate.Value!.Value!, singleBooking, msgId);
    }

    /// <summary>
    /// Serializes a <see cref="CreateDirectDebitParams" />
    /// </summary>
    public override void Write(Utf8JsonWriter writer, CreateDirectDebitParams createDirectDebitParams, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties writes into the object opened here; because it is public, it can also
        // add these keys to an object that a caller has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, createDirectDebitParams, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// The format to use to serialize ExecutionDate
    /// </summary>
    public static string ExecutionDateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd";

    /// <summary>
    /// Serializes the properties of type <see cref="CreateDirectDebitParams" />
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, CreateDirectDebitParams createDirectDebitParams, JsonSerializerOptions jsonSerializerOptions)
    {
        // DirectDebits is a plain reference property, so a null list is caught here before any key
        // is written; the value-type properties need no such check.
        if (createDirectDebitParams.DirectDebits == null)
            throw new ArgumentNullException(nameof(createDirectDebitParams.DirectDebits), "Property is required for class CreateDirectDebitParams.");

        // A MsgId set to null is refused here, while an unset one is simply left out below.
        if (createDirectDebitParams.MsgIdOption.IsSet && createDirectDebitParams.MsgId == null)
            throw new ArgumentNullException(nameof(createDirectDebitParams.MsgId), "Property is required for class CreateDirectDebitParams.");

        // The five required keys are written unconditionally and in this order, whatever values
        // were assigned to them.
        writer.WriteNumber("accountId", createDirectDebitParams.AccountId);

        // Enum values become strings through their value converters, the same converter types that
        // Read uses to parse them.
        var directDebitTypeRawValue = DirectDebitTypeValueConverter.ToJsonValue(createDirectDebitParams.DirectDebitType);
        writer.WriteString("directDebitType", directDebitTypeRawValue);

        var sequenceTypeRawValue = DirectDebitSequenceTypeValueConverter.ToJsonValue(createDirectDebitParams.SequenceType);
        writer.WriteString("sequenceType", sequenceTypeRawValue);
        // Writing the property name first and then serialising writes the list as that key's
        // value, using the caller's options.
        writer.WritePropertyName("directDebits");
        JsonSerializer.Serialize(writer, createDirectDebitParams.DirectDebits, jsonSerializerOptions);
        // ExecutionDateFormat is static and settable, with quoted hyphens that give a four-digit
        // year, then month and day; changing it affects every instance written afterwards, and
        // Read does not consult it.
        writer.WriteString("executionDate", createDirectDebitParams.ExecutionDate.ToString(ExecutionDateFormat));

        // singleBooking is written only when its Option is set; Read leaves it unset for a JSON
        // null, so parsing never brings a null to this line.
        if (createDirectDebitParams.SingleBookingOption.IsSet)
            writer.WriteBoolean("singleBooking", createDirectDebitParams.SingleBookingOption.Value!.Value);

        // msgId is written only when set, and the check above has already ruled out a set null.
        if (createDirectDebitParams.MsgIdOption.IsSet)
            writer.WriteString("msgId", createDirectDebitParams.MsgId);
    }
}
