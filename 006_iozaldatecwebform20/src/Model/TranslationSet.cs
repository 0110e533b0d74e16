/*
 * Models one set of translations: a required string id and creation time, plus eleven optional
 * Translation entries keyed by two-letter language codes. Each language lives in a hidden Option
 * property behind a public wrapper, so code can tell a language never given apart from one given
 * as null. TranslationSetJsonConverter reads and writes through those Options. Validate checks
 * only the Id length, and ToString puts every field on its own line.
 */
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// TranslationSet
    /// </summary>
    public class TranslationSet : IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the TranslationSet class.
        /// </summary>
        /// <param name="id">A unique id identifying this translation set. (required).</param>
        /// <param name="createdAt">Timestamp of this translation&#x27;s creation. (required).</param>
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
        public TranslationSet(string id, DateTime createdAt, Option<Translation> cs = default, Option<Translation> de = default, Option<Translation> en = default, Option<Translation> es = default, Option<Translation> fr = default, Option<Translation> it = default, Option<Translation> nl = default, Option<Translation> pl = default, Option<Translation> ro = default, Option<Translation> sk = default, Option<Translation> tr = default) {
            // Id and CreatedAt are stored without checks. A null Id is rejected only by the
            // converter's Read and WriteProperties, and Validate skips it.
            Id = id;
            CreatedAt = createdAt;
            // Each language Option is stored as passed. An omitted argument stores the default
            // Option, which is the same value the converter's Read passes for a language absent
            // from the JSON.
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
        /// A unique id identifying this translation set.
        /// </summary>
        /// <value>A unique id identifying this translation set.</value>
        [JsonPropertyName("id")]
        public string Id { get; set; }
    
        /// <summary>
        /// Timestamp of this translation&#x27;s creation.
        /// </summary>
        /// <value>Timestamp of this translation&#x27;s creation.</value>
        [JsonPropertyName("createdAt")]
        public DateTime CreatedAt { get; set; }
    
        /// <summary>
        /// The Option is hidden from JSON and from editor completion, and it has a private setter,
        /// so only the constructor and the Cs setter change it. The converter reads it to decide
        /// whether "cs" is written at all.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> CsOption { get; private set; }

        /// <summary>
        /// Assigning Cs, even to null, wraps the value in a new Option. After that the converter
        /// writes "cs", as JSON null when the value is null, instead of leaving it out. The other
        /// ten languages below follow the same pattern.
        /// </summary>
        [JsonPropertyName("cs")]
        public Translation Cs {
          // Returning the Option as a Translation goes through the Option type's conversion to its
          // value.
          get { return this.CsOption; }
          set { this.CsOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> DeOption { get; private set; }

        [JsonPropertyName("de")]
        public Translation De {
          get { return this.DeOption; }
          set { this.DeOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> EnOption { get; private set; }

        [JsonPropertyName("en")]
        public Translation En {
          get { return this.EnOption; }
          set { this.EnOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> EsOption { get; private set; }

        [JsonPropertyName("es")]
        public Translation Es {
          get { return this.EsOption; }
          set { this.EsOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> FrOption { get; private set; }

        [JsonPropertyName("fr")]
        public Translation Fr {
          get { return this.FrOption; }
          set { this.FrOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> ItOption { get; private set; }

        [JsonPropertyName("it")]
        public Translation It {
          get { return this.ItOption; }
          set { this.ItOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> NlOption { get; private set; }

        [JsonPropertyName("nl")]
        public Translation Nl {
          get { return this.NlOption; }
          set { this.NlOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> PlOption { get; private set; }

        [JsonPropertyName("pl")]
        public Translation Pl {
          get { return this.PlOption; }
          set { this.PlOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> RoOption { get; private set; }

        [JsonPropertyName("ro")]
        public Translation Ro {
          get { return this.RoOption; }
          set { this.RoOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> SkOption { get; private set; }

        [JsonPropertyName("sk")]
        public Translation Sk {
          get { return this.SkOption; }
          set { this.SkOption = new Option<Translation>(value); }
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Translation> TrOption { get; private set; }

        [JsonPropertyName("tr")]
        public Translation Tr {
          get { return this.TrOption; }
          set { this.TrOption = new Option<Translation>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
          StringBuilder sb = new StringBuilder();
          sb.Append("class TranslationSet {\n");
          sb.Append("  Id: ").Append(Id).Append("\n");
          // Appending a DateTime boxes it and calls its parameterless ToString, which follows the
          // current culture, unlike the fixed CreatedAtFormat the converter writes.
          sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
          // Each language is appended through its own ToString, and a null language appends
          // nothing after the label.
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
          return sb.ToString();
        }
    
        /// <summary>
        /// This is an explicit interface implementation, so it is reached through
        /// IValidatableObject, for example by the DataAnnotations Validator, and not as a public
        /// method of TranslationSet.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
          // Id (string) maxLength
          if (this.Id != null && this.Id.Length > 36)
          {
              // Reported for an Id longer than 36 characters; an Id of 37 characters yields only
              // this result.
              yield return new ValidationResult("Invalid value for Id, length must be less than 36.", new [] { "Id" });
          }

          // Id (string) minLength
          if (this.Id != null && this.Id.Length < 36)
          {
              // Together with the check above, only an Id of exactly 36 characters passes. An Id
              // of 35 characters yields only this result, and a null Id skips both checks.
              yield return new ValidationResult("Invalid value for Id, length must be greater than 36.", new [] { "Id" });
          }

            // CreatedAt and the language entries are never checked, so they add no results.
            yield break;
        }
    }

}
