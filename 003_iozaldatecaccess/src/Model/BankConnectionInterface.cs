/*
 * Models one connection's banking interface, with five required and four optional properties, and
 * converts it to and from JSON through System.Text.Json. The JsonConverter attribute on the class
 * makes the serializer use the converter below for this type. Read collects each known top-level
 * property into an Option, rejects missing required ones and unexpected nulls, then calls the
 * constructor. Write checks the instance and emits the properties in a fixed order. The optional
 * properties keep their Option wrappers on the instance, so one that never arrived stays unset and
 * is left out when written back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// BankConnectionInterface
    /// </summary>
    [JsonConverter(typeof(BankConnectionInterfaceJsonConverter))]
    public class BankConnectionInterface
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankConnectionInterface" /> class.
        /// </summary>
        /// <param name="bankingInterface">bankingInterface (required).</param>
        /// <param name="loginCredentials">loginCredentials (required).</param>
        /// <param name="twoStepProcedures">twoStepProcedures (required).</param>
        /// <param name="userActionRequired">userActionRequired (required).</param>
        /// <param name="maxDaysForDownload">maxDaysForDownload (required).</param>
        /// <param name="defaultTwoStepProcedureId">defaultTwoStepProcedureId</param>
        /// <param name="aisConsent">aisConsent</param>
        /// <param name="lastManualUpdate">lastManualUpdate</param>
        /// <param name="lastAutoUpdate">lastAutoUpdate</param>
        public BankConnectionInterface(BankingInterface bankingInterface, List<LoginCredentialResource> loginCredentials, List<TwoStepProcedure> twoStepProcedures, bool userActionRequired, int maxDaysForDownload, Option<string?> defaultTwoStepProcedureId = default, Option<BankConsent?> aisConsent = default, Option<UpdateResult?> lastManualUpdate = default, Option<UpdateResult?> lastAutoUpdate = default)
        {
            // Required values are stored as given, with no null check; a null list passed here
            // only fails later, in WriteProperties.
            BankingInterface = bankingInterface;
            LoginCredentials = loginCredentials;
            TwoStepProcedures = twoStepProcedures;
            UserActionRequired = userActionRequired;
            MaxDaysForDownload = maxDaysForDownload;
            // Optional arguments keep their Option wrappers, so a caller who leaves one at default
            // gets an unset property. Passing an Option that holds null marks the property as set
            // with null.
            DefaultTwoStepProcedureIdOption = defaultTwoStepProcedureId;
            AisConsentOption = aisConsent;
            LastManualUpdateOption = lastManualUpdate;
            LastAutoUpdateOption = lastAutoUpdate;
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
        public List<LoginCredentialResource> LoginCredentials { get; set; }

        /// <summary>
        /// Gets or sets the TwoStepProcedures
        /// </summary>
        [JsonPropertyName("twoStepProcedures")]
        public List<TwoStepProcedure> TwoStepProcedures { get; set; }

        /// <summary>
        /// Gets or sets the UserActionRequired
        /// </summary>
        [JsonPropertyName("userActionRequired")]
        public bool UserActionRequired { get; set; }

        /// <summary>
        /// Gets or sets the MaxDaysForDownload
        /// </summary>
        [JsonPropertyName("maxDaysForDownload")]
        public int MaxDaysForDownload { get; set; }

        /// <summary>
        /// Used to track the state of DefaultTwoStepProcedureId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> DefaultTwoStepProcedureIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the DefaultTwoStepProcedureId
        /// </summary>
        [JsonPropertyName("defaultTwoStepProcedureId")]
        public string? DefaultTwoStepProcedureId { get { return this.DefaultTwoStepProcedureIdOption; } set { this.DefaultTwoStepProcedureIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of AisConsent
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<BankConsent?> AisConsentOption { get; private set; }

        /// <summary>
        /// Gets or sets the AisConsent
        /// </summary>
        [JsonPropertyName("aisConsent")]
        public BankConsent? AisConsent { get { return this.AisConsentOption; } set { this.AisConsentOption = new Option<BankConsent?>(value); } }

        /// <summary>
        /// Used to track the state of LastManualUpdate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<UpdateResult?> LastManualUpdateOption { get; private set; }

        /// <summary>
        /// Gets or sets the LastManualUpdate
        /// </summary>
        [JsonPropertyName("lastManualUpdate")]
        public UpdateResult? LastManualUpdate { get { return this.LastManualUpdateOption; } set { this.LastManualUpdateOption = new Option<UpdateResult?>(value); } }

        /// <summary>
        /// Used to track the state of LastAutoUpdate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<UpdateResult?> LastAutoUpdateOption { get; private set; }

        /// <summary>
        /// Gets or sets the LastAutoUpdate
        /// </summary>
        [JsonPropertyName("lastAutoUpdate")]
        public UpdateResult? LastAutoUpdate { get { return this.LastAutoUpdateOption; } set { this.LastAutoUpdateOption = new Option<UpdateResult?>(value); } }
    }

    /// <summary>
    /// A JsonConverter for type BankConnectionInterface
    /// </summary>
    public class BankConnectionInterfaceJsonConverter : JsonConverter<BankConnectionInterface>
    {
        /// <summary>
        /// Deserializes json to <see cref="BankConnectionInterface" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override BankConnectionInterface Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token identifies the end token that stops the loop. It also
            // fixes the level, one deeper, at which property names belong to this object; names
            // inside nested values sit deeper and are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other start token, such as a bare string, number or null, is rejected with a
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted as well, and the loop then runs to the matching EndArray.
            // Array elements carry no property names at the expected depth, so nothing is
            // collected and the required checks throw.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The required checks after the loop rely on an Option left at default reporting IsSet
            // as false. That is how a property that never appeared is told apart from one that
            // appeared.
            Option<BankingInterface?> bankingInterface = default;
            Option<List<LoginCredentialResource>?> loginCredentials = default;
            Option<List<TwoStepProcedure>?> twoStepProcedures = default;
            Option<bool?> userActionRequired = default;
            Option<int?> maxDaysForDownload = default;
            Option<string?> defaultTwoStepProcedureId = default;
            Option<BankConsent?> aisConsent = default;
            Option<UpdateResult?> lastManualUpdate = default;
            Option<UpdateResult?> lastAutoUpdate = default;

            // Each Read advances one token. A value handed to JsonSerializer.Deserialize is
            // consumed whole, leaving the reader on its last token, so the next Read continues
            // after it.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start token are handled, so same-named
                // properties inside nested objects never overwrite these locals.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which every case below
                    // reads from.
                    utf8JsonReader.Read();

                    switch (localVarPropertyName)
                    {
                        // Inside this switch, continue restarts the while loop. Nothing follows
                        // the switch, so it acts like break but leaves the Option untouched.
                        case "bankingInterface":
                            // GetString throws InvalidOperationException if the value is a number,
                            // boolean, object or array. A JSON null gives null, and the property
                            // then stays unset.
                            string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                            if (bankingInterfaceRawValue == null)
                                continue;

                            // Whatever FromStringOrDefault returns is stored as set. If that is
                            // null, the not-nullable check after the loop throws
                            // ArgumentNullException.
                            bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        case "loginCredentials":
                            // A JSON null is skipped like an absent property. For example,
                            // {"loginCredentials": null} ends in the ArgumentException for a
                            // missing required property, not the null one.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            loginCredentials = new Option<List<LoginCredentialResource>?>(JsonSerializer.Deserialize<List<LoginCredentialResource>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "twoStepProcedures":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            twoStepProcedures = new Option<List<TwoStepProcedure>?>(JsonSerializer.Deserialize<List<TwoStepProcedure>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "userActionRequired":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetBoolean accepts only true and false tokens and throws
                            // InvalidOperationException for anything else, including the string
                            // "true".
                            userActionRequired = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "maxDaysForDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetInt32 throws FormatException for numbers with a fraction or
                            // outside the Int32 range, e.g. 3000000000. It throws
                            // InvalidOperationException for non-number tokens.
                            maxDaysForDownload = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "defaultTwoStepProcedureId":
                            // Unlike the other properties, a JSON null is not skipped here.
                            // GetString returns null, the Option is set holding null, and the
                            // not-nullable check below throws ArgumentNullException.
                            defaultTwoStepProcedureId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "aisConsent":
                            // For the three optional objects a JSON null counts as absent, so the
                            // instance reports them unset and Write omits them.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            aisConsent = new Option<BankConsent?>(JsonSerializer.Deserialize<BankConsent?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastManualUpdate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            lastManualUpdate = new Option<UpdateResult?>(JsonSerializer.Deserialize<UpdateResult?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "lastAutoUpdate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            lastAutoUpdate = new Option<UpdateResult?>(JsonSerializer.Deserialize<UpdateResult?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored. If their value is an object or array, the
                        // loop walks through its tokens, whose names sit too deep to match.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked first for the five required properties. An absent required
            // property, or one skipped because its value was null, reports ArgumentException with
            // the field's name.
            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class BankConnectionInterface.", nameof(bankingInterface));

            if (!loginCredentials.IsSet)
                throw new ArgumentException("Property is required for class BankConnectionInterface.", nameof(loginCredentials));

            if (!twoStepProcedures.IsSet)
                throw new ArgumentException("Property is required for class BankConnectionInterface.", nameof(twoStepProcedures));

            if (!userActionRequired.IsSet)
                throw new ArgumentException("Property is required for class BankConnectionInterface.", nameof(userActionRequired));

            if (!maxDaysForDownload.IsSet)
                throw new ArgumentException("Property is required for class BankConnectionInterface.", nameof(maxDaysForDownload));

            // Next, a set Option holding null is rejected. For required fields this happens only
            // when a value was read but came out null, for example from FromStringOrDefault.
            if (bankingInterface.IsSet && bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class BankConnectionInterface.");

            if (loginCredentials.IsSet && loginCredentials.Value == null)
                throw new ArgumentNullException(nameof(loginCredentials), "Property is not nullable for class BankConnectionInterface.");

            if (twoStepProcedures.IsSet && twoStepProcedures.Value == null)
                throw new ArgumentNullException(nameof(twoStepProcedures), "Property is not nullable for class BankConnectionInterface.");

            if (userActionRequired.IsSet && userActionRequired.Value == null)
                throw new ArgumentNullException(nameof(userActionRequired), "Property is not nullable for class BankConnectionInterface.");

            if (maxDaysForDownload.IsSet && maxDaysForDownload.Value == null)
                throw new ArgumentNullException(nameof(maxDaysForDownload), "Property is not nullable for class BankConnectionInterface.");

            // Among the optional properties, only defaultTwoStepProcedureId can reach this check
            // from a JSON null, since the others skip null tokens.
            if (defaultTwoStepProcedureId.IsSet && defaultTwoStepProcedureId.Value == null)
                throw new ArgumentNullException(nameof(defaultTwoStepProcedureId), "Property is not nullable for class BankConnectionInterface.");

            if (aisConsent.IsSet && aisConsent.Value == null)
                throw new ArgumentNullException(nameof(aisConsent), "Property is not nullable for class BankConnectionInterface.");

            if (lastManualUpdate.IsSet && lastManualUpdate.Value == null)
                throw new ArgumentNullException(nameof(lastManualUpdate), "Property is not nullable for class BankConnectionInterface.");

            if (lastAutoUpdate.IsSet && lastAutoUpdate.Value == null)
                throw new ArgumentNullException(nameof(lastAutoUpdate), "Property is not nullable for class BankConnectionInterface.");

            // Value.Value unwraps both the Option and the Nullable for the value-typed required
            // fields; the checks above guarantee each holds a value. Optional Options are passed
            // unchanged, keeping unset ones unset.
            return new BankConnectionInterface(bankingInterface.Value.Value, loginCredentials.Value, twoStepProcedures.Value, userActionRequired.Value.Value, maxDaysForDownload.Value.Value, defaultTwoStepProcedureId, aisConsent, lastManualUpdate, lastAutoUpdate);
        }

        /// <summary>
        /// Serializes a <see cref="BankConnectionInterface" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionInterface"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankConnectionInterface bankConnectionInterface, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write wraps the properties in one JSON object. WriteProperties writes only the
            // name/value pairs and needs an object already open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, bankConnectionInterface, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankConnectionInterface" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConnectionInterface"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankConnectionInterface bankConnectionInterface, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before the first property is written, so a failing instance throws
            // after only the start token. BankingInterface, UserActionRequired and
            // MaxDaysForDownload are value types and cannot be null.
            if (bankConnectionInterface.LoginCredentials == null)
                throw new ArgumentNullException(nameof(bankConnectionInterface.LoginCredentials), "Property is required for class BankConnectionInterface.");

            if (bankConnectionInterface.TwoStepProcedures == null)
                throw new ArgumentNullException(nameof(bankConnectionInterface.TwoStepProcedures), "Property is required for class BankConnectionInterface.");

            // Each optional setter always wraps its value in a new Option, so assigning null marks
            // the property as set. Such an instance fails here instead of writing null, e.g.
            // AisConsent = null.
            if (bankConnectionInterface.DefaultTwoStepProcedureIdOption.IsSet && bankConnectionInterface.DefaultTwoStepProcedureId == null)
                throw new ArgumentNullException(nameof(bankConnectionInterface.DefaultTwoStepProcedureId), "Property is required for class BankConnectionInterface.");

            if (bankConnectionInterface.AisConsentOption.IsSet && bankConnectionInterface.AisConsent == null)
                throw new ArgumentNullException(nameof(bankConnectionInterface.AisConsent), "Property is required for class BankConnectionInterface.");

            if (bankConnectionInterface.LastManualUpdateOption.IsSet && bankConnectionInterface.LastManualUpdate == null)
                throw new ArgumentNullException(nameof(bankConnectionInterface.LastManualUpdate), "Property is required for class BankConnectionInterface.");

            if (bankConnectionInterface.LastAutoUpdateOption.IsSet && bankConnectionInterface.LastAutoUpdate == null)
                throw new ArgumentNullException(nameof(bankConnectionInterface.LastAutoUpdate), "Property is required for class BankConnectionInterface.");

            // The banking interface is written as the string that
            // BankingInterfaceValueConverter.ToJsonValue returns for it.
            var bankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(bankConnectionInterface.BankingInterface);
            writer.WriteString("bankingInterface", bankingInterfaceRawValue);
            // Lists go through JsonSerializer with the same options, so converters registered
            // there also apply to the elements.
            writer.WritePropertyName("loginCredentials");
            JsonSerializer.Serialize(writer, bankConnectionInterface.LoginCredentials, jsonSerializerOptions);
            writer.WritePropertyName("twoStepProcedures");
            JsonSerializer.Serialize(writer, bankConnectionInterface.TwoStepProcedures, jsonSerializerOptions);
            writer.WriteBoolean("userActionRequired", bankConnectionInterface.UserActionRequired);
            writer.WriteNumber("maxDaysForDownload", bankConnectionInterface.MaxDaysForDownload);
            // Optional properties are written only when set, so an unset one is left out entirely
            // rather than emitted as null. The output always uses this fixed property order.
            if (bankConnectionInterface.DefaultTwoStepProcedureIdOption.IsSet)
                writer.WriteString("defaultTwoStepProcedureId", bankConnectionInterface.DefaultTwoStepProcedureId);

            if (bankConnectionInterface.AisConsentOption.IsSet && bankConnectionInterface.AisConsent != null)
            {
                writer.WritePropertyName("aisConsent");
                JsonSerializer.Serialize(writer, bankConnectionInterface.AisConsent, jsonSerializerOptions);
            }
            if (bankConnectionInterface.LastManualUpdateOption.IsSet && bankConnectionInterface.LastManualUpdate != null)
            {
                writer.WritePropertyName("lastManualUpdate");
                JsonSerializer.Serialize(writer, bankConnectionInterface.LastManualUpdate, jsonSerializerOptions);
            }
            if (bankConnectionInterface.LastAutoUpdateOption.IsSet && bankConnectionInterface.LastAutoUpdate != null)
            {
                writer.WritePropertyName("lastAutoUpdate");
                JsonSerializer.Serialize(writer, bankConnectionInterface.LastAutoUpdate, jsonSerializerOptions);
            }
        }
    }
}
