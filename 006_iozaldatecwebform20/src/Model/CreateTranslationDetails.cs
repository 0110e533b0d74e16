/*
 * Models a body that carries one optional Translation for each of eleven language keys, cs through
 * tr, and converts it to and from JSON. Each language is held in an Option so that a key never
 * given can be told apart from one given as null; the public property reads through that Option,
 * and its setter replaces it. The converter's Read fills one Option per known key from the direct
 * properties of the opening object. Write wraps WriteProperties in an object it opens and closes,
 * and WriteProperties emits a key only when its Option is set, writing JSON null for a set null.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;
using OpenAPIDateConverter = io.zaldatec.common.Client.DateOnlyJsonConverter;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// create a translation for a defined profile
    /// </summary>
    public partial class CreateTranslationDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateTranslationDetails" /> class.
        /// </summary>
        /// <param name="cs">cs.</param>
        /// <param name="de">de.</param>
        /// <param name="en">en.</param>
        /// <param name="es">es.</param>
        /// <param name="fr">fr.</param>
        /// <param name="it">it.</param>
        /// <param name="nl">nl.</param>
        /// <param name="pl">pl.</param>
        /// <param name="ro">ro.</param>
        /// <param name="sk">sk.</param>
        /// <param name="tr">tr.</param>
        [JsonConstructor]
        public CreateTranslationDetails(Option<Translation?> cs = default, Option<Translation?> de = default, Option<Translation?> en = default, Option<Translation?> es = default, Option<Translation?> fr = default, Option<Translation?> it = default, Option<Translation?> nl = default, Option<Translation?> pl = default, Option<Translation?> ro = default, Option<Translation?> sk = default, Option<Translation?> tr = default)
        {
            // Each argument is stored as given. An omitted argument keeps the default Option,
            // which is the same state Read leaves for a key missing from the JSON and the state
            // WriteProperties skips.
            CsOption = cs;
            DeOption = de;
            EnOption = en;
            EsOption = es;
            FrOption = fr;
            ItOption = it;
            NlOption = nl;
            PlOption = pl;
            RoOption = ro;
            SkOption = sk;
            TrOption = tr;
        }

        /// <summary>
        /// Used to track the state of Cs
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> CsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Cs
        /// </summary>
        [JsonPropertyName("cs")]
        public Translation? Cs { get { return this.CsOption; } set { this.CsOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of De
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> DeOption { get; private set; }

        /// <summary>
        /// Gets or Sets De
        /// </summary>
        [JsonPropertyName("de")]
        public Translation? De { get { return this.DeOption; } set { this.DeOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of En
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> EnOption { get; private set; }

        /// <summary>
        /// Gets or Sets En
        /// </summary>
        [JsonPropertyName("en")]
        public Translation? En { get { return this.EnOption; } set { this.EnOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of Es
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> EsOption { get; private set; }

        /// <summary>
        /// Gets or Sets Es
        /// </summary>
        [JsonPropertyName("es")]
        public Translation? Es { get { return this.EsOption; } set { this.EsOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of Fr
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> FrOption { get; private set; }

        /// <summary>
        /// Gets or Sets Fr
        /// </summary>
        [JsonPropertyName("fr")]
        public Translation? Fr { get { return this.FrOption; } set { this.FrOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of It
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> ItOption { get; private set; }

        /// <summary>
        /// Gets or Sets It
        /// </summary>
        [JsonPropertyName("it")]
        public Translation? It { get { return this.ItOption; } set { this.ItOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of Nl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> NlOption { get; private set; }

        /// <summary>
        /// Gets or Sets Nl
        /// </summary>
        [JsonPropertyName("nl")]
        public Translation? Nl { get { return this.NlOption; } set { this.NlOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of Pl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> PlOption { get; private set; }

        /// <summary>
        /// Gets or Sets Pl
        /// </summary>
        [JsonPropertyName("pl")]
        public Translation? Pl { get { return this.PlOption; } set { this.PlOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of Ro
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> RoOption { get; private set; }

        /// <summary>
        /// Gets or Sets Ro
        /// </summary>
        [JsonPropertyName("ro")]
        public Translation? Ro { get { return this.RoOption; } set { this.RoOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of Sk
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> SkOption { get; private set; }

        /// <summary>
        /// Gets or Sets Sk
        /// </summary>
        [JsonPropertyName("sk")]
        public Translation? Sk { get { return this.SkOption; } set { this.SkOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Used to track the state of Tr
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation?> TrOption { get; private set; }

        /// <summary>
        /// Gets or Sets Tr
        /// </summary>
        [JsonPropertyName("tr")]
        public Translation? Tr { get { return this.TrOption; } set { this.TrOption = new Option<Translation?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // StringBuilder.Append of a null object appends nothing, so an unset or null language
            // prints as an empty value, such as "  Cs: " followed by a newline. A set Translation
            // prints through its own ToString.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CreateTranslationDetails {\n");
            sb.Append("  Cs: ").Append(Cs).Append("\n");
            sb.Append("  De: ").Append(De).Append("\n");
            sb.Append("  En: ").Append(En).Append("\n");
            sb.Append("  Es: ").Append(Es).Append("\n");
            sb.Append("  Fr: ").Append(Fr).Append("\n");
            sb.Append("  It: ").Append(It).Append("\n");
            sb.Append("  Nl: ").Append(Nl).Append("\n");
            sb.Append("  Pl: ").Append(Pl).Append("\n");
            sb.Append("  Ro: ").Append(Ro).Append("\n");
            sb.Append("  Sk: ").Append(Sk).Append("\n");
            sb.Append("  Tr: ").Append(Tr).Append("\n");
            sb.Append("}\n");
            // The result has thirteen lines: the class header, one line per language and the
            // closing brace.
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rule applies to any language, so validating this type yields no errors whatever
            // it holds, and nothing here runs checks inside a Translation.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CreateTranslationDetails" />
    /// </summary>
    public class CreateTranslationDetailsJsonConverter : JsonConverter<CreateTranslationDetails>
    {
        /// <summary>
        /// Deserializes json to <see cref="CreateTranslationDetails" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CreateTranslationDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The object's own property names sit exactly
            // one level deeper, and the name test below relies on that to ignore names inside
            // nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; a string, number or null here throws
            // JsonException. An array is walked to its end, but the property names of its elements
            // lie two levels deeper, so [{"cs":{}}] gives an instance with nothing set.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every language starts at the default Option. A key absent from the JSON, or present
            // with a null value, leaves it there.
            Option<Translation?> cs = default;
            Option<Translation?> de = default;
            Option<Translation?> en = default;
            Option<Translation?> es = default;
            Option<Translation?> fr = default;
            Option<Translation?> it = default;
            Option<Translation?> nl = default;
            Option<Translation?> pl = default;
            Option<Translation?> ro = default;
            Option<Translation?> sk = default;
            Option<Translation?> tr = default;

            // Only the End token that matches the opening one at the same depth ends the loop; end
            // tokens of nested values sit deeper and do not stop it.
            while (utf8JsonReader.Read())
            {
                // For an object input, this token is its closing brace. The reader is left on it,
                // which is where a converter's Read must stop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For an array input, the matching closing bracket ends the loop in the same way.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // When the outer object is at depth 0, the inner "cs" in {"xx":{"cs":{}}} sits at
                // depth 2. It fails this test, so it is not read as this object's cs.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Steps from the property name to its value, so each case below sees the value
                    // token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "cs":
                            // A JSON null is skipped without assigning, so cs stays unset rather
                            // than set to null, and a round trip of {"cs":null} writes no cs key
                            // at all. With a repeated key the last non-null value wins, so
                            // {"cs":A,"cs":null} keeps A.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Deserialize reads the whole Translation and leaves the reader on its
                            // last token, so the outer loop never walks its inner properties.
                            // Because the same options are passed in, converters registered there
                            // also apply to Translation.
                            cs = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Every remaining language key repeats the cs pattern; only the key string
                        // and the local it fills differ.
                        case "de":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            de = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "en":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            en = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "es":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            es = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "fr":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            fr = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "it":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            it = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "nl":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            nl = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "pl":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            pl = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "ro":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            ro = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "sk":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            sk = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "tr":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            tr = new Option<Translation?>(JsonSerializer.Deserialize<Translation>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored. The outer loop then steps over their values
                        // token by token without effect, whether the values are nested or not.
                        default:
                            break;
                    }
                }
            }

            // Every Option goes to the constructor as it stands, so no key is required and Read
            // never runs Validate.
            return new CreateTranslationDetails(cs, de, en, es, fr, it, nl, pl, ro, sk, tr);
        }

        /// <summary>
        /// Serializes a <see cref="CreateTranslationDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="createTranslationDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CreateTranslationDetails createTranslationDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes no braces, so the object is opened before it and closed after
            // it. Calling WriteProperties on its own needs a writer that is already inside an
            // object.
            writer.WriteStartObject();

            WriteProperties(writer, createTranslationDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CreateTranslationDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="createTranslationDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CreateTranslationDetails createTranslationDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each language has the same three cases: an unset Option writes nothing, a set null
            // writes "cs": null, and a set value writes the name followed by the Translation,
            // serialized with the same options. Keys come out in this fixed order, cs through tr,
            // whatever order Read saw them in.
            if (createTranslationDetails.CsOption.IsSet)
            {
                // Value is checked only after IsSet, so this null test separates a deliberately
                // set null from a real Translation.
                if (createTranslationDetails.CsOption.Value != null)
                {
                    writer.WritePropertyName("cs");
                    // The getter returns the Option's value, so this serializes the same
                    // Translation that was tested just above.
                    JsonSerializer.Serialize(writer, createTranslationDetails.Cs, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("cs");
            }
            if (createTranslationDetails.DeOption.IsSet)
            {
                if (createTranslationDetails.DeOption.Value != null)
                {
                    writer.WritePropertyName("de");
                    JsonSerializer.Serialize(writer, createTranslationDetails.De, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("de");
            }
            if (createTranslationDetails.EnOption.IsSet)
            {
                if (createTranslationDetails.EnOption.Value != null)
                {
                    writer.WritePropertyName("en");
                    JsonSerializer.Serialize(writer, createTranslationDetails.En, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("en");
            }
            if (createTranslationDetails.EsOption.IsSet)
            {
                if (createTranslationDetails.EsOption.Value != null)
                {
                    writer.WritePropertyName("es");
                    JsonSerializer.Serialize(writer, createTranslationDetails.Es, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("es");
            }
            if (createTranslationDetails.FrOption.IsSet)
            {
                if (createTranslationDetails.FrOption.Value != null)
                {
                    writer.WritePropertyName("fr");
                    JsonSerializer.Serialize(writer, createTranslationDetails.Fr, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("fr");
            }
            if (createTranslationDetails.ItOption.IsSet)
            {
                if (createTranslationDetails.ItOption.Value != null)
                {
                    writer.WritePropertyName("it");
                    JsonSerializer.Serialize(writer, createTranslationDetails.It, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("it");
            }
            if (createTranslationDetails.NlOption.IsSet)
            {
                if (createTranslationDetails.NlOption.Value != null)
                {
                    writer.WritePropertyName("nl");
                    JsonSerializer.Serialize(writer, createTranslationDetails.Nl, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("nl");
            }
            if (createTranslationDetails.PlOption.IsSet)
            {
                if (createTranslationDetails.PlOption.Value != null)
                {
                    writer.WritePropertyName("pl");
                    JsonSerializer.Serialize(writer, createTranslationDetails.Pl, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("pl");
            }
            if (createTranslationDetails.RoOption.IsSet)
            {
                if (createTranslationDetails.RoOption.Value != null)
                {
                    writer.WritePropertyName("ro");
                    JsonSerializer.Serialize(writer, createTranslationDetails.Ro, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("ro");
            }
            if (createTranslationDetails.SkOption.IsSet)
            {
                if (createTranslationDetails.SkOption.Value != null)
                {
                    writer.WritePropertyName("sk");
                    JsonSerializer.Serialize(writer, createTranslationDetails.Sk, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("sk");
            }
            // Unset keys are left out rather than written as null, so an instance built with no
            // arguments serializes to {}.
            if (createTranslationDetails.TrOption.IsSet)
            {
                if (createTranslationDetails.TrOption.Value != null)
                {
                    writer.WritePropertyName("tr");
                    JsonSerializer.Serialize(writer, createTranslationDetails.Tr, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("tr");
            }
        }
    }
}
