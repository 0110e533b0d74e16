/*
 * Holds eight optional fields and converts them to and from JSON. Each field lives in an Option
 * wrapper beside a plain property, so the code can tell a field that was never given from one that
 * was. The public setters replace the Option with one built from the value, the same way Read
 * marks a field it found. The attribute on the class binds it to the converter below. Its Read
 * collects top-level properties into local Options and passes them to the constructor, and its
 * Write emits only the fields marked as given. The two static date formats are shared by every
 * converter instance and are used only when writing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

/// <summary>
/// EditTppCredentialParams
/// </summary>
[JsonConverter(typeof(EditTppCredentialParamsJsonConverter))]
public class EditTppCredentialParams
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EditTppCredentialParams" /> class.
    /// </summary>
    /// <param name="tppAuthenticationGroupId">tppAuthenticationGroupId</param>
    /// <param name="label">label</param>
    /// <param name="tppClientId">tppClientId</param>
    /// <param name="tppClientSecret">tppClientSecret</param>
    /// <param name="tppApiKey">tppApiKey</param>
    /// <param name="tppName">tppName</param>
    /// <param name="validFromDate">validFromDate</param>
    /// <param name="validUntilDate">validUntilDate</param>
    public EditTppCredentialParams(Option<long?> tppAuthenticationGroupId = default, Option<string> label = default, Option<string> tppClientId = default, Option<string> tppClientSecret = default, Option<string> tppApiKey = default, Option<string> tppName = default, Option<DateOnly?> validFromDate = default, Option<DateOnly?> validUntilDate = default)
    {
        // Stores each argument as given. An argument left out keeps its default Option, which the
        // converter treats as not given, so a caller can build an instance that carries only the
        // fields it names.
        TppAuthenticationGroupIdOption = tppAuthenticationGroupId;
        LabelOption = label;
        TppClientIdOption = tppClientId;
        TppClientSecretOption = tppClientSecret;
        TppApiKeyOption = tppApiKey;
        TppNameOption = tppName;
        ValidFromDateOption = validFromDate;
        ValidUntilDateOption = validUntilDate;
    }

    /// <summary>
    /// Used to track the state of TppAuthenticationGroupId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<long?> TppAuthenticationGroupIdOption { get; private set; }

    /// <summary>
    /// Gets or sets the TppAuthenticationGroupId
    /// </summary>
    [JsonPropertyName("tppAuthenticationGroupId")]
    public long? TppAuthenticationGroupId { get { return this.TppAuthenticationGroupIdOption; } set { this.TppAuthenticationGroupIdOption = new Option<long?>(value); } }

    /// <summary>
    /// Used to track the state of Label
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> LabelOption { get; private set; }

    /// <summary>
    /// Gets or sets the Label
    /// </summary>
    [JsonPropertyName("label")]
    public string? Label { get { return this.LabelOption; } set { this.LabelOption = new Option<string>(value); } }

    /// <summary>
    /// Used to track the state of TppClientId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> TppClientIdOption { get; private set; }

    /// <summary>
    /// Gets or sets the TppClientId
    /// </summary>
    [JsonPropertyName("tppClientId")]
    public string? TppClientId { get { return this.TppClientIdOption; } set { this.TppClientIdOption = new Option<string>(value); } }

    /// <summary>
    /// Used to track the state of TppClientSecret
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> TppClientSecretOption { get; private set; }

    /// <summary>
    /// Gets or sets the TppClientSecret
    /// </summary>
    [JsonPropertyName("tppClientSecret")]
    public string? TppClientSecret { get { return this.TppClientSecretOption; } set { this.TppClientSecretOption = new Option<string>(value); } }

    /// <summary>
    /// Used to track the state of TppApiKey
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> TppApiKeyOption { get; private set; }

    /// <summary>
    /// Gets or sets the TppApiKey
    /// </summary>
    [JsonPropertyName("tppApiKey")]
    public string? TppApiKey { get { return this.TppApiKeyOption; } set { this.TppApiKeyOption = new Option<string>(value); } }

    /// <summary>
    /// Used to track the state of TppName
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string> TppNameOption { get; private set; }

    /// <summary>
    /// Gets or sets the TppName
    /// </summary>
    [JsonPropertyName("tppName")]
    public string? TppName { get { return this.TppNameOption; } set { this.TppNameOption = new Option<string>(value); } }

    /// <summary>
    /// Used to track the state of ValidFromDate
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<DateOnly?> ValidFromDateOption { get; private set; }

    /// <summary>
    /// Gets or sets the ValidFromDate
    /// </summary>
    [JsonPropertyName("validFromDate")]
    public DateOnly? ValidFromDate { get { return this.ValidFromDateOption; } set { this.ValidFromDateOption = new Option<DateOnly?>(value); } }

    /// <summary>
    /// Used to track the state of ValidUntilDate
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<DateOnly?> ValidUntilDateOption { get; private set; }

    /// <summary>
    /// Gets or sets the ValidUntilDate
    /// </summary>
    [JsonPropertyName("validUntilDate")]
    public DateOnly? ValidUntilDate { get { return this.ValidUntilDateOption; } set { this.ValidUntilDateOption = new Option<DateOnly?>(value); } }
}

/// <summary>
/// A Json converter for type EditTppCredentialParams
/// </summary>
public class EditTppCredentialParamsJsonConverter : JsonConverter<EditTppCredentialParams>
{
    /// <summary>
    /// The format to use to serialize ValidFromDate. Defaults to "yyyy-MM-dd".
    /// </summary>
    public static string ValidFromDateFormat { get; set; } = "yyyy'-'MM'-'dd";
    /// <summary>
    /// The format to use to serialize ValidUntilDate. Defaults to "yyyy-MM-dd".
    /// </summary>
    public static string ValidUntilDateFormat { get; set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// Deserializes json to <see cref="EditTppCredentialParams"/>
    /// </summary>
    public override EditTppCredentialParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token lets the loop recognise its own closing token and its own
        // direct properties among nested ones.
        int currentDepth = utf8JsonReader.CurrentDepth;
        // Read must be entered positioned on the opening token; any scalar or property-name token
        // here is rejected with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // Kept so that only a closing token of the same kind ends the loop: an object opened with
        // a brace stops only at its matching brace.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // All locals start at default, meaning not given. A local becomes given only when its
        // property is read below, so fields absent from the JSON stay absent on the result.
        Option<long?> tppAuthenticationGroupId = default;
        Option<string> label = default;
        Option<string> tppClientId = default;
        Option<string> tppClientSecret = default;
        Option<string> tppApiKey = default;
        Option<string> tppName = default;
        Option<DateOnly?> validFromDate = default;
        Option<DateOnly?> validUntilDate = default;

        // Walks every token up to the matching close, including tokens inside nested values.
        while (utf8JsonReader.Read())
        {
            // Closing tokens of nested objects sit at deeper depths, so only the one at the
            // starting depth ends the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
            {
                break;
            }

            // An array start ends at its matching bracket. Its elements sit one level down as
            // values, not property names, so nothing is collected and every field stays not given.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
            {
                break;
            }

            // A property belongs to this object only one level below the start. With the object
            // opened at depth 0, its own names are at depth 1, and names inside a nested value at
            // depth 2 are passed over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name onto its value, which the switch then reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "tppAuthenticationGroupId":
                        // A JSON null for the id continues the loop without setting it, so null is
                        // handled exactly like an absent property.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                        {
                            continue;
                        }
                        // GetInt64 throws if the token is not a number or the number does not fit
                        // in a long.
                        tppAuthenticationGroupId = new Option<long?>(utf8JsonReader.GetInt64());
                        break;
                    case "label":
                        // GetString returns null for a JSON null token, so an explicit null label
                        // is stored as given-but-null and then rejected by the checks after the
                        // loop. A non-string token makes GetString throw.
                        label = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "tppClientId":
                        tppClientId = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "tppClientSecret":
                        tppClientSecret = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "tppApiKey":
                        tppApiKey = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "tppName":
                        tppName = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "validFromDate":
                        // As with the id, a null date is skipped and left not given.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                        {
                            continue;
                        }
                        // Parsing is handed to the serializer with the caller's options, so
                        // ValidFromDateFormat plays no part in reading; the accepted text is
                        // whatever those options accept for DateOnly.
                        validFromDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "validUntilDate":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                        {
                            continue;
                        }
                        validUntilDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown names are ignored. If their value is an object or array, the loop
                    // walks through it, and the depth test above keeps its inner names from
                    // matching these cases.
                    default:
                        break;
                }
            }
        }

        if (tppAuthenticationGroupId.IsSet && tppAuthenticationGroupId.Value == null)
            throw new ArgumentNullException(nameof(tppAuthenticationGroupId), "Property is not nullable for class EditTppCredentialParams.");

        // A missing field passes because it is not given. Only an explicit JSON null for a string
        // field arrives given-but-null and raises ArgumentNullException here.
        if (label.IsSet && label.Value == null)
            throw new ArgumentNullException(nameof(label), "Property is not nullable for class EditTppCredentialParams.");

        if (tppClientId.IsSet && tppClientId.Value == null)
            throw new ArgumentNullException(nameof(tppClientId), "Property is not nullable for class EditTppCredentialParams.");

        if (tppClientSecret.IsSet && tppClientSecret.Value == null)
            throw new ArgumentNullException(nameof(tppClientSecret), "Property is not nullable for class EditTppCredentialParams.");

        if (tppApiKey.IsSet && tppApiKey.Value == null)
            throw new ArgumentNullException(nameof(tppApiKey), "Property is not nullable for class EditTppCredentialParams.");

        if (tppName.IsSet && tppName.Value == null)
            throw new ArgumentNullException(nameof(tppName), "Property is not nullable for class EditTppCredentialParams.");

        if (validFromDate.IsSet && validFromDate.Value == null)
            throw new ArgumentNullException(nameof(validFromDate), "Property is not nullable for class EditTppCredentialParams.");

        if (validUntilDate.IsSet && validUntilDate.Value == null)
            throw new ArgumentNullException(nameof(validUntilDate), "Property is not nullable for class EditTppCredentialParams.");

        // Unset Options pass through unchanged, so the result records exactly which fields the
        // JSON contained.
        return new EditTppCredentialParams(tppAuthenticationGroupId, label, tppClientId, tppClientSecret, tppApiKey, tppName, validFromDate, validUntilDate);
    }

    /// <summary>
    /// Serializes a <see cref="EditTppCredentialParams"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, EditTppCredentialParams editTppCredentialParams, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write adds the enclosing braces, while WriteProperties emits only name-value pairs, so
        // it can also fill an object that the caller has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, editTppCredentialParams, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="EditTppCredentialParams"/>'s properties
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, EditTppCredentialParams editTppCredentialParams, JsonSerializerOptions jsonSerializerOptions)
    {
        // All of these null checks run before the first property is written, so a rejected
        // instance adds no properties to the writer, though the opening brace from Write has
        // already been written.
        if (editTppCredentialParams.LabelOption.IsSet && editTppCredentialParams.Label == null)
            throw new ArgumentNullException(nameof(editTppCredentialParams.Label), "Property is required for class EditTppCredentialParams.");
        
        if (editTppCredentialParams.TppClientIdOption.IsSet && editTppCredentialParams.TppClientId == null)
            throw new ArgumentNullException(nameof(editTppCredentialParams.TppClientId), "Property is required for class EditTppCredentialParams.");
        
        if (editTppCredentialParams.TppClientSecretOption.IsSet && editTppCredentialParams.TppClientSecret == null)
            throw new ArgumentNullException(nameof(editTppCredentialParams.TppClientSecret), "Property is required for class EditTppCredentialParams.");
        
        if (editTppCredentialParams.TppApiKeyOption.IsSet && editTppCredentialParams.TppApiKey == null)
            throw new ArgumentNullException(nameof(editTppCredentialParams.TppApiKey), "Property is required for class EditTppCredentialParams.");
        
        if (editTppCredentialParams.TppNameOption.IsSet && editTppCredentialParams.TppName == null)
            throw new ArgumentNullException(nameof(editTppCredentialParams.TppName), "Property is required for class EditTppCredentialParams.");

        // Each field is written only when given; a field never given is left out of the output
        // instead of being written as null.
        if (editTppCredentialParams.TppAuthenticationGroupIdOption.IsSet)
            writer.WriteNumber("tppAuthenticationGroupId", editTppCredentialParams.TppAuthenticationGroupIdOption.Value!.Value);

        if (editTppCredentialParams.LabelOption.IsSet)
            writer.WriteString("label", editTppCredentialParams.Label);

        if (editTppCredentialParams.TppClientIdOption.IsSet)
            writer.WriteString("tppClientId", editTppCredentialParams.TppClientId);

        if (editTppCredentialParams.TppClientSecretOption.IsSet)
            writer.WriteString("tppClientSecret", editTppCredentialParams.TppClientSecret);

        if (editTppCredentialParams.TppApiKeyOption.IsSet)
            writer.WriteString("tppApiKey", editTppCredentialParams.TppApiKey);

        if (editTppCredentialParams.TppNameOption.IsSet)
            writer.WriteString("tppName", editTppCredentialParams.TppName);

        // The date is turned into text with the static format. With the default, the quoted
        // hyphens stay literal whatever the culture's separator, giving a four-digit year, then a
        // two-digit month and day. Like the id, the date must hold a value when given.
        if (editTppCredentialParams.ValidFromDateOption.IsSet)
            writer.WriteString("validFromDate", editTppCredentialParams.ValidFromDateOption.Value!.Value.ToString(ValidFromDateFormat));

        // Same as above with ValidUntilDateFormat. Changing either static format affects every
        // instance written afterwards.
        if (editTppCredentialParams.ValidUntilDateOption.IsSet)
            writer.WriteString("validUntilDate", editTppCredentialParams.ValidUntilDateOption.Value!.Value.ToString(ValidUntilDateFormat));
    }
}
