/*
 * Models the data for one multi-step authentication callback: a required hash plus optional
 * challengeResponse, twoStepProcedureId, redirectCallback and decoupledCallback values, mapped to
 * and from JSON through MultiStepAuthenticationCallbackJsonConverter. Each optional value lives in
 * an Option, so the object records whether a field was supplied at all, apart from what its value
 * is. Read collects top-level keys into Options, validates them and hands the Options unchanged to
 * the constructor. WriteProperties then emits only the optional keys whose Option is set. A field
 * absent on reading therefore stays absent on writing, and assigning a property, even to null,
 * marks it as present.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;


namespace io.zaldatec.access.Model
{
    /// <summary>
    /// MultiStepAuthenticationCallback
    /// </summary>
    [JsonConverter(typeof(MultiStepAuthenticationCallbackJsonConverter))]
    public class MultiStepAuthenticationCallback
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiStepAuthenticationCallback" /> class.
        /// </summary>
        /// <param name="hash">hash (required).</param>
        /// <param name="challengeResponse">challengeResponse</param>
        /// <param name="twoStepProcedureId">twoStepProcedureId</param>
        /// <param name="redirectCallback">redirectCallback</param>
        /// <param name="decoupledCallback">decoupledCallback</param>
        public MultiStepAuthenticationCallback(string hash, Option<string?> challengeResponse = default, Option<string?> twoStepProcedureId = default, Option<string?> redirectCallback = default, Option<bool?> decoupledCallback = default)
        {
            // Optional arguments left at their default stay unset, so a callback built from a hash
            // alone serializes with just the hash key.
            Hash = hash;
            // The Options are stored as passed, keeping their set or unset state. The plain
            // properties read from and write to these same Options, and their setters always wrap
            // the value as set.
            ChallengeResponseOption = challengeResponse;
            TwoStepProcedureIdOption = twoStepProcedureId;
            RedirectCallbackOption = redirectCallback;
            DecoupledCallbackOption = decoupledCallback;
        }

        /// <summary>
        /// Gets or sets the Hash
        /// </summary>
        [JsonPropertyName("hash")]
        public string Hash { get; set; }

        /// <summary>
        /// Used to track the state of ChallengeResponse
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> ChallengeResponseOption { get; private set; }

        /// <summary>
        /// Gets or sets the ChallengeResponse
        /// </summary>
        [JsonPropertyName("challengeResponse")]
        public string? ChallengeResponse { get { return this.ChallengeResponseOption; } set { this.ChallengeResponseOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of TwoStepProcedureId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TwoStepProcedureIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the TwoStepProcedureId
        /// </summary>
        [JsonPropertyName("twoStepProcedureId")]
        public string? TwoStepProcedureId { get { return this.TwoStepProcedureIdOption; } set { this.TwoStepProcedureIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of RedirectCallback
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RedirectCallbackOption { get; private set; }

        /// <summary>
        /// Gets or sets the RedirectCallback
        /// </summary>
        [JsonPropertyName("redirectCallback")]
        public string? RedirectCallback { get { return this.RedirectCallbackOption; } set { this.RedirectCallbackOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of DecoupledCallback
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> DecoupledCallbackOption { get; private set; }

        /// <summary>
        /// Gets or sets the DecoupledCallback
        /// </summary>
        [JsonPropertyName("decoupledCallback")]
        public bool? DecoupledCallback { get { return this.DecoupledCallbackOption; } set { this.DecoupledCallbackOption = new Option<bool?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="MultiStepAuthenticationCallback" />
    /// </summary>
    public class MultiStepAuthenticationCallbackJsonConverter : JsonConverter<MultiStepAuthenticationCallback>
    {
        /// <summary>
        /// The method called to deserialize <see cref="MultiStepAuthenticationCallback" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override MultiStepAuthenticationCallback Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token bounds the loop and identifies which keys are direct
            // members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. With an array start, no key sits exactly
            // one level deeper, so hash stays unset and the required check throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All five start unset. A key that never appears keeps its Option unset, and the
            // constructor and WriteProperties treat that as absent.
            Option<string?> hash = default;
            Option<string?> challengeResponse = default;
            Option<string?> twoStepProcedureId = default;
            Option<string?> redirectCallback = default;
            Option<bool?> decoupledCallback = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops on the end token that matches the opening one at the same depth,
                // which leaves the reader on the last token of the value, as a converter's Read
                // must.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys nested inside a value sit deeper than one level below the start and are
                // ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "hash":
                            // A JSON null yields a set Option holding null, which is rejected
                            // below. A non-string token makes GetString throw.
                            hash = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "challengeResponse":
                            challengeResponse = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "twoStepProcedureId":
                            twoStepProcedureId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "redirectCallback":
                            redirectCallback = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "decoupledCallback":
                            // Unlike the string keys, a JSON null here leaves decoupledCallback
                            // unset, so it reads as absent and is omitted when written. GetBoolean
                            // throws for any token other than true or false.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                decoupledCallback = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unknown keys are skipped. The tokens of their nested values pass through
                        // the loop without matching the depth test.
                        default:
                            break;
                    }
                }
            }

            // A missing hash gives ArgumentException, and a present but null hash gives
            // ArgumentNullException below.
            if (!hash.IsSet)
                throw new ArgumentException("Property is required for class MultiStepAuthenticationCallback.", nameof(hash));

            if (hash.IsSet && hash.Value == null)
                throw new ArgumentNullException(nameof(hash), "Property is not nullable for class MultiStepAuthenticationCallback.");

            // An optional key may be absent, but if it is present it must not be null, so
            // {"hash":"h","challengeResponse":null} throws here.
            if (challengeResponse.IsSet && challengeResponse.Value == null)
                throw new ArgumentNullException(nameof(challengeResponse), "Property is not nullable for class MultiStepAuthenticationCallback.");

            if (twoStepProcedureId.IsSet && twoStepProcedureId.Value == null)
                throw new ArgumentNullException(nameof(twoStepProcedureId), "Property is not nullable for class MultiStepAuthenticationCallback.");

            if (redirectCallback.IsSet && redirectCallback.Value == null)
                throw new ArgumentNullException(nameof(redirectCallback), "Property is not nullable for class MultiStepAuthenticationCallback.");

            if (decoupledCallback.IsSet && decoupledCallback.Value == null)
                throw new ArgumentNullException(nameof(decoupledCallback), "Property is not nullable for class MultiStepAuthenticationCallback.");

            // The Options themselves are passed, not their values, so the new object remembers
            // which optional keys were present.
            return new MultiStepAuthenticationCallback(hash.Value!, challengeResponse, twoStepProcedureId, redirectCallback, decoupledCallback);
        }

        /// <summary>
        /// The method called to serialize <see cref="MultiStepAuthenticationCallback" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="multiStepAuthenticationCallback"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            MultiStepAuthenticationCallback multiStepAuthenticationCallback,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The object's start and end are written here, and WriteProperties writes only the
            // members between them.
            writer.WriteStartObject();
            WriteProperties(writer, multiStepAuthenticationCallback, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties.
        /// This method is only public so that is can be externally called by the
        /// <see cref="MultiStepAuthenticationCallback" /> serializer.
        /// You probably never need to call this method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="multiStepAuthenticationCallback"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            MultiStepAuthenticationCallback multiStepAuthenticationCallback,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before the first key is written. A property assigned null
            // through its setter counts as set, so it fails here rather than being skipped.
            if (multiStepAuthenticationCallback.Hash == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationCallback.Hash), "Property is required for class MultiStepAuthenticationCallback.");

            if (multiStepAuthenticationCallback.ChallengeResponseOption.IsSet && multiStepAuthenticationCallback.ChallengeResponse == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationCallback.ChallengeResponse), "Property is required for class MultiStepAuthenticationCallback.");

            if (multiStepAuthenticationCallback.TwoStepProcedureIdOption.IsSet && multiStepAuthenticationCallback.TwoStepProcedureId == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationCallback.TwoStepProcedureId), "Property is required for class MultiStepAuthenticationCallback.");

            if (multiStepAuthenticationCallback.RedirectCallbackOption.IsSet && multiStepAuthenticationCallback.RedirectCallback == null)
                throw new ArgumentNullException(nameof(multiStepAuthenticationCallback.RedirectCallback), "Property is required for class MultiStepAuthenticationCallback.");

            // hash is always written, and each optional key follows only if its Option is set. For
            // a callback built with just a hash and a challenge response, the output has exactly
            // those two keys.
            writer.WriteString("hash", multiStepAuthenticationCallback.Hash);

            if (multiStepAuthenticationCallback.ChallengeResponseOption.IsSet)
                writer.WriteString("challengeResponse", multiStepAuthenticationCallback.ChallengeResponse);

            if (multiStepAuthenticationCallback.TwoStepProcedureIdOption.IsSet)
                writer.WriteString("twoStepProcedureId", multiStepAuthenticationCallback.TwoStepProcedureId);

            if (multiStepAuthenticationCallback.RedirectCallbackOption.IsSet)
                writer.WriteString("redirectCallback", multiStepAuthenticationCallback.RedirectCallback);

            // decoupledCallback is written as a JSON boolean, unwrapped from both the Option and
            // the nullable bool.
            if (multiStepAuthenticationCallback.DecoupledCallbackOption.IsSet)
                writer.WriteBoolean("decoupledCallback", multiStepAuthenticationCallback.DecoupledCallbackOption.Value!.Value!);
        }
    }
}
