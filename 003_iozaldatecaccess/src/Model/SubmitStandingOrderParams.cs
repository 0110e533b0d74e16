/*
 * Defines the request body for submitting a standing order, made of a required order id and
 * banking interface plus three optional members, and a System.Text.Json converter for it. Each
 * optional member is held in an Option wrapper, so the class can tell a member that was never
 * given from one that was given. The converter's Read collects the top-level properties into
 * Option locals, checks which ones are required or non-nullable, and only then builds the object.
 * Write emits the two required members every time and an optional member only when its Option is
 * set. Validate separately enforces the RedirectUrl length bounds.
 */
namespace io.zaldatec.access.Model;

using io.zaldatec.common.Client;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

    /// <summary>
    /// A SubmitStandingOrderParams
    /// </summary>
    public class SubmitStandingOrderParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubmitStandingOrderParams" /> class.
        /// </summary>
        [JsonConstructor]
        public SubmitStandingOrderParams(long standingOrderId, BankingInterface bankingInterface, Option<List<LoginCredential>?> loginCredentials = default, Option<string?> redirectUrl = default, Option<MultiStepAuthenticationCallback?> multiStepAuthentication = default)
        {
            // The three optional parameters default to unset Options, so members the caller leaves
            // out are later left out of the JSON by WriteProperties.
            StandingOrderId = standingOrderId;
            BankingInterface = bankingInterface;
            // The Option is stored as given, which keeps its set or unset state; the
            // LoginCredentials setter, by contrast, always produces a set Option, even when
            // assigned null.
            LoginCredentialsOption = loginCredentials;
            RedirectUrlOption = redirectUrl;
            MultiStepAuthenticationOption = multiStepAuthentication;
        }

        /// <summary>
        /// Gets or Sets BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// Gets or Sets StandingOrderId
        /// </summary>
        [JsonPropertyName("standingOrderId")]
        public long StandingOrderId { get; set; }

        /// <summary>
        /// Used to track the state of LoginCredentials
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<LoginCredential>?> LoginCredentialsOption { get; private set; }

        /// <summary>
        /// Gets or Sets LoginCredentials
        /// </summary>
        [JsonPropertyName("loginCredentials")]
        public List<LoginCredential>? LoginCredentials { get { return this.LoginCredentialsOption; } set { this.LoginCredentialsOption = new Option<List<LoginCredential>?>(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> RedirectUrlOption { get; private set; }

        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [JsonPropertyName("redirectUrl")]
        public string? RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of MultiStepAuthentication
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MultiStepAuthenticationCallback?> MultiStepAuthenticationOption { get; private set; }

        /// <summary>
        /// Gets or Sets MultiStepAuthentication
        /// </summary>
        [JsonPropertyName("multiStepAuthentication")]
        public MultiStepAuthenticationCallback? MultiStepAuthentication { get { return this.MultiStepAuthenticationOption; } set { this.MultiStepAuthenticationOption = new Option<MultiStepAuthenticationCallback?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append writes nothing for a null member, and a list member appears as
            // its type name rather than as its items.
            StringBuilder sb = new StringBuilder();
            sb.Append("class SubmitStandingOrderParams {\n");
            sb.Append("  StandingOrderId: ").Append(this.StandingOrderId).Append("\n");
            sb.Append("  BankingInterface: ").Append(this.BankingInterface).Append("\n");
            sb.Append("  LoginCredentials: ").Append(this.LoginCredentials).Append("\n");
            sb.Append("  RedirectUrl: ").Append(this.RedirectUrl).Append("\n");
            sb.Append("  MultiStepAuthentication: ").Append(this.MultiStepAuthentication).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // The check is strictly greater than, so a 2048-character URL passes and a
            // 2049-character URL fails. A null RedirectUrl skips both checks.
            if (RedirectUrl != null && RedirectUrl.Length > 2048)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be less than 2048.", new [] { "RedirectUrl" });
            }

            // Only the empty string fails here, because a length below 1 can only be 0. This means
            // the accepted range is 1 to 2048 characters.
            if (RedirectUrl != null && RedirectUrl.Length < 1)
            {
                yield return new ValidationResult("Invalid value for RedirectUrl, length must be greater than 1.", new [] { "RedirectUrl" });
            }

            // Results are yielded lazily, so both checks run only when the caller enumerates the
            // result. An empty string therefore produces exactly one result.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="SubmitStandingOrderParams" />
    /// </summary>
    public class SubmitStandingOrderParamsJsonConverter : JsonConverter<SubmitStandingOrderParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="SubmitStandingOrderParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SubmitStandingOrderParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. It serves two purposes: it finds the
            // matching close token, and it picks out only the property names one level deeper, so
            // properties inside nested values are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as an unset Option. It stays unset for any key that is absent, and
            // also for some keys whose value is null, as handled case by case below.
            Option<long?> standingOrderId = default;
            Option<BankingInterface?> bankingInterface = default;
            Option<List<LoginCredential>?> loginCredentials = default;
            Option<string?> redirectUrl = default;
            Option<MultiStepAuthenticationCallback?> multiStepAuthentication = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This advances from the property name to its value, so each case below reads
                    // the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "standingOrderId":
                            // A JSON null leaves the id unset rather than set to null. For
                            // example, {"standingOrderId": null, ...} ends in the
                            // required-property ArgumentException, not the null check.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            standingOrderId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankingInterface":
                            // GetString returns null for a JSON null token, so a null
                            // bankingInterface is also treated as absent.
                            string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                            if (bankingInterfaceRawValue == null)
                                break;
                            // If the converter returns null for the raw string, the Option is set
                            // with a null value, and the non-nullable check below throws.
                            bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        case "loginCredentials":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Deserialize reads the whole array and leaves the reader on its last
                            // token. The loop's next Read then moves past the value, so nested
                            // tokens are not revisited.
                            loginCredentials = new Option<List<LoginCredential>?>(JsonSerializer.Deserialize<List<LoginCredential>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "redirectUrl":
                            // Unlike the other optional members, a JSON null here is stored as a
                            // set Option holding null. This makes {"redirectUrl": null} fail the
                            // non-nullable check rather than being treated as absent.
                            redirectUrl = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "multiStepAuthentication":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            multiStepAuthentication = new Option<MultiStepAuthenticationCallback?>(JsonSerializer.Deserialize<MultiStepAuthenticationCallback>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // An unknown key's value is not skipped explicitly. If that value is an
                        // object or array, the loop walks through its tokens, and its property
                        // names are ignored because they are deeper than currentDepth + 1.
                        default:
                            break;
                    }
                }
            }

            // Missing required members raise ArgumentException, not JsonException, so callers
            // catching only JsonException will not see these failures.
            if (!standingOrderId.IsSet)
                throw new ArgumentException("Property is required for class SubmitStandingOrderParams.", nameof(standingOrderId));

            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class SubmitStandingOrderParams.", nameof(bankingInterface));

            // These checks run after the loop, so every property has been read before any null
            // error is reported. Each check throws only for a member that was set to null; unset
            // members pass.
            if (standingOrderId.IsSet && standingOrderId.Value == null)
                throw new ArgumentNullException(nameof(standingOrderId), "Property is not nullable for class SubmitStandingOrderParams.");

            if (bankingInterface.IsSet && bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class SubmitStandingOrderParams.");

            if (loginCredentials.IsSet && loginCredentials.Value == null)
                throw new ArgumentNullException(nameof(loginCredentials), "Property is not nullable for class SubmitStandingOrderParams.");

            if (redirectUrl.IsSet && redirectUrl.Value == null)
                throw new ArgumentNullException(nameof(redirectUrl), "Property is not nullable for class SubmitStandingOrderParams.");

            if (multiStepAuthentication.IsSet && multiStepAuthentication.Value == null)
                throw new ArgumentNullException(nameof(multiStepAuthentication), "Property is not nullable for class SubmitStandingOrderParams.");

            // The first .Value unwraps the Option and the second unwraps the nullable. The checks
            // above guarantee both are present. The optional Options are passed through unchanged,
            // which keeps their set or unset state.
            return new SubmitStandingOrderParams(standingOrderId.Value.Value, bankingInterface.Value.Value, loginCredentials, redirectUrl, multiStepAuthentication);
        }

        /// <summary>
        /// Serializes a <see cref="SubmitStandingOrderParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="submitStandingOrderParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SubmitStandingOrderParams submitStandingOrderParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties emits only the members without braces, and Write supplies the
            // enclosing object.
            WriteProperties(writer, submitStandingOrderParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="SubmitStandingOrderParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="submitStandingOrderParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SubmitStandingOrderParams submitStandingOrderParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null through a public setter marks the Option as set. For example,
            // obj.RedirectUrl = null makes serialization throw here, whereas a member that was
            // never assigned is simply omitted.
            if (submitStandingOrderParams.LoginCredentialsOption.IsSet && submitStandingOrderParams.LoginCredentials == null)
                throw new ArgumentNullException(nameof(submitStandingOrderParams.LoginCredentials), "Property is required for class SubmitStandingOrderParams.");

            if (submitStandingOrderParams.RedirectUrlOption.IsSet && submitStandingOrderParams.RedirectUrl == null)
                throw new ArgumentNullException(nameof(submitStandingOrderParams.RedirectUrl), "Property is required for class SubmitStandingOrderParams.");

            if (submitStandingOrderParams.MultiStepAuthenticationOption.IsSet && submitStandingOrderParams.MultiStepAuthentication == null)
                throw new ArgumentNullException(nameof(submitStandingOrderParams.MultiStepAuthentication), "Property is required for class SubmitStandingOrderParams.");

            // The id and the banking interface are written on every call, with no check on whether
            // they were supplied.
            writer.WriteNumber("standingOrderId", submitStandingOrderParams.StandingOrderId);

            // The enum is written as the string from the value converter, which matches how Read
            // expects bankingInterface, as a string passed to FromStringOrDefault.
            var bankingInterface = BankingInterfaceValueConverter.ToJsonValue(submitStandingOrderParams.BankingInterface);
            writer.WriteString("bankingInterface", bankingInterface);

            // Nested types are written with the caller's serializer options, so any converters
            // registered there also apply to LoginCredential and MultiStepAuthenticationCallback.
            if (submitStandingOrderParams.LoginCredentialsOption.IsSet)
            {
                writer.WritePropertyName("loginCredentials");
                JsonSerializer.Serialize(writer, submitStandingOrderParams.LoginCredentials, jsonSerializerOptions);
            }

            // An unset Option omits the key entirely. Because the check above already ran, a set
            // Option here always holds a non-null string.
            if (submitStandingOrderParams.RedirectUrlOption.IsSet)
                writer.WriteString("redirectUrl", submitStandingOrderParams.RedirectUrl);

            if (submitStandingOrderParams.MultiStepAuthenticationOption.IsSet)
            {
                writer.WritePropertyName("multiStepAuthentication");
                JsonSerializer.Serialize(writer, submitStandingOrderParams.MultiStepAuthentication, jsonSerializerOptions);
            }
        }
    }
