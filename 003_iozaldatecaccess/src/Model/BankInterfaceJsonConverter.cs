/*
 * Defines the bank-interface model and its System.Text.Json converter, which the JsonConverter
 * attribute attaches to the type. The model holds nine required members as plain properties and
 * five optional ones, each behind an Option so that an unset value can be told apart from one set
 * to null. Read collects every key into an Option and hands nested objects and lists to
 * JsonSerializer with the same options. It then checks that each required key was present and that
 * no set value is null before it calls the constructor. WriteProperties runs its null checks
 * first, then emits the required keys and only those optional keys whose Option is set, writing
 * the two timestamps with the static format strings.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model;

/// <summary>
/// BankInterface
/// </summary>
[JsonConverter(typeof(BankInterfaceJsonConverter))]
public class BankInterface
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BankInterface" /> class.
    /// </summary>
    /// <param name="bankingInterface">bankingInterface (required).</param>
    /// <param name="loginCredentials">loginCredentials (required).</param>
    /// <param name="properties">properties (required).</param>
    /// <param name="health">health (required).</param>
    /// <param name="isAisSupported">isAisSupported (required).</param>
    /// <param name="isPisSupported">isPisSupported (required).</param>
    /// <param name="aisCapabilities">aisCapabilities (required).</param>
    /// <param name="paymentCapabilities">paymentCapabilities (required).</param>
    /// <param name="aisAccountTypes">aisAccountTypes (required).</param>
    /// <param name="tppAuthenticationGroup">tppAuthenticationGroup</param>
    /// <param name="loginHint">loginHint</param>
    /// <param name="lastCommunicationAttempt">lastCommunicationAttempt</param>
    /// <param name="lastSuccessfulCommunication">lastSuccessfulCommunication</param>
    /// <param name="paymentConstraints">paymentConstraints</param>
    public BankInterface(BankingInterface bankingInterface, List<BankInterfaceLoginField> loginCredentials, List<BankInterfaceProperty> properties, int health, bool isAisSupported, bool isPisSupported, BankInterfaceAisCapabilities aisCapabilities, BankInterfacePaymentCapabilities paymentCapabilities, List<AccountType> aisAccountTypes, Option<TppAuthenticationGroup?> tppAuthenticationGroup = default, Option<string?> loginHint = default, Option<DateTime?> lastCommunicationAttempt = default, Option<DateTime?> lastSuccessfulCommunication = default, Option<BankInterfacePaymentConstraints?> paymentConstraints = default)
    {
        // Required members are stored as given, and the constructor does not check them for null;
        // only the converter's WriteProperties rejects null lists or capabilities later.
        BankingInterface = bankingInterface;
        LoginCredentials = loginCredentials;
        Properties = properties;
        Health = health;
        IsAisSupported = isAisSupported;
        IsPisSupported = isPisSupported;
        AisCapabilities = aisCapabilities;
        PaymentCapabilities = paymentCapabilities;
        AisAccountTypes = aisAccountTypes;
        // Optional members keep the Option passed in, so a default Option stays unset and its key
        // is left out when writing. Assigning the matching public property later, even to null,
        // replaces the Option with a set one, and WriteProperties then rejects a null group, hint
        // or constraints.
        TppAuthenticationGroupOption = tppAuthenticationGroup;
        LoginHintOption = loginHint;
        LastCommunicationAttemptOption = lastCommunicationAttempt;
        LastSuccessfulCommunicationOption = lastSuccessfulCommunication;
        PaymentConstraintsOption = paymentConstraints;
    }

    /// <summary>
    /// Gets or sets the BankingInterface
    /// </summary>
    [JsonPropertyName("bankingInterface")]
    public BankingInterface BankingInterface { get; set; }

    /// <summary>
    /// Gets or sets the LoginCredentials
    /// </summary>
    [JsonPropertyName("loginCredentials")]
    public List<BankInterfaceLoginField> LoginCredentials { get; set; }

    /// <summary>
    /// Gets or sets the Properties
    /// </summary>
    [JsonPropertyName("properties")]
    public List<BankInterfaceProperty> Properties { get; set; }

    /// <summary>
    /// Gets or sets the Health
    /// </summary>
    [JsonPropertyName("health")]
    public int Health { get; set; }

    /// <summary>
    /// Gets or sets the IsAisSupported
    /// </summary>
    [JsonPropertyName("isAisSupported")]
    public bool IsAisSupported { get; set; }

    /// <summary>
    /// Gets or sets the IsPisSupported
    /// </summary>
    [JsonPropertyName("isPisSupported")]
    public bool IsPisSupported { get; set; }

    /// <summary>
    /// Gets or sets the AisCapabilities
    /// </summary>
    [JsonPropertyName("aisCapabilities")]
    public BankInterfaceAisCapabilities AisCapabilities { get; set; }

    /// <summary>
    /// Gets or sets the PaymentCapabilities
    /// </summary>
    [JsonPropertyName("paymentCapabilities")]
    public BankInterfacePaymentCapabilities PaymentCapabilities { get; set; }

    /// <summary>
    /// Gets or sets the AisAccountTypes
    /// </summary>
    [JsonPropertyName("aisAccountTypes")]
    public List<AccountType> AisAccountTypes { get; set; }

    /// <summary>
    /// Used to track the state of TppAuthenticationGroup
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<TppAuthenticationGroup?> TppAuthenticationGroupOption { get; private set; }

    /// <summary>
    /// Gets or sets the TppAuthenticationGroup
    /// </summary>
    [JsonPropertyName("tppAuthenticationGroup")]
    public TppAuthenticationGroup? TppAuthenticationGroup { get { return this.TppAuthenticationGroupOption; } set { this.TppAuthenticationGroupOption = new Option<TppAuthenticationGroup?>(value); } }

    /// <summary>
    /// Used to track the state of LoginHint
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> LoginHintOption { get; private set; }

    /// <summary>
    /// Gets or sets the LoginHint
    /// </summary>
    [JsonPropertyName("loginHint")]
    public string? LoginHint { get { return this.LoginHintOption; } set { this.LoginHintOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of LastCommunicationAttempt
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<DateTime?> LastCommunicationAttemptOption { get; private set; }

    /// <summary>
    /// Gets or sets the LastCommunicationAttempt
    /// </summary>
    [JsonPropertyName("lastCommunicationAttempt")]
    public DateTime? LastCommunicationAttempt { get { return this.LastCommunicationAttemptOption; } set { this.LastCommunicationAttemptOption = new Option<DateTime?>(value); } }

    /// <summary>
    /// Used to track the state of LastSuccessfulCommunication
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<DateTime?> LastSuccessfulCommunicationOption { get; private set; }

    /// <summary>
    /// Gets or sets the LastSuccessfulCommunication
    /// </summary>
    [JsonPropertyName("lastSuccessfulCommunication")]
    public DateTime? LastSuccessfulCommunication { get { return this.LastSuccessfulCommunicationOption; } set { this.LastSuccessfulCommunicationOption = new Option<DateTime?>(value); } }

    /// <summary>
    /// Used to track the state of PaymentConstraints
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<BankInterfacePaymentConstraints?> PaymentConstraintsOption { get; private set; }

    /// <summary>
    /// Gets or sets the PaymentConstraints
    /// </summary>
    [JsonPropertyName("paymentConstraints")]
    public BankInterfacePaymentConstraints? PaymentConstraints { get { return this.PaymentConstraintsOption; } set { this.PaymentConstraintsOption = new Option<BankInterfacePaymentConstraints?>(value); } }
}

/// <summary>
/// A Json Converter for type <see cref="BankInterface" />
/// </summary>
public class BankInterfaceJsonConverter : JsonConverter<BankInterface>
{
    /// <summary>
    /// Gets or sets the date time format used when serializing and deserializing
    /// the property LastCommunicationAttempt.
    /// </summary>
    public static string LastCommunicationAttemptFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";
    /// <summary>
    /// Gets or sets the date time format used when serializing and deserializing
    /// the property LastSuccessfulCommunication.
    /// </summary>
    public static string LastSuccessfulCommunicationFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";
    /// <summary>
    /// Returns a <see cref="BankInterface" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override BankInterface Read(
        ref Utf8JsonReader utf8JsonReader,
        Type typeToConvert,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; the loop uses it to find the matching closing token and to
        // pick out only direct child keys.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Accepts an array start as well as an object start; any other token fails with
        // JsonException before anything is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // Remembered so that only the end token of the same kind as the start can close the loop.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every key starts in a default Option and is set only by its case below; the checks after
        // the loop tell an absent key from a present one by IsSet.
        Option<BankingInterface?> bankingInterface = default;
        Option<List<BankInterfaceLoginField>?> loginCredentials = default;
        Option<List<BankInterfaceProperty>?> properties = default;
        Option<int?> health = default;
        Option<bool?> isAisSupported = default;
        Option<bool?> isPisSupported = default;
        Option<BankInterfaceAisCapabilities?> aisCapabilities = default;
        Option<BankInterfacePaymentCapabilities?> paymentCapabilities = default;
        Option<List<AccountType>?> aisAccountTypes = default;
        Option<TppAuthenticationGroup?> tppAuthenticationGroup = default;
        Option<string?> loginHint = default;
        Option<DateTime?> lastCommunicationAttempt = default;
        Option<DateTime?> lastSuccessfulCommunication = default;
        Option<BankInterfacePaymentConstraints?> paymentConstraints = default;

        // Each pass advances one token; any key never seen leaves its Option unset.
        while (utf8JsonReader.Read())
        {
            // Ends at the closing brace at the start depth; closing tokens of nested lists and
            // objects sit deeper and do not match.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The same rule for an array start, closing on the matching bracket at the start
            // depth.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only direct children are handled. With the object opened at depth 0, its keys report
            // depth 1, while keys inside nested values such as aisCapabilities report depth 2 and
            // are passed over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the key onto its value, which each case reads or hands to the
                // serializer.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "bankingInterface":
                        // GetString returns null for a JSON null token, which then skips to the
                        // next pass like the other nulls, and it throws InvalidOperationException
                        // for a number, boolean or object value.
                        string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                        if (bankingInterfaceRawValue == null)
                            continue;

                        // FromStringOrDefault maps the raw text to a BankingInterface before it is
                        // stored.
                        bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                        break;
                    case "loginCredentials":
                        // A JSON null leaves this required list unset, so it later fails with the
                        // "is required" ArgumentException.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // Deserialize consumes the whole array and leaves the reader on its
                        // closing bracket. That bracket sits deeper than the start depth, so the
                        // next pass moves on to the following key.
                        loginCredentials = new Option<List<BankInterfaceLoginField>?>(JsonSerializer.Deserialize<List<BankInterfaceLoginField>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "properties":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // The same pattern for the properties list, with each element read by
                        // whatever converter the options supply.
                        properties = new Option<List<BankInterfaceProperty>?>(JsonSerializer.Deserialize<List<BankInterfaceProperty>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "health":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // GetInt32 throws FormatException for a number that has a fraction or does
                        // not fit an int, such as 1.5 or 3000000000, and InvalidOperationException
                        // for a non-number.
                        health = new Option<int?>(utf8JsonReader.GetInt32());
                        break;
                    case "isAisSupported":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // GetBoolean throws InvalidOperationException unless the value is true or
                        // false.
                        isAisSupported = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "isPisSupported":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        isPisSupported = new Option<bool?>(utf8JsonReader.GetBoolean());
                        break;
                    case "aisCapabilities":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // The nested object goes through the serializer with the same options; its
                        // own converter is used only if the options provide it, since that type
                        // has no JsonConverter attribute.
                        aisCapabilities = new Option<BankInterfaceAisCapabilities?>(JsonSerializer.Deserialize<BankInterfaceAisCapabilities>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "paymentCapabilities":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // Like aisCapabilities, the nested payment capabilities are read through
                        // the serializer and the reader ends on their closing brace.
                        paymentCapabilities = new Option<BankInterfacePaymentCapabilities?>(JsonSerializer.Deserialize<BankInterfacePaymentCapabilities>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "aisAccountTypes":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // The account type list is read whole, with the reader left on its closing
                        // bracket.
                        aisAccountTypes = new Option<List<AccountType>?>(JsonSerializer.Deserialize<List<AccountType>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "tppAuthenticationGroup":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // For this optional key a JSON null leaves the Option unset, so the
                        // constructor gets an absent group and Write later omits the key.
                        tppAuthenticationGroup = new Option<TppAuthenticationGroup?>(JsonSerializer.Deserialize<TppAuthenticationGroup>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "loginHint":
                        // There is no null skip here, so a JSON null sets the Option holding null,
                        // and the not-nullable check after the loop then throws
                        // ArgumentNullException for loginHint.
                        loginHint = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "lastCommunicationAttempt":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // Timestamps are parsed by the serializer's own DateTime handling with the
                        // given options, not with the static format strings, which only Write
                        // uses.
                        lastCommunicationAttempt = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "lastSuccessfulCommunication":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // Same parsing as the last attempt; a JSON null leaves the timestamp
                        // absent.
                        lastSuccessfulCommunication = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "paymentConstraints":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // Constraints are optional; when present they are read whole through the
                        // serializer.
                        paymentConstraints = new Option<BankInterfacePaymentConstraints?>(JsonSerializer.Deserialize<BankInterfacePaymentConstraints>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // Unknown keys are ignored. Their nested tokens are walked by later passes
                    // without matching, because of the depth test.
                    default:
                        break;
                }
            }
        }

        // The nine required keys are checked first, each throwing ArgumentException when absent.
        // Because JSON nulls were skipped, a required key sent as null also fails here.
        if (!bankingInterface.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(bankingInterface));

        if (!loginCredentials.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(loginCredentials));

        if (!properties.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(properties));

        if (!health.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(health));

        if (!isAisSupported.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(isAisSupported));

        if (!isPisSupported.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(isPisSupported));

        if (!aisCapabilities.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(aisCapabilities));

        if (!paymentCapabilities.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(paymentCapabilities));

        if (!aisAccountTypes.IsSet)
            throw new ArgumentException("Property is required for class BankInterface.", nameof(aisAccountTypes));

        // Next, every set Option must hold a non-null value. This also covers the optional keys,
        // so an optional key may be absent but never null once set.
        if (bankingInterface.IsSet && bankingInterface.Value == null)
            throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class BankInterface.");

        if (loginCredentials.IsSet && loginCredentials.Value == null)
            throw new ArgumentNullException(nameof(loginCredentials), "Property is not nullable for class BankInterface.");

        if (properties.IsSet && properties.Value == null)
            throw new ArgumentNullException(nameof(properties), "Property is not nullable for class BankInterface.");

        if (health.IsSet && health.Value == null)
            throw new ArgumentNullException(nameof(health), "Property is not nullable for class BankInterface.");

        if (isAisSupported.IsSet && isAisSupported.Value == null)
            throw new ArgumentNullException(nameof(isAisSupported), "Property is not nullable for class BankInterface.");

        if (isPisSupported.IsSet && isPisSupported.Value == null)
            throw new ArgumentNullException(nameof(isPisSupported), "Property is not nullable for class BankInterface.");

        if (aisCapabilities.IsSet && aisCapabilities.Value == null)
            throw new ArgumentNullException(nameof(aisCapabilities), "Property is not nullable for class BankInterface.");

        if (paymentCapabilities.IsSet && paymentCapabilities.Value == null)
            throw new ArgumentNullException(nameof(paymentCapabilities), "Property is not nullable for class BankInterface.");

        if (aisAccountTypes.IsSet && aisAccountTypes.Value == null)
            throw new ArgumentNullException(nameof(aisAccountTypes), "Property is not nullable for class BankInterface.");

        if (tppAuthenticationGroup.IsSet && tppAuthenticationGroup.Value == null)
            throw new ArgumentNullException(nameof(tppAuthenticationGroup), "Property is not nullable for class BankInterface.");

        // The one check that JSON input can trip directly, since loginHint is the only key whose
        // null token is stored rather than skipped.
        if (loginHint.IsSet && loginHint.Value == null)
            throw new ArgumentNullException(nameof(loginHint), "Property is not nullable for class BankInterface.");

        if (lastCommunicationAttempt.IsSet && lastCommunicationAttempt.Value == null)
            throw new ArgumentNullException(nameof(lastCommunicationAttempt), "Property is not nullable for class BankInterface.");

        if (lastSuccessfulCommunication.IsSet && lastSuccessfulCommunication.Value == null)
            throw new ArgumentNullException(nameof(lastSuccessfulCommunication), "Property is not nullable for class BankInterface.");

        if (paymentConstraints.IsSet && paymentConstraints.Value == null)
            throw new ArgumentNullException(nameof(paymentConstraints), "Property is not nullable for class BankInterface.");

        // Required values are unwrapped, twice for the value types, once for the Option and once
        // for the nullable. The five optional Options pass through unchanged, so absent keys stay
        // absent in the new instance.
        return new BankInterface(bankingInterface.Value!.Value!, loginCredentials.Value!, properties.Value!, health.Value!.Value!, isAisSupported.Value!.Value!, isPisSupported.Value!.Value!, aisCapabilities.Value!, paymentCapabilities.Value!, aisAccountTypes.Value!, tppAuthenticationGroup, loginHint, lastCommunicationAttempt, lastSuccessfulCommunication, paymentConstraints);
    }

    /// <summary>
    /// Serializes a <see cref="BankInterface" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="bankInterface"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(
        Utf8JsonWriter writer,
        BankInterface bankInterface,
        JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties emits only the key-value pairs, so the opening and closing braces come
        // from here.
        WriteProperties(writer, bankInterface, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="BankInterface" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="bankInterface"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(
        Utf8JsonWriter writer,
        BankInterface bankInterface,
        JsonSerializerOptions jsonSerializerOptions)
    {
        // All null checks run before any key is written, so a failure leaves nothing from this
        // method in the output.
        if (bankInterface.LoginCredentials == null)
            throw new ArgumentNullException(nameof(bankInterface.LoginCredentials), "Property is required for class BankInterface.");

        if (bankInterface.Properties == null)
            throw new ArgumentNullException(nameof(bankInterface.Properties), "Property is required for class BankInterface.");

        if (bankInterface.AisCapabilities == null)
            throw new ArgumentNullException(nameof(bankInterface.AisCapabilities), "Property is required for class BankInterface.");

        if (bankInterface.PaymentCapabilities == null)
            throw new ArgumentNullException(nameof(bankInterface.PaymentCapabilities), "Property is required for class BankInterface.");

        if (bankInterface.AisAccountTypes == null)
            throw new ArgumentNullException(nameof(bankInterface.AisAccountTypes), "Property is required for class BankInterface.");

        // For optional members a null is rejected only when the Option is set, which happens when
        // the public property is assigned null; an unset Option is skipped below.
        if (bankInterface.TppAuthenticationGroupOption.IsSet && bankInterface.TppAuthenticationGroup == null)
            throw new ArgumentNullException(nameof(bankInterface.TppAuthenticationGroup), "Property is required for class BankInterface.");

        if (bankInterface.LoginHintOption.IsSet && bankInterface.LoginHint == null)
            throw new ArgumentNullException(nameof(bankInterface.LoginHint), "Property is required for class BankInterface.");

        if (bankInterface.PaymentConstraintsOption.IsSet && bankInterface.PaymentConstraints == null)
            throw new ArgumentNullException(nameof(bankInterface.PaymentConstraints), "Property is required for class BankInterface.");

        // ToJsonValue turns the value into the string written under bankingInterface, which Read
        // maps back with FromStringOrDefault.
        string bankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(bankInterface.BankingInterface);
        writer.WriteString("bankingInterface", bankingInterfaceRawValue);

        writer.WritePropertyName("loginCredentials");
        // Lists and nested objects are written through the serializer with the same options, so
        // their element converters apply.
        JsonSerializer.Serialize(writer, bankInterface.LoginCredentials, jsonSerializerOptions);
        writer.WritePropertyName("properties");
        JsonSerializer.Serialize(writer, bankInterface.Properties, jsonSerializerOptions);
        // Health is written as a plain JSON number, which Read parses with GetInt32.
        writer.WriteNumber("health", bankInterface.Health);

        // Both support flags are always written as JSON true or false.
        writer.WriteBoolean("isAisSupported", bankInterface.IsAisSupported);

        writer.WriteBoolean("isPisSupported", bankInterface.IsPisSupported);

        writer.WritePropertyName("aisCapabilities");
        // The nested capabilities follow their own converter or the default serializer behavior,
        // depending on the options.
        JsonSerializer.Serialize(writer, bankInterface.AisCapabilities, jsonSerializerOptions);
        writer.WritePropertyName("paymentCapabilities");
        JsonSerializer.Serialize(writer, bankInterface.PaymentCapabilities, jsonSerializerOptions);
        writer.WritePropertyName("aisAccountTypes");
        JsonSerializer.Serialize(writer, bankInterface.AisAccountTypes, jsonSerializerOptions);
        // Each optional key appears only when its Option is set, so an instance built without it
        // reads back without it.
        if (bankInterface.TppAuthenticationGroupOption.IsSet)
        {
            writer.WritePropertyName("tppAuthenticationGroup");
            JsonSerializer.Serialize(writer, bankInterface.TppAuthenticationGroup, jsonSerializerOptions);
        }
        // The hint was checked above to be non-null whenever its Option is set.
        if (bankInterface.LoginHintOption.IsSet)
            writer.WriteString("loginHint", bankInterface.LoginHint);

        if (bankInterface.LastCommunicationAttemptOption.IsSet)
            writer.WriteString("lastCommunicationAttempt", bankInterface.LastCommunicationAttemptOption.Value!.Value.ToString(LastCommunicationAttemptFormat));

        // Uses its own static format string, which by default matches the last attempt's format,
        // so both timestamps look alike unless one is changed.
        if (bankInterface.LastSuccessfulCommunicationOption.IsSet)
            writer.WriteString("lastSuccessfulCommunication", bankInterface.LastSuccessfulCommunicationOption.Value!.Value.ToString(LastSuccessfulCommunicationFormat));

        if (bankInterface.PaymentConstraintsOption.IsSet)
        {
            writer.WritePropertyName("paymentConstraints");
            // Constraints are written through the serializer, after the null check above.
            JsonSerializer.Serialize(writer, bankInterface.PaymentConstraints, jsonSerializerOptions);
        }
    }
}
