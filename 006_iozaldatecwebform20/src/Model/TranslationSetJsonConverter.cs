/*
 * Converts TranslationSet to and from JSON. Read scans the direct properties of one object,
 * collects id and createdAt into Options and hands each language value to JsonSerializer as a
 * Translation. It then requires id and createdAt to be present and non-null before calling the
 * TranslationSet constructor. Write opens an object, and WriteProperties emits id, createdAt in
 * the static CreatedAtFormat, and each language whose Option is set. A JSON null for a language is
 * dropped on reading, while a language set to null on the object is written as JSON null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// A Json serializer for TranslationSet
    /// </summary>
    public class TranslationSetJsonConverter : JsonConverter<TranslationSet> {
        /// <summary>
        /// Used only when writing; Read parses createdAt through JsonSerializer instead. The K
        /// specifier appends "Z" for UTC values, the local offset for local values and nothing for
        /// unspecified ones. The property is static, so changing it affects every use of this
        /// converter.
        /// </summary>
        public static string CreatedAtFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// Deserializes json to <see cref="TranslationSet"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override TranslationSet Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used both to find the matching closing token and to
            // select only direct child properties.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must start on the opening token; a string, number or null here throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All locals start as default Options. A property missing from the JSON keeps that
            // default, and the IsSet checks after the loop examine it.
            Option<string> id = default;
            Option<DateTime?> createdAt = default;
            Option<Translation> cs = default;
            Option<Translation> de = default;
            Option<Translation> en = default;
            Option<Translation> es = default;
            Option<Translation> fr = default;
            Option<Translation> it = default;
            Option<Translation> nl = default;
            Option<Translation> pl = default;
            Option<Translation> ro = default;
            Option<Translation> sk = default;
            Option<Translation> tr = default;

            // Each pass advances one token. The value of an unknown property is walked token by
            // token here and ignored, because its keys and closing token sit deeper than the
            // checks below accept.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the value starts as an array, the loop ends at the matching EndArray
                // instead.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A key one level below the start is a direct member. With the object at depth 0,
                // "id" at depth 1 is read, but a key inside an unknown property's nested object,
                // at depth 2, is not.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves onto the value. For a Translation the reader now sits on its
                    // StartObject, which is where JsonSerializer.Deserialize must begin.
                    utf8JsonReader.Read();
                    
                    switch (propertyName)
                    {
                        case "id":
                            // GetString yields null for a JSON null, so "id": null sets the Option
                            // with a null value. After the loop it is rejected by the null check
                            // rather than the required check.
                            id = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "createdAt":
                            // A JSON null leaves createdAt unset, so the required check reports it
                            // as missing rather than as null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Parsed with the caller's options, not with CreatedAtFormat; a string
                            // that DateTime parsing rejects makes JsonSerializer throw.
                            createdAt = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "cs":
                            // A JSON null skips the language and leaves its Option unset, so
                            // WriteProperties later omits "cs" rather than writing null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Deserialize consumes the whole nested object and leaves the reader
                            // on its EndObject. That token is one level deeper than the start, so
                            // the loop's end check does not fire on it.
                            cs = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "de":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            de = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "en":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            en = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "es":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            es = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fr":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            fr = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "it":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            it = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "nl":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            nl = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "pl":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            pl = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ro":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            ro = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sk":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            sk = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "tr":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            tr = new Option<Translation>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Required checks run first. A missing id or createdAt throws ArgumentException named
            // after the local, not JsonException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class TranslationSet.", nameof(id));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class TranslationSet.", nameof(createdAt));

            // Reached only when both properties were present. A present "id": null throws
            // ArgumentNullException here.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class TranslationSet.");

            if (createdAt.IsSet)
                if (createdAt.Value == null)
                    throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class TranslationSet.");

            // createdAt.Value is a DateTime?, and the second .Value unwraps it. The language
            // Options are passed through unchanged, so unset ones stay unset on the object.
            return new TranslationSet(id.Value, createdAt.Value.Value, cs, de, en, es, fr, it, nl, pl, ro, sk, tr);
        }
        
        /// <summary>
        /// Serializes json to <see cref="TranslationSet"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="translationSet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            TranslationSet translationSet,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Write brackets the members with start and end object. WriteProperties writes members
            // only and can be used inside an object the caller has already opened.
            WriteProperties(writer, translationSet, jsonSerializerOptions);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TranslationSet"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="translationSet"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            TranslationSet translationSet,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // When called through Write, this throws after the object has already been opened, so
            // nothing further is written to the writer.
            if (translationSet.Id == null)
                throw new ArgumentNullException(nameof(translationSet.Id), "Property is required for class TranslationSet.");

            // id and createdAt are written unconditionally, without checking their Options.
            writer.WriteString("id", translationSet.Id);
            // The separators in the pattern are quoted literals, so they do not vary with culture.
            // For example, a UTC value exactly half a second past the minute ends in
            // ":00.5000000Z".
            writer.WriteString("createdAt", translationSet.CreatedAt.ToString(CreatedAtFormat));

            // An unset Option omits the key, and a set Option holding null writes "cs": null.
            // Otherwise the Translation is serialized with the same options, so its shape follows
            // whatever those options configure for Translation.
            if (translationSet.CsOption.IsSet)
                if (translationSet.CsOption.Value != null)
                {
                    writer.WritePropertyName("cs");
                    JsonSerializer.Serialize(writer, translationSet.Cs, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("cs");

            if (translationSet.DeOption.IsSet)
                if (translationSet.DeOption.Value != null)
                {
                    writer.WritePropertyName("de");
                    JsonSerializer.Serialize(writer, translationSet.De, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("de");

            if (translationSet.EnOption.IsSet)
                if (translationSet.EnOption.Value != null)
                {
                    writer.WritePropertyName("en");
                    JsonSerializer.Serialize(writer, translationSet.En, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("en");

            if (translationSet.EsOption.IsSet)
                if (translationSet.EsOption.Value != null)
                {
                    writer.WritePropertyName("es");
                    JsonSerializer.Serialize(writer, translationSet.Es, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("es");

            if (translationSet.FrOption.IsSet)
                if (translationSet.FrOption.Value != null)
                {
                    writer.WritePropertyName("fr");
                    JsonSerializer.Serialize(writer, translationSet.Fr, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("fr");

            if (translationSet.ItOption.IsSet)
                if (translationSet.ItOption.Value != null)
                {
                    writer.WritePropertyName("it");
                    JsonSerializer.Serialize(writer, translationSet.It, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("it");

            if (translationSet.NlOption.IsSet)
                if (translationSet.NlOption.Value != null)
                {
                    writer.WritePropertyName("nl");
                    JsonSerializer.Serialize(writer, translationSet.Nl, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("nl");

            if (translationSet.PlOption.IsSet)
                if (translationSet.PlOption.Value != null)
                {
                    writer.WritePropertyName("pl");
                    JsonSerializer.Serialize(writer, translationSet.Pl, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("pl");

            if (translationSet.RoOption.IsSet)
                if (translationSet.RoOption.Value != null)
                {
                    writer.WritePropertyName("ro");
                    JsonSerializer.Serialize(writer, translationSet.Ro, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("ro");

            if (translationSet.SkOption.IsSet)
                if (translationSet.SkOption.Value != null)
                {
                    writer.WritePropertyName("sk");
                    JsonSerializer.Serialize(writer, translationSet.Sk, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("sk");

            // The last of the eleven languages follows the same rule as "cs". Keys always come out
            // in this fixed order, whatever order they were read in.
            if (translationSet.TrOption.IsSet)
                if (translationSet.TrOption.Value != null)
                {
                    writer.WritePropertyName("tr");
                    JsonSerializer.Serialize(writer, translationSet.Tr, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("tr");
        }
    }
}
