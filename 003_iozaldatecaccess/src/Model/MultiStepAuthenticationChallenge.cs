/*
 * Converts a multi-step authentication challenge between C# objects and JSON. The model holds
 * three required values (hash, status and a boolean flag) and nine optional ones. Each optional
 * value is kept in an Option so that "never given" can be told apart from "given". The
 * JsonConverter attribute routes System.Text.Json through the hand-written converter below. Its
 * Read walks one JSON object key by key, rejects missing required keys and disallowed nulls, and
 * builds the model through its constructor. Its Write checks the same rules, always emits the
 * required keys, and emits each optional key only when its Option is set.
 */
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;
namespace io.zaldatec.access.Model
{
    /// <summary>
    /// MultiStepAuthenticationChallenge
    /// </summary>
    [JsonConverter(typeof(MultiStepAuthenticationChallengeJsonConverter))]
    public class MultiStepAuthenticationChallenge
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiStepAuthenticationChallenge" /> class.
        /// </summary>
        /// <param name="hash">hash (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="opticalDataAsReinerSct">opticalDataAsReinerSct (required).</param>
        /// <param name="challengeMessage">challengeMessage</param>
        /// <param name="answerFieldLabel">answerFieldLabel</param>
        /// <param name="redirectUrl">redirectUrl</param>
        /// <param name="redirectContext">redirectContext</param>
        /// <param name="redirectContextField">redirectContextField</param>
        /// <param name="twoStepProcedures">twoStepProcedures</param>
        /// <param name="photoTanMimeType">photoTanMimeType</param>
        /// <param name="photoTanData">photoTanData</param>
        /// <param name="opticalData">opticalData</param>
        public MultiStepAuthenticationChallenge(string hash, MsaStatus status, bool opticalDataAsReinerSct, Option<string?> challengeMessage = default, Option<string?> answerFieldLabel = default, Option<string?> redirectUrl = default, Option<string?> redirectContext = default, Option<string?> redirectContextField = default, Option<List<TwoStepProcedure>?> twoStepProcedures = default, Option<string?> photoTanMimeType = default, Option<string?> photoTanData = default, Option<string?> opticalData = default)
        {
            // The required arguments are stored as given, and nothing here checks hash for null; a
            // null hash is only caught when WriteProperties runs.
            Hash = hash;
            Status = status;
            OpticalDataAsReinerSct = opticalDataAsReinerSct;
            // Optional arguments keep the Option they arrived in, so one left at default stays
            // unset and is later omitted by WriteProperties. Assigning through a property setter
            // instead always wraps the value in a new Option, which marks it set even when the
            // value is null. An instance changed that way makes WriteProperties throw rather than
            // omit the key.
            ChallengeMessageOption = challengeMessage;
            AnswerFieldLabelOption = answerFieldLabel;
            RedirectUrlOption = redirectUrl;
            RedirectContextOption = redirectContext;
            RedirectContextFieldOption = redirectContextField;
            TwoStepProceduresOption = twoStepProcedures;
            PhotoTanMimeTypeOption = photoTanMimeType;
            PhotoTanDataOption = photoTanData;
            OpticalDataOption = opticalData;
        }

        /// <summary>
        /// Gets or sets the Hash
        /// </summary>
        [JsonPropertyName("hash")]
        public string Hash { get; set; }

        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        [JsonPropertyName("status")]
        public MsaStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the OpticalDataAsReinerSct
        /// </summary>
        [JsonPropertyName("opticalDataAsReinerSct")]
        public bool OpticalDataAsReinerSct { get; set; }

        /// <summary>
        /// Used to track the state of ChallengeMessage
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ChallengeMessageOption { get; private set; }

        /// <summary>
        /// Gets or sets the ChallengeMessage
        /// </summary>
        [JsonPropertyName("challengeMessage")]
        public string? ChallengeMessage { get { return this.ChallengeMessageOption; } set { this.ChallengeMessageOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of AnswerFieldLabel
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AnswerFieldLabelOption { get; private set; }

        /// <summary>
        /// Gets or sets the AnswerFieldLabel
        /// </summary>
        [JsonPropertyName("answerFieldLabel")]
        public string? AnswerFieldLabel { get { return this.AnswerFieldLabelOption; } set { this.AnswerFieldLabelOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RedirectUrlOption { get; private set; }

        /// <summary>
        /// Gets or sets the RedirectUrl
        /// </summary>
        [JsonPropertyName("redirectUrl")]
        public string? RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of RedirectContext
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RedirectContextOption { get; private set; }

        /// <summary>
        /// Gets or sets the RedirectContext
        /// </summary>
        [JsonPropertyName("redirectContext")]
        public string? RedirectContext { get { return this.RedirectContextOption; } set { this.RedirectContextOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of RedirectContextField
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RedirectContextFieldOption { get; private set; }

        /// <summary>
        /// Gets or sets the RedirectContextField
        /// </summary>
        [JsonPropertyName("redirectContextField")]
        public string? RedirectContextField { get { return this.RedirectContextFieldOption; } set { this.RedirectContextFieldOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of TwoStepProcedures
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<TwoStepProcedure>?> TwoStepProceduresOption { get; private set; }

        /// <summary>
        /// Gets or sets the TwoStepProcedures
        /// </summary>
        [JsonPropertyName("twoStepProcedures")]
        public List<TwoStepProcedure>? TwoStepProcedures { get { return this.TwoStepProceduresOption; } set { this.TwoStepProceduresOption = new Option<List<TwoStepProcedure>?>(value); } }

        /// <summary>
        /// Used to track the state of PhotoTanMimeType
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> PhotoTanMimeTypeOption { get; private set; }

        /// <summary>
        /// Gets or sets the PhotoTanMimeType
        /// </summary>
        [JsonPropertyName("photoTanMimeType")]
        public string? PhotoTanMimeType { get { return this.PhotoTanMimeTypeOption; } set { this.PhotoTanMimeTypeOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of PhotoTanData
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> PhotoTanDataOption { get; private set; }

        /// <summary>
        /// Gets or sets the PhotoTanData
        /// </summary>
        [JsonPropertyName("photoTanData")]
        public string? PhotoTanData { get { return this.PhotoTanDataOption; } set { this.PhotoTanDataOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of OpticalData
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> OpticalDataOption { get; private set; }

        /// <summary>
        /// Gets or sets the OpticalData
        /// </summary>
        [JsonPropertyName("opticalData")]
        public string? OpticalData { get { return this.OpticalDataOption; } set { this.OpticalDataOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// Custom JsonConverter for MultiStepAuthenticationChallenge
    /// </summary>
    public class MultiStepAuthenticationChallengeJsonConverter : JsonConverter<MultiStepAuthenticationChallenge>
    {
        /// <summary>
        /// Deserializes json to <see cref="MultiStepAuthenticationChallenge" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        [SuppressMessage("ReSharper", "LoopCanBeConvertedToQuery")]
        public override MultiStepAuthenticationChallenge Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Records the depth of the opening token so the loop can tell this object's own keys
            // and closing token from those of nested values. For a top-level object the depth is
            // 0, so its keys are read at depth 1, and keys of any nested object sit at depth 2 and
            // are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the value's first token; anything other than the
            // start of an object or array fails here with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so that the loop ends only on a closing token of the same kind as the token it
            // began on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local starts as default, which the checks after the loop treat as "key not
            // seen". The required values use nullable Option types too, so a missing key (unset)
            // and a key given as null (set, holding null) can be reported with different
            // exceptions.
            Option<string?> hash = default;
            Option<MsaStatus?> status = default;
            Option<bool?> opticalDataAsReinerSct = default;
            Option<string?> challengeMessage = default;
            Option<string?> answerFieldLabel = default;
            Option<string?> redirectUrl = default;
            Option<string?> redirectContext = default;
            Option<string?> redirectContextField = default;
            Option<List<TwoStepProcedure>?> twoStepProcedures = default;
            Option<string?> photoTanMimeType = default;
            Option<string?> photoTanData = default;
            Option<string?> opticalData = default;

            // Each pass advances one token, and the loop stops on the matching end token, leaving
            // the reader there as System.Text.Json expects of a converter. If the input ends
            // first, Read returns false and the checks after the loop decide with whatever was
            // collected.
            while (utf8JsonReader.Read())
            {
                // Both the token kind and the depth must match, because the EndObject of a nested
                // object arrives at a deeper depth and must not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys exactly one level below the start token belong to this object. Tokens
                // inside an unknown key's object or array value are walked over one at a time by
                // the outer loop and never pass this test.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value token, which every case below reads.
                    // GetString or GetBoolean on a token of another kind throws
                    // InvalidOperationException, so a number given for a string key stops the
                    // whole read.
                    utf8JsonReader.Read();

                    // Keys are matched as exact, case-sensitive strings; the naming policy and
                    // case-insensitivity settings of the options play no part here.
                    switch (propertyName)
                    {
                        case "hash":
                            // A JSON null yields a set Option holding null, since the ! only
                            // silences the compiler. It is rejected after the loop with
                            // ArgumentNullException, not with the missing-key ArgumentException.
                            hash = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "status":
                            string? statusRawValue = utf8JsonReader.GetString();
                            // A null status is skipped with continue, which moves on to the next
                            // pass of the while loop. The key then counts as absent, and the
                            // required check later throws ArgumentException.
                            if (statusRawValue == null)
                                continue;
                            status = new Option<MsaStatus?>(MsaStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        case "opticalDataAsReinerSct":
                            // Same pattern as status: an explicit null leaves the flag unset, so
                            // it is reported as missing.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;
                            opticalDataAsReinerSct = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "challengeMessage":
                            // The optional string keys from here on have no null guard. A JSON
                            // null becomes a set Option holding null, which the checks after the
                            // loop reject, so for these keys null is an error while leaving the
                            // key out is not.
                            challengeMessage = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "answerFieldLabel":
                            answerFieldLabel = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "redirectUrl":
                            redirectUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "redirectContext":
                            redirectContext = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "redirectContextField":
                            redirectContextField = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "twoStepProcedures":
                            // Unlike the optional strings, a null list is skipped and stays unset,
                            // so it is treated like an absent key.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;
                            // Deserialize consumes the whole array and leaves the reader on its
                            // EndArray, so the outer loop resumes after the list and never sees
                            // the keys inside the procedures. Each element goes through whatever
                            // handling the options provide for TwoStepProcedure.
                            twoStepProcedures = new Option<List<TwoStepProcedure>?>(JsonSerializer.Deserialize<List<TwoStepProcedure>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "photoTanMimeType":
                            photoTanMimeType = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "photoTanData":
                            photoTanData = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "opticalData":
                            opticalData = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown keys are ignored. If their value is an object or array, the
                        // outer loop steps through it token by token, and the depth test keeps its
                        // contents out.
                        default:
                            break;
                    }
                }
            }

            // The required-key checks run first, so a key that never appeared is reported with
            // ArgumentException before any null check runs. Callers must be ready for
            // ArgumentException here as well as JsonException and InvalidOperationException from
            // the reader.
            if (!hash.IsSet)
                throw new ArgumentException("Property is required for class MultiStepAuthenticationChallenge.", nameof(hash));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class MultiStepAuthenticationChallenge.", nameof(status));

            if (!opticalDataAsReinerSct.IsSet)
                throw new ArgumentException("Property is required for class MultiStepAuthenticationChallenge.", nameof(opticalDataAsReinerSct));

            // hash can be set yet null only when the key held JSON null, because its case wraps
            // whatever GetString returned.
            if (hash.IsSet && hash.Value == null)
                throw new ArgumentNullException(nameof(hash), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            // status and opticalDataAsReinerSct skip JSON nulls while reading, so these two checks
            // fire only if a set Option holds null. For status that depends on what
            // MsaStatusValueConverter returns.
            if (status.IsSet)
                if (status.Value == null)
                    throw new ArgumentNullException(nameof(status), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (opticalDataAsReinerSct.IsSet)
                if (opticalDataAsReinerSct.Value == null)
                    throw new ArgumentNullException(nameof(opticalDataAsReinerSct), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            // Each optional key may be absent, but if present it must not be null. For example, an
            // object with the three required keys plus "challengeMessage": null stops here with
            // ArgumentNullException naming challengeMessage, while the same object without that
            // key passes.
            if (challengeMessage.IsSet && challengeMessage.Value == null)
                throw new ArgumentNullException(nameof(challengeMessage), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (answerFieldLabel.IsSet && answerFieldLabel.Value == null)
                throw new ArgumentNullException(nameof(answerFieldLabel), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (redirectUrl.IsSet && redirectUrl.Value == null)
                throw new ArgumentNullException(nameof(redirectUrl), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (redirectContext.IsSet && redirectContext.Value == null)
                throw new ArgumentNullException(nameof(redirectContext), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (redirectContextField.IsSet && redirectContextField.Value == null)
                throw new ArgumentNullException(nameof(redirectContextField), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            // JSON null for this key was skipped while reading, so that input never reaches this
            // throw.
            if (twoStepProcedures.IsSet && twoStepProcedures.Value == null)
                throw new ArgumentNullException(nameof(twoStepProcedures), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (photoTanMimeType.IsSet && photoTanMimeType.Value == null)
                throw new ArgumentNullException(nameof(photoTanMimeType), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (photoTanData.IsSet && photoTanData.Value == null)
                throw new ArgumentNullException(nameof(photoTanData), "Property is not nullable for class MultiStepAuthenticationChallenge.");

            if (opticalData.IsSet && opticalData.Value == null)
                throw new ArgumentNullException(nameof(opticalData), "Property is not nullable for class MultiStepAuthenticationChallenge.");


            // The checks above ensure that status and opticalDataAsReinerSct hold values, so the
            // !.Value unwraps cannot meet a null. Optional values are passed on as their Option,
            // so unset keys stay unset in the new instance and a later Write omits them again.
            return new MultiStepAuthenticationChallenge(hash.Value, status.Value!.Value, opticalDataAsReinerSct.Value!.Value, challengeMessage, answerFieldLabel, redirectUrl, redirectContext, redirectContextField, twoStepProcedures, photoTanMimeType, photoTanData, opticalData);
        }

        /// <summary>
        /// Serializes a <see cref="MultiStepAuthenticationChallenge" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="multiStepAuthenticationChallenge"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MultiStepAuthenticationChallenge multiStepAuthenticationChallenge, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write frames the object itself and leaves the key list to WriteProperties.
            writer.WriteStartObject();

            // Kept separate and public so that a caller that already has an object open on the
            // writer can add these keys to it without a second start and end pair.
            WriteProperties(writer, multiStepAuthenticationChallenge, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="MultiStepAuthenticationChallenge" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="multiStepAuthenticationChallenge"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, MultiStepAuthenticationChallenge multiStepAuthenticationChallenge, JsonSerializerOptions jsonSerializerOptions)
        {
            // Among the required values only Hash needs a null check, because Status and
            // OpticalDataAsReinerSct are value types. All checks run before anything is written,
            // so a failing instance leaves nothing from this call on the writer.
            if (multiStepAuthenticationChallenge.Hash == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.Hash), "Property is required for class MultiStepAuthenticationChallenge.");

            // An optional key that is set but null throws instead of being written as JSON null.
            // This arises from assigning null through a property setter, or from passing the
            // constructor a set Option that holds null. Unset Options pass these checks and are
            // skipped below.
            if (multiStepAuthenticationChallenge.ChallengeMessageOption.IsSet && multiStepAuthenticationChallenge.ChallengeMessage == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.ChallengeMessage), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.AnswerFieldLabelOption.IsSet && multiStepAuthenticationChallenge.AnswerFieldLabel == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.AnswerFieldLabel), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.RedirectUrlOption.IsSet && multiStepAuthenticationChallenge.RedirectUrl == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.RedirectUrl), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.RedirectContextOption.IsSet && multiStepAuthenticationChallenge.RedirectContext == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.RedirectContext), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.RedirectContextFieldOption.IsSet && multiStepAuthenticationChallenge.RedirectContextField == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.RedirectContextField), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.TwoStepProceduresOption.IsSet && multiStepAuthenticationChallenge.TwoStepProcedures == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.TwoStepProcedures), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.PhotoTanMimeTypeOption.IsSet && multiStepAuthenticationChallenge.PhotoTanMimeType == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.PhotoTanMimeType), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.PhotoTanDataOption.IsSet && multiStepAuthenticationChallenge.PhotoTanData == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.PhotoTanData), "Property is required for class MultiStepAuthenticationChallenge.");

            if (multiStepAuthenticationChallenge.OpticalDataOption.IsSet && multiStepAuthenticationChallenge.OpticalData == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationChallenge.OpticalData), "Property is required for class MultiStepAuthenticationChallenge.");

            // The required keys are written first, unconditionally and in a fixed order. Their
            // names are literal strings, so a naming policy in the options does not change them.
            writer.WriteString("hash", multiStepAuthenticationChallenge.Hash);

            // The enum goes out as whatever string MsaStatusValueConverter.ToJsonValue produces,
            // the counterpart of the FromStringOrDefault call in Read.
            var statusRawValue = MsaStatusValueConverter.ToJsonValue(multiStepAuthenticationChallenge.Status);
            writer.WriteString("status", statusRawValue);
            writer.WriteBoolean("opticalDataAsReinerSct", multiStepAuthenticationChallenge.OpticalDataAsReinerSct);

            // Each optional key is written only when its Option is set. An instance built with
            // only the three required arguments therefore produces an object with exactly the keys
            // hash, status and opticalDataAsReinerSct.
            if (multiStepAuthenticationChallenge.ChallengeMessageOption.IsSet)
                writer.WriteString("challengeMessage", multiStepAuthenticationChallenge.ChallengeMessage);

            if (multiStepAuthenticationChallenge.AnswerFieldLabelOption.IsSet)
                writer.WriteString("answerFieldLabel", multiStepAuthenticationChallenge.AnswerFieldLabel);

            if (multiStepAuthenticationChallenge.RedirectUrlOption.IsSet)
                writer.WriteString("redirectUrl", multiStepAuthenticationChallenge.RedirectUrl);

            if (multiStepAuthenticationChallenge.RedirectContextOption.IsSet)
                writer.WriteString("redirectContext", multiStepAuthenticationChallenge.RedirectContext);

            if (multiStepAuthenticationChallenge.RedirectContextFieldOption.IsSet)
                writer.WriteString("redirectContextField", multiStepAuthenticationChallenge.RedirectContextField);

            // WritePropertyName must come first because Serialize writes only a value. Passing the
            // caller's options lets each TwoStepProcedure be written the same way Read expects to
            // deserialize it.
            if (multiStepAuthenticationChallenge.TwoStepProceduresOption.IsSet)
            {
                writer.WritePropertyName("twoStepProcedures");
                JsonSerializer.Serialize(writer, multiStepAuthenticationChallenge.TwoStepProcedures, jsonSerializerOptions);
            }
            if (multiStepAuthenticationChallenge.PhotoTanMimeTypeOption.IsSet)
                writer.WriteString("photoTanMimeType", multiStepAuthenticationChallenge.PhotoTanMimeType);

            if (multiStepAuthenticationChallenge.PhotoTanDataOption.IsSet)
                writer.WriteString("photoTanData", multiStepAuthenticationChallenge.PhotoTanData);

            // This is the last optional key; Write closes the object after this method returns.
            if (multiStepAuthenticationChallenge.OpticalDataOption.IsSet)
                writer.WriteString("opticalData", multiStepAuthenticationChallenge.OpticalData);
        }
    }
}
