using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using System.Text.Json;
using io.zaldatec.web_form_20.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Defines AccountSelection
    /// </summary>
    public class AccountSelection : IValidatableObject
    {
        /// <summary>
        /// Defines Mode
        /// </summary>
        public enum ModeEnum
        {
            /// <summary>
            /// Numbering starts at 1, so default(ModeEnum), which is 0, matches no member and makes
            /// ModeEnumToJsonValue throw.
            /// </summary>
            NONE = 1,
            SINGLE = 2,
            MULTIPLE = 3,
        }
        /// <summary>
        /// Returns a ModeEnum
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The enum value.</returns>
        public static ModeEnum ModeEnumFromString(string value)
        {
            // Matching is exact and case sensitive, so "none" or " NONE" falls through to the
            // exception. A null value throws before any comparison.
            if (value.Equals("NONE"))
                return ModeEnum.NONE;
            if (value.Equals("SINGLE"))
                return ModeEnum.SINGLE;
            if (value.Equals("MULTIPLE"))
                return ModeEnum.MULTIPLE;
            // An unknown wire value is an error here. Use ModeEnumFromStringOrDefault when unknown
            // values must be tolerated.
            throw new NotImplementedException($"Could not convert value to type ModeEnum: '{value}'");
        }

        /// <summary>
        /// Returns a ModeEnum, or null if the value is unknown
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        /// <returns>The enum value.</returns>
        public static ModeEnum? ModeEnumFromStringOrDefault(string value)
        {
            // This is the lenient twin of ModeEnumFromString. The JSON converter uses it, so an
            // unrecognised mode string reads as a set but null Mode rather than failing.
            if (value.Equals("NONE"))
                return ModeEnum.NONE;
            if (value.Equals("SINGLE"))
                return ModeEnum.SINGLE;
            if (value.Equals("MULTIPLE"))
                return ModeEnum.MULTIPLE;
            return null;
        }

        /// <summary>
        /// Converts the ModeEnum to the json value
        /// </summary>
        /// <param name="value">The value to convert.</param>
        /// <returns>The json value.</returns>
        public static string ModeEnumToJsonValue(ModeEnum? value)
        {
            // Null maps to null, and the converter then writes an explicit JSON null for "mode".
            if (value == null)
                return null;

            if (value == ModeEnum.NONE)
                return "NONE";

            if (value == ModeEnum.SINGLE)
                return "SINGLE";

            if (value == ModeEnum.MULTIPLE)
                return "MULTIPLE";

            // This is reached only for an integer cast that matches no member, such as
            // (ModeEnum)0.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Default account selection mode for all accounts available for selection in this access. Note: Available selection options and the defa
        /// </summary>
        /// <value>Default account selection mode for all accounts available for selection in this access. Note: Available selection options and the defa</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ModeEnum?> ModeOption { get; private set; }
        /// <summary>
        /// Default account selection mode for all accounts available for selection in this access. Note: Available selection options and the defa
        /// </summary>
        /// <value>Default account selection mode for all accounts available for selection in this access. Note: Available selection options and the defa</value>
        [JsonPropertyName("mode")]
        public ModeEnum? Mode { get { return this.ModeOption; } set { this.ModeOption = new Option<ModeEnum?>(value); } }

        /// <summary>
        /// Gets or Sets Preselected
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> PreselectedOption { get; private set; }

        /// <summary>
        /// Defines Preselected
        /// </summary>
        [JsonPropertyName("preselected")]
        public bool? Preselected { get { return this.PreselectedOption; } set { this.PreselectedOption = new Option<bool?>(value); } }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountSelection" /> class.
        /// </summary>
        /// <param name="mode">Default account selection mode for all accounts available for selection in this access. Note: Available selection options and the defa</param>
        /// <param name="preselected">preselectedOption.</param>
        [JsonConstructor]
        public AccountSelection(Option<ModeEnum?> mode = default, Option<bool?> preselected = default)
        {
            // The Option wrappers are kept as given, so an unset Option stays distinct from one
            // explicitly set to null. The converter relies on this to decide which properties to
            // write.
            ModeOption = mode;
            PreselectedOption = preselected;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class AccountSelection {\n");
            sb.Append("  Mode: ").Append(Mode).Append("\n");
            sb.Append("  Preselected: ").Append(Preselected).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Neither property has a constraint, so validation never yields a result.
            yield break;
        }
    }
}
