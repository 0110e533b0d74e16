/*
 * Defines the ErrorDetails model, which carries a required code and type, an optional message and
 * an optional multi-step authentication challenge, together with the converter that reads and
 * writes it. The optional properties are backed by Option wrappers that record whether a value was
 * ever assigned, so "absent" and "set" stay distinct. The reader gathers each property into an
 * Option local, enforces the required and non-null rules, and only then calls the constructor. The
 * writer always emits code and type, and emits the optional properties only when their Option is
 * set. Enum values pass through the ErrorCode and ErrorType string tables.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Nodes;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

/// <summary>
/// ErrorDetails
/// </summary>
[JsonConverter(typeof(ErrorDetailsJsonConverter))]
public class ErrorDetails
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ErrorDetails" /> class.
    /// </summary>
    /// <param name="code">code (required).</param>
    /// <param name="type">type (required).</param>
    /// <param name="message">message</param>
    /// <param name="multiStepAuthentication">multiStepAuthentication</param>
    public ErrorDetails(ErrorCode code, ErrorType type, Option<string?> message = default, Option<MultiStepAuthenticationChallenge?> multiStepAuthentication = default)
    {
        Code = code;
        Type = type;
        // Stores the Option itself so its set or unset state survives. A defaulted argument
        // therefore leaves the property out when the object is written.
        MessageOption = message;
        MultiStepAuthenticationOption = multiStepAuthentication;
    }

    /// <summary>
    /// Gets or sets the Code
    /// </summary>
    [JsonPropertyName("code")]
    public ErrorCode Code { get; set; }

    /// <summary>
    /// Gets or sets the Type
    /// </summary>
    [JsonPropertyName("type")]
    public ErrorType Type { get; set; }

    /// <summary>
    /// Used to track the state of Message
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> MessageOption { get; private set; }

    /// <summary>
    /// Gets or sets the Message
    /// </summary>
    [JsonPropertyName("message")]
    public string? Message { get { return this.MessageOption; } set { this.MessageOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of MultiStepAuthentication
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<MultiStepAuthenticationChallenge?> MultiStepAuthenticationOption { get; private set; }

    /// <summary>
    /// Gets or sets the MultiStepAuthentication
    /// </summary>
    [JsonPropertyName("multiStepAuthentication")]
    public MultiStepAuthenticationChallenge? MultiStepAuthentication { get { return this.MultiStepAuthenticationOption; } set { this.MultiStepAuthenticationOption = new Option<MultiStepAuthenticationChallenge?>(value); } }
}

/// <summary>
/// A converter for ErrorDetails
/// </summary>
public class ErrorDetailsJsonConverter : JsonConverter<ErrorDetails>
{
    /// <summary>
    /// Accepts only a StartObject or StartArray token. It records the starting depth so it can tell
    /// which end token closes this value. It also uses that depth to recognise property names that
    /// belong directly to this object rather than to something nested inside it.
    /// </summary>
    public override ErrorDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<ErrorCode?> code = default;
        Option<ErrorType?> type = default;
        Option<string?> message = default;
        Option<MultiStepAuthenticationChallenge?> multiStepAuthentication = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the end token at the starting depth. End tokens of nested objects or arrays
            // sit deeper and are passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Direct properties sit exactly one level below the start token. For example, if the
            // object opens at depth 0, its property names are at depth 1, and properties of a
            // nested object at depth 2 are ignored here.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the property name to its value token so the cases below read the
                // value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "code":
                        // A JSON null here triggers continue, which skips to the next loop
                        // iteration and leaves code unset, so the required check below throws
                        // ArgumentException. An unknown string such as "NOPE" instead sets the
                        // Option to null, which the non-nullable check rejects with
                        // ArgumentNullException.
                        string? codeRawValue = utf8JsonReader.GetString();
                        if (codeRawValue == null)
                            continue;

                        code = new Option<ErrorCode?>(ErrorCodeValueConverter.FromStringOrDefault(codeRawValue));

                        break;
                    case "type":
                        string? typeRawValue = utf8JsonReader.GetString();
                        if (typeRawValue == null)
                            continue;

                        type = new Option<ErrorType?>(ErrorTypeValueConverter.FromStringOrDefault(typeRawValue));

                        break;
                    case "message":
                        // The null-forgiving operator only silences the compiler. A JSON null
                        // still produces a set Option holding null, which the message check below
                        // rejects.
                        message = new Option<string?>(utf8JsonReader.GetString()!);

                        break;
                    case "multiStepAuthentication":
                        // A null token leaves the Option unset, so a null challenge is treated as
                        // if the property were absent. Otherwise the nested deserialization
                        // consumes the whole sub-object and leaves the reader on its closing
                        // token, which is one level too deep to trigger the break checks.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            multiStepAuthentication = new Option<MultiStepAuthenticationChallenge?>(JsonSerializer.Deserialize<MultiStepAuthenticationChallenge>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // For unknown properties only the value's first token is consumed. Any inner
                    // tokens of an object or array value are then visited by the loop but filtered
                    // out by the depth test.
                    default:
                        break;
                }
            }
        }

        // Presence checks run before the null checks, so a missing property is reported with
        // ArgumentException rather than ArgumentNullException.
        if (!code.IsSet)
            throw new ArgumentException("Property is required for class ErrorDetails.", nameof(code));

        if (!type.IsSet)
            throw new ArgumentException("Property is required for class ErrorDetails.", nameof(type));

        if (code.IsSet && code.Value == null)
            throw new ArgumentNullException(nameof(code), "Property is not nullable for class ErrorDetails.");

        if (type.IsSet && type.Value == null)
            throw new ArgumentNullException(nameof(type), "Property is not nullable for class ErrorDetails.");

        if (message.IsSet && message.Value == null)
            throw new ArgumentNullException(nameof(message), "Property is not nullable for class ErrorDetails.");

        if (multiStepAuthentication.IsSet && multiStepAuthentication.Value == null)
            throw new ArgumentNullException(nameof(multiStepAuthentication), "Property is not nullable for class ErrorDetails.");

        // The checks above guarantee that both Options are set and hold non-null values, so
        // unwrapping first the Option and then the nullable cannot fail here.
        return new ErrorDetails(code.Value!.Value!, type.Value!.Value!, message, multiStepAuthentication);
    }

    /// <summary>
    /// Wraps WriteProperties in an object's start and end tokens.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, ErrorDetails errorDetails, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, errorDetails, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    public void WriteProperties(Utf8JsonWriter writer, ErrorDetails errorDetails, JsonSerializerOptions jsonSerializerOptions)
    {
        // Refuses to write a property that was set to null, which matches the reader's rule that
        // these properties are not nullable when present.
        if (errorDetails.MessageOption.IsSet && errorDetails.Message == null)
            throw new ArgumentNullException(nameof(errorDetails.Message), "Property is required for class ErrorDetails.");

        if (errorDetails.MultiStepAuthenticationOption.IsSet && errorDetails.MultiStepAuthentication == null)
            throw new ArgumentNullException(nameof(errorDetails.MultiStepAuthentication), "Property is required for class ErrorDetails.");

        // Code and type are written unconditionally. A value missing from either string table
        // makes ToJsonValue throw before any later property is written.
        string? codeRawValue = ErrorCodeValueConverter.ToJsonValue(errorDetails.Code);
        writer.WriteString("code", codeRawValue);
        string? typeRawValue = ErrorTypeValueConverter.ToJsonValue(errorDetails.Type);
        writer.WriteString("type", typeRawValue);

        if (errorDetails.MessageOption.IsSet)
            writer.WriteString("message", errorDetails.Message);

        // Serializes the nested challenge with the caller's options, so any converter registered
        // for MultiStepAuthenticationChallenge applies.
        if (errorDetails.MultiStepAuthenticationOption.IsSet)
        {
            writer.WritePropertyName("multiStepAuthentication");
            JsonSerializer.Serialize(writer, errorDetails.MultiStepAuthentication, jsonSerializerOptions);
        }
    }
}
