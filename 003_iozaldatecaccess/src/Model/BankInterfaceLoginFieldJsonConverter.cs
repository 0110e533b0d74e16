/*
 * Defines a login-field model with a text label and three flags, plus its System.Text.Json
 * converter, which the JsonConverter attribute attaches to the type. Read walks the object's
 * tokens, keeps each of the four keys in an Option, and then requires all four to be present and
 * non-null before it calls the constructor. Write emits all four keys in one object after checking
 * that the label is not null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

/// <summary>
/// BankInterfaceLoginField
/// </summary>
[JsonConverter(typeof(BankInterfaceLoginFieldJsonConverter))]
public class BankInterfaceLoginField
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BankInterfaceLoginField" /> class.
    /// </summary>
    /// <param name="label">label (required).</param>
    /// <param name="isSecret">isSecret (required).</param>
    /// <param name="isVolatile">isVolatile (required).</param>
    /// <param name="isMandatory">isMandatory (required).</param>
    public BankInterfaceLoginField(string label, bool isSecret, bool isVolatile, bool isMandatory)
    {
        // No argument is checked here; a null label is accepted until WriteProperties refuses it.
        Label = label;
        IsSecret = isSecret;
        IsVolatile = isVolatile;
        IsMandatory = isMandatory;
    }

    /// <summary>
    /// Gets or sets the Label
    /// </summary>
    [JsonPropertyName("label")]
    public string Label { get; set; }

    /// <summary>
    /// Gets or sets the IsSecret
    /// </summary>
    [JsonPropertyName("isSecret")]
    public bool IsSecret { get; set; }

    /// <summary>
    /// Gets or sets the IsVolatile
    /// </summary>
    [JsonPropertyName("isVolatile")]
    public bool IsVolatile { get; set; }

    /// <summary>
    /// Gets or sets the IsMandatory
    /// </summary>
    [JsonPropertyName("isMandatory")]
    public bool IsMandatory { get; set; }
}

/// <summary>
/// A Json Converter for type <see cref="BankInterfaceLoginField" />
/// </summary>
public class BankInterfaceLoginFieldJsonConverter : JsonConverter<BankInterfaceLoginField>
{
    /// <summary>
    /// Returns a <see cref="BankInterfaceLoginField" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override BankInterfaceLoginField Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token, used to find the matching closing token and to pick out only
        // direct child keys.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Accepts an array start as well as an object start; any other token fails with
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> label = default;
        Option<bool?> isSecret = default;
        Option<bool?> isVolatile = default;
        Option<bool?> isMandatory = default;

        while (utf8JsonReader.Read())
        {
            // Ends at the closing brace at the start depth; closing tokens of nested values sit
            // deeper and do not match.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // With the object opened at depth 0, its own keys report depth 1 and are handled,
            // while keys inside any nested value report depth 2 or more and are passed over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the key onto its value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "label":
                        // The label has no null skip, so a JSON null sets the Option holding null
                        // and fails at the not-nullable check. A null flag, by contrast, stays
                        // unset and fails at the required check.
                        label = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "isSecret":
                        // A null flag jumps to the next loop pass, leaving the Option unset.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // GetBoolean throws InvalidOperationException unless the value is true or
                        // false.
                        isSecret = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "isVolatile":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        isVolatile = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "isMandatory":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        isMandatory = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    // Unknown keys are ignored; the depth test keeps keys inside their values from
                    // matching.
                    default:
                        break;
                }
            }
        }

        // All four keys are required; each missing one throws ArgumentException naming the local
        // variable.
        if (!label.IsSet)
            throw new ArgumentException("Property is required for class BankInterfaceLoginField.", nameof(label));

        if (!isSecret.IsSet)
            throw new ArgumentException("Property is required for class BankInterfaceLoginField.", nameof(isSecret));

        if (!isVolatile.IsSet)
            throw new ArgumentException("Property is required for class BankInterfaceLoginField.", nameof(isVolatile));

        if (!isMandatory.IsSet)
            throw new ArgumentException("Property is required for class BankInterfaceLoginField.", nameof(isMandatory));

        // Reached by a label sent as JSON null, the only way a set Option here can hold null.
        if (label.IsSet && label.Value == null)
            throw new ArgumentNullException(nameof(label), "Property is not nullable for class BankInterfaceLoginField.");

        if (isSecret.IsSet && isSecret.Value == null)
            throw new ArgumentNullException(nameof(isSecret), "Property is not nullable for class BankInterfaceLoginField.");

        if (isVolatile.IsSet && isVolatile.Value == null)
            throw new ArgumentNullException(nameof(isVolatile), "Property is not nullable for class BankInterfaceLoginField.");

        if (isMandatory.IsSet && isMandatory.Value == null)
            throw new ArgumentNullException(nameof(isMandatory), "Property is not nullable for class BankInterfaceLoginField.");

        // The label needs one unwrap and each flag two, first the Option and then the nullable
        // bool.
        return new BankInterfaceLoginField(label.Value!, isSecret.Value!.Value!, isVolatile.Value!.Value!, isMandatory.Value!.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="BankInterfaceLoginField" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="bankInterfaceLoginField"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        BankInterfaceLoginField bankInterfaceLoginField,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties emits only the key-value pairs, so the braces come from here.
        WriteProperties(writer, bankInterfaceLoginField, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="BankInterfaceLoginField" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="bankInterfaceLoginField"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        BankInterfaceLoginField bankInterfaceLoginField,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // The label is the only reference member, so it is the only one checked; the three flags
        // are bools and always have a value.
        if (bankInterfaceLoginField.Label == null)
            throw new ArgumentNullException(nameof(bankInterfaceLoginField.Label), "Property is required for class BankInterfaceLoginField.");

        writer.WriteString("label", bankInterfaceLoginField.Label);

        // All three flags are always written as JSON true or false under the key names Read
        // expects.
        writer.WriteBoolean("isSecret", bankInterfaceLoginField.IsSecret);

        writer.WriteBoolean("isVolatile", bankInterfaceLoginField.IsVolatile);

        writer.WriteBoolean("isMandatory", bankInterfaceLoginField.IsMandatory);
    }
}
