/*
 * Converts an IbanNameCheckRequest to and from JSON by hand with System.Text.Json. Read walks the
 * tokens of one object and copies the four known top-level names into Option locals. It then
 * checks presence and nullness before calling the constructor. Write opens an object and hands off
 * to WriteProperties, which rejects missing required strings before writing any field and emits
 * bic only when its Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IbanNameCheckRequest" />
    /// </summary>
    public class IbanNameCheckRequestJsonConverter : JsonConverter<IbanNameCheckRequest>
    {
        /// <summary>
        /// Deserializes json to <see cref="IbanNameCheckRequest" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IbanNameCheckRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the closing token of this same depth,
            // and only property names one level deeper belong to this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start token other than an object or array, such as a bare string, throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays default unless its JSON name is met at the top level. The IsUnset
            // checks after the loop decide which absences are errors.
            Option<string> checkReference = default;
            Option<string> name = default;
            Option<string> iban = default;
            Option<string> bic = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values sit deeper and are passed over. For
                // {"name":"A","x":{"name":"B"}} read from depth 0, only the outer name at depth 1
                // is taken, so Name becomes "A".
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value token so GetString reads the value, not the name.
                    // Values under unknown names are not skipped, so the loop walks through their
                    // tokens and the depth test ignores them.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "checkReference":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for numbers, booleans or objects. A null
                            // stored here is rejected after the loop. A repeated name overwrites
                            // the earlier value.
                            checkReference = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "name":
                            name = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "iban":
                            iban = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "bic":
                            bic = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked first, so an absent field gives ArgumentException while a field
            // given as JSON null falls through to the ArgumentNullException checks.
            if (checkReference.IsUnset)
                throw new ArgumentException("Property is required for class IbanNameCheckRequest.", nameof(checkReference));

            if (name.IsUnset)
                throw new ArgumentException("Property is required for class IbanNameCheckRequest.", nameof(name));

            if (iban.IsUnset)
                throw new ArgumentException("Property is required for class IbanNameCheckRequest.", nameof(iban));

            if (checkReference.IsSet && checkReference.Value == null)
                throw new ArgumentNullException(nameof(checkReference), "Property is not nullable for class IbanNameCheckRequest.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class IbanNameCheckRequest.");

            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class IbanNameCheckRequest.");

            if (bic.IsSet && bic.Value == null)
                throw new ArgumentNullException(nameof(bic), "Property is not nullable for class IbanNameCheckRequest.");

            // bic is passed as its Option rather than a string, so the instance keeps whether bic
            // appeared. WriteProperties uses that to decide whether to emit it.
            return new IbanNameCheckRequest(checkReference.Value!, name.Value!, iban.Value!, bic);
        }

        /// <summary>
        /// Serializes a <see cref="IbanNameCheckRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanNameCheckRequest ibanNameCheckRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes only fields, not braces, so when called on its own an object
            // must already be open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, ibanNameCheckRequest, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="IbanNameCheckRequest" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckRequest"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IbanNameCheckRequest ibanNameCheckRequest, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before any field is written, so a failing instance leaves only
            // the opening brace on the writer.
            if (ibanNameCheckRequest.CheckReference == null)
                throw new ArgumentNullException(nameof(ibanNameCheckRequest.CheckReference), "Property is required for class IbanNameCheckRequest.");

            if (ibanNameCheckRequest.Name == null)
                throw new ArgumentNullException(nameof(ibanNameCheckRequest.Name), "Property is required for class IbanNameCheckRequest.");

            if (ibanNameCheckRequest.Iban == null)
                throw new ArgumentNullException(nameof(ibanNameCheckRequest.Iban), "Property is required for class IbanNameCheckRequest.");

            if (ibanNameCheckRequest.BicOption.IsSet && ibanNameCheckRequest.Bic == null)
                throw new ArgumentNullException(nameof(ibanNameCheckRequest.Bic), "Property is required for class IbanNameCheckRequest.");

            writer.WriteString("checkReference", ibanNameCheckRequest.CheckReference);

            writer.WriteString("name", ibanNameCheckRequest.Name);

            writer.WriteString("iban", ibanNameCheckRequest.Iban);

            // Omitting bic when unset means JSON read without bic writes back without it.
            if (ibanNameCheckRequest.BicOption.IsSet)
                writer.WriteString("bic", ibanNameCheckRequest.Bic);
        }
    }
}
