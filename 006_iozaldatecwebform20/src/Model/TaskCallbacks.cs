/*
 * Holds two optional strings, finalised and webFormRequired, and maps them to and from JSON
 * through a custom System.Text.Json converter. Each value sits in an Option, so a round trip keeps
 * three states apart: absent, present as null, and holding a string. Read collects an Option for
 * each top-level property it meets and passes them to the constructor. WriteProperties emits a
 * property only when its Option is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Callbacks of a task
    /// </summary>
    [JsonConverter(typeof(TaskCallbacksJsonConverter))]
    public class TaskCallbacks : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskCallbacks" /> class.
        /// </summary>
        /// <param name="finalised">finalised</param>
        /// <param name="webFormRequired">webFormRequired</param>
        [JsonConstructor]
        public TaskCallbacks(Option<string?> finalised = default, Option<string?> webFormRequired = default)
        {
            // Stores the Options as given. The default arguments leave both in the same state the
            // reader uses for a property it never saw, so neither is written out by
            // WriteProperties.
            FinalisedOption = finalised;
            WebFormRequiredOption = webFormRequired;
        }

        /// <summary>
        /// Used to track the state of Finalised
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FinalisedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Finalised
        /// </summary>
        [JsonPropertyName("finalised")]
        public string? Finalised { get { return this.FinalisedOption; } set { this.FinalisedOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of WebFormRequired
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> WebFormRequiredOption { get; private set; }

        /// <summary>
        /// Gets or Sets WebFormRequired
        /// </summary>
        [JsonPropertyName("webFormRequired")]
        public string? WebFormRequired { get { return this.WebFormRequiredOption; } set { this.WebFormRequiredOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append with a null string appends nothing, so an unset Finalised and a
            // null Finalised both print as "  Finalised: " followed by the newline.
            StringBuilder sb = new StringBuilder();
            sb.Append("class TaskCallbacks {\n");
            sb.Append("  Finalised: ").Append(Finalised).Append("\n");
            sb.Append("  WebFormRequired: ").Append(WebFormRequired).Append("\n");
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
            // Yields no results, so IValidatableObject validation reports no errors for any
            // instance of this type.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="TaskCallbacks" />
    /// </summary>
    public class TaskCallbacksJsonConverter : JsonConverter<TaskCallbacks>
    {
        /// <summary>
        /// Deserializes json to <see cref="TaskCallbacks" />
        /// </summary>
        public override TaskCallbacks Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop uses it to find the matching end token and to
            // accept only properties exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> finalised = default;
            Option<string?> webFormRequired = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start count. With a starting depth of 0,
                // "finalised" in {"finalised":"x"} is at depth 1 and is read, while in
                // {"other":{"finalised":"y"}} the inner name is at depth 2 and is ignored. An
                // array start never has a name at depth 1, so [ ... ] yields an instance with both
                // values unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token. GetString returns null for a JSON null, which is
                    // stored as a set Option holding null. It throws InvalidOperationException for
                    // a number, boolean, object or array value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // A repeated name overwrites the earlier value, so the last occurrence
                        // wins. Unlisted names fall through to default; the loop then walks their
                        // nested tokens without matching them.
                        case "finalised":
                            finalised = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "webFormRequired":
                            webFormRequired = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            return new TaskCallbacks(finalised, webFormRequired);
        }

        /// <summary>
        /// Serializes a <see cref="TaskCallbacks" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TaskCallbacks taskCallbacks, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, taskCallbacks, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TaskCallbacks" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TaskCallbacks taskCallbacks, JsonSerializerOptions jsonSerializerOptions)
        {

            // Writes nothing when the Option is unset, JSON null when it is set to null, and the
            // string otherwise. For example, new TaskCallbacks(finalised: new
            // Option<string?>(null)) produces {"finalised":null} with no webFormRequired property.
            if (taskCallbacks.FinalisedOption.IsSet)
                if (taskCallbacks.FinalisedOption.Value != null)
                    writer.WriteString("finalised", taskCallbacks.Finalised);
                else
                    writer.WriteNull("finalised");

            if (taskCallbacks.WebFormRequiredOption.IsSet)
                if (taskCallbacks.WebFormRequiredOption.Value != null)
                    writer.WriteString("webFormRequired", taskCallbacks.WebFormRequired);
                else
                    writer.WriteNull("webFormRequired");
        }
    }
}
