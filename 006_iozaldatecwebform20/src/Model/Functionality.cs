/*
 * Defines the settings object for a web form: which parts of the form to show or hide, how bank
 * details and the bank user's secrets are handled, and how accounts are chosen. Each setting is
 * stored twice over: a hidden Option-typed property that the constructor fills, and a plain
 * nullable property that serializes under a camelCase JSON name and reads and writes through that
 * Option. Each enum setting comes with three static helpers. Two map wire strings to enum members,
 * one throwing and one returning null on a miss, and the third maps members back to strings.
 * ToString and an empty Validate complete the type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {   
    /// <summary>
    /// Implements IValidatableObject so DataAnnotations validation can call Validate on instances,
    /// although the implementation below reports nothing.
    /// </summary>
    public class Functionality : IValidatableObject
    {
        /// <summary>
        /// Marked as the constructor for System.Text.Json deserialization. Every parameter defaults
        /// to an Option built with default, so a caller can pass any subset of settings by name and
        /// leave the rest at that default.
        /// </summary>
        [JsonConstructor]
        public Functionality(Option<BankBannerEnum?> bankBanner = default, Option<ProgressBarEnum?> progressBar = default, Option<BankSearch> bankSearch = default, Option<BankLoginHintEnum?> bankLoginHint = default, Option<TermsAndConditionsTextEnum?> termsAndConditionsText = default, Option<StoreSecretsEnum?> storeSecrets = default, Option<StoreSecretsSapEnum?> storeSecretsSap = default, Option<BankDetailsEnum?> bankDetails = default, Option<HeaderEnum?> header = default, Option<WebFormLanguage> language = default, Option<TuvLogoEnum?> tuvLogo = default, Option<bool?> skipConfirmationView = default, Option<bool?> renderAccountSelectionView = default, Option<AccountSelectionEnum?> accountSelection = default, Option<AccountSelection> accountSelectionConfiguration = default, Option<bool?> hidePaymentSummary = default, Option<bool?> hidePaymentOverview = default)
        {
            // Each Option is stored exactly as passed, with no unwrapping or checks, so a setting
            // left out keeps whatever state a default Option carries.
            this.BankBannerOption = bankBanner;
            this.ProgressBarOption = progressBar;
            this.BankSearchOption = bankSearch;
            this.BankLoginHintOption = bankLoginHint;
            this.TermsAndConditionsTextOption = termsAndConditionsText;
            this.StoreSecretsOption = storeSecrets;
            this.StoreSecretsSapOption = storeSecretsSap;
            this.BankDetailsOption = bankDetails;
            this.HeaderOption = header;
            this.LanguageOption = language;
            this.TuvLogoOption = tuvLogo;
            this.SkipConfirmationViewOption = skipConfirmationView;
            this.RenderAccountSelectionViewOption = renderAccountSelectionView;
            this.AccountSelectionOption = accountSelection;
            this.AccountSelectionConfigurationOption = accountSelectionConfiguration;
            this.HidePaymentSummaryOption = hidePaymentSummary;
            this.HidePaymentOverviewOption = hidePaymentOverview;
        }

        /// <summary>
        /// Members are numbered from 1, so default(AccountSelectionEnum), which is 0, is not a
        /// named member and the string helpers below do not recognize it.
        /// </summary>
        public enum AccountSelectionEnum
        {
            NONE = 1,

            SINGLE = 2,

            MULTIPLE = 3
        }
        /// <summary>
        /// Parses a wire string into a member for callers that treat an unknown value as an error.
        /// The match is exact and case-sensitive because string.Equals(string) compares ordinally.
        /// </summary>
        public static AccountSelectionEnum AccountSelectionEnumFromString(string value)
        {
            // A null value throws NullReferenceException here, since Equals is called on the value
            // itself. That happens before any of the checks below.
            if (value.Equals("NONE"))
                return AccountSelectionEnum.NONE;

            if (value.Equals("SINGLE"))
                return AccountSelectionEnum.SINGLE;

            if (value.Equals("MULTIPLE"))
                return AccountSelectionEnum.MULTIPLE;

            // Any other string ends up here: "single" or "Single" both miss the exact "SINGLE"
            // check and throw with the offending value quoted in the message.
            throw new NotImplementedException("Could not convert value to type AccountSelectionEnum: '" + value + "'");
        }
        /// <summary>
        /// Same matching as AccountSelectionEnumFromString, but a miss yields null instead of an
        /// exception. For example, "multiple" returns null while "MULTIPLE" returns MULTIPLE.
        /// </summary>
        public static AccountSelectionEnum? AccountSelectionEnumFromStringOrDefault(string value)
        {
            if (value.Equals("NONE"))
                return AccountSelectionEnum.NONE;

            if (value.Equals("SINGLE"))
                return AccountSelectionEnum.SINGLE;

            if (value.Equals("MULTIPLE"))
                return AccountSelectionEnum.MULTIPLE;

            return null;
        }
        /// <summary>
        /// Inverse of the parsers: each named member maps back to its exact wire string, and null
        /// maps to null, so a parsed value round-trips unchanged.
        /// </summary>
        public static string AccountSelectionEnumToJsonValue(AccountSelectionEnum? value)
        {
            if (value == AccountSelectionEnum.NONE)
                return "NONE";

            if (value == AccountSelectionEnum.SINGLE)
                return "SINGLE";

            if (value == AccountSelectionEnum.MULTIPLE)
                return "MULTIPLE";

            // Null is tested after the member checks because a null nullable compares unequal to
            // every constant, so it falls through to here. A number outside 1 to 3, such as
            // (AccountSelectionEnum)0, reaches the throw below.
            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Backing store for AccountSelection. It is left out of JSON and hidden from IntelliSense,
        /// so outside code normally goes through the plain property, while the constructor writes
        /// here directly.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<AccountSelectionEnum?> AccountSelectionOption { get; private set; }

        /// <summary>
        /// Marked Obsolete, so code that uses it gets a compiler warning. It still serializes as
        /// "accountSelection". The getter reads the value out of the Option, and the setter always
        /// wraps the new value, null included, in a fresh Option.
        /// </summary>
        [Obsolete]
        [JsonPropertyName("accountSelection")]
        public AccountSelectionEnum? AccountSelection { get { return this.AccountSelectionOption; } set { this.AccountSelectionOption = new Option<AccountSelectionEnum?>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BankSearch> BankSearchOption { get; private set; }

        /// <summary>
        /// Unlike the enum settings, this holds a BankSearch object rather than a flag. Setting it
        /// replaces the whole Option, so the previous object is no longer referenced by this
        /// instance.
        /// </summary>
        [JsonPropertyName("bankSearch")]
        public BankSearch BankSearch { get { return this.BankSearchOption; } set { this.BankSearchOption = new Option<BankSearch>(value); } }

        /// <summary>
        /// Two-way show or hide switch, also numbered from 1. HeaderEnum, ProgressBarEnum and
        /// TuvLogoEnum use the same member names and wire strings but are separate types.
        /// </summary>
        public enum BankBannerEnum
        {
            RENDER = 1,

            HIDDEN = 2
        }
        /// <summary>
        /// Exact, case-sensitive match of "RENDER" or "HIDDEN". Anything else throws
        /// NotImplementedException, and null throws NullReferenceException at the first Equals
        /// call.
        /// </summary>
        public static BankBannerEnum BankBannerEnumFromString(string value)
        {
            if (value.Equals("RENDER"))
                return BankBannerEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return BankBannerEnum.HIDDEN;

            throw new NotImplementedException("Could not convert value to type BankBannerEnum: '" + value + "'");
        }
        /// <summary>
        /// Lenient variant: "hidden" or an empty string returns null instead of throwing, but a
        /// null argument still throws when Equals is called on it.
        /// </summary>
        public static BankBannerEnum? BankBannerEnumFromStringOrDefault(string value)
        {
            if (value.Equals("RENDER"))
                return BankBannerEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return BankBannerEnum.HIDDEN;

            return null;
        }
        /// <summary>
        /// Maps RENDER and HIDDEN to their strings and null to null. Any other numeric value,
        /// including 0, throws.
        /// </summary>
        public static string BankBannerEnumToJsonValue(BankBannerEnum? value)
        {
            if (value == BankBannerEnum.RENDER)
                return "RENDER";

            if (value == BankBannerEnum.HIDDEN)
                return "HIDDEN";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Hidden backing Option for BankBanner, written by the constructor and by the BankBanner
        /// setter.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BankBannerEnum?> BankBannerOption { get; private set; }

        /// <summary>
        /// Serialized as "bankBanner". Reading goes through the Option, and assigning null still
        /// stores a new Option that wraps null.
        /// </summary>
        [JsonPropertyName("bankBanner")]
        public BankBannerEnum? BankBanner { get { return this.BankBannerOption; } set { this.BankBannerOption = new Option<BankBannerEnum?>(value); } }

        /// <summary>
        /// Two-way setting for whether the bank details can be edited, numbered from 1 like the
        /// others.
        /// </summary>
        public enum BankDetailsEnum
        {
            LOCKED = 1,

            EDITABLE = 2
        }
        /// <summary>
        /// Accepts only "LOCKED" or "EDITABLE" with exact casing and throws NotImplementedException
        /// otherwise.
        /// </summary>
        public static BankDetailsEnum BankDetailsEnumFromString(string value)
        {
            if (value.Equals("LOCKED"))
                return BankDetailsEnum.LOCKED;

            if (value.Equals("EDITABLE"))
                return BankDetailsEnum.EDITABLE;

            throw new NotImplementedException("Could not convert value to type BankDetailsEnum: '" + value + "'");
        }
        /// <summary>
        /// Returns null for any string other than the two exact names, so callers must treat null
        /// as unrecognized input.
        /// </summary>
        public static BankDetailsEnum? BankDetailsEnumFromStringOrDefault(string value)
        {
            if (value.Equals("LOCKED"))
                return BankDetailsEnum.LOCKED;

            if (value.Equals("EDITABLE"))
                return BankDetailsEnum.EDITABLE;

            return null;
        }
        /// <summary>
        /// Inverse of the two parsers above. Null passes through as null, and any value other than
        /// 1 or 2 throws.
        /// </summary>
        public static string BankDetailsEnumToJsonValue(BankDetailsEnum? value)
        {
            if (value == BankDetailsEnum.LOCKED)
                return "LOCKED";

            if (value == BankDetailsEnum.EDITABLE)
                return "EDITABLE";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BankDetailsEnum?> BankDetailsOption { get; private set; }

        /// <summary>
        /// Serialized as "bankDetails". It reads and writes BankDetailsOption the same way the
        /// other plain properties read and write their Options.
        /// </summary>
        [JsonPropertyName("bankDetails")]
        public BankDetailsEnum? BankDetails { get { return this.BankDetailsOption; } set { this.BankDetailsOption = new Option<BankDetailsEnum?>(value); } }

        /// <summary>
        /// Three-state setting numbered 1 to 3. HIDDEN shares its wire string with members of other
        /// enums, but the values are not interchangeable across types.
        /// </summary>
        public enum BankLoginHintEnum
        {
            EXPANDED = 1,

            COLLAPSED = 2,

            HIDDEN = 3
        }
        /// <summary>
        /// Tries the three names in order and throws on anything else. For example, "Collapsed"
        /// fails because the match is case-sensitive.
        /// </summary>
        public static BankLoginHintEnum BankLoginHintEnumFromString(string value)
        {
            if (value.Equals("EXPANDED"))
                return BankLoginHintEnum.EXPANDED;

            if (value.Equals("COLLAPSED"))
                return BankLoginHintEnum.COLLAPSED;

            if (value.Equals("HIDDEN"))
                return BankLoginHintEnum.HIDDEN;

            throw new NotImplementedException("Could not convert value to type BankLoginHintEnum: '" + value + "'");
        }
        /// <summary>
        /// Same three checks, but returns null on a miss.
        /// </summary>
        public static BankLoginHintEnum? BankLoginHintEnumFromStringOrDefault(string value)
        {
            if (value.Equals("EXPANDED"))
                return BankLoginHintEnum.EXPANDED;

            if (value.Equals("COLLAPSED"))
                return BankLoginHintEnum.COLLAPSED;

            if (value.Equals("HIDDEN"))
                return BankLoginHintEnum.HIDDEN;

            return null;
        }
        /// <summary>
        /// Each of the three members maps to its name, and null maps to null. Any other number
        /// throws.
        /// </summary>
        public static string BankLoginHintEnumToJsonValue(BankLoginHintEnum? value)
        {
            if (value == BankLoginHintEnum.EXPANDED)
                return "EXPANDED";

            if (value == BankLoginHintEnum.COLLAPSED)
                return "COLLAPSED";

            if (value == BankLoginHintEnum.HIDDEN)
                return "HIDDEN";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BankLoginHintEnum?> BankLoginHintOption { get; private set; }

        /// <summary>
        /// Serialized as "bankLoginHint" and backed by BankLoginHintOption.
        /// </summary>
        [JsonPropertyName("bankLoginHint")]
        public BankLoginHintEnum? BankLoginHint { get { return this.BankLoginHintOption; } set { this.BankLoginHintOption = new Option<BankLoginHintEnum?>(value); } }

        /// <summary>
        /// Two-way choice of terms-and-conditions wording, numbered from 1.
        /// </summary>
        public enum TermsAndConditionsTextEnum
        {
            BASIC = 1,

            EXPLICIT = 2
        }
        /// <summary>
        /// Accepts only "BASIC" and "EXPLICIT" with exact casing and throws for everything else.
        /// </summary>
        public static TermsAndConditionsTextEnum TermsAndConditionsTextEnumFromString(string value)
        {
            if (value.Equals("BASIC"))
                return TermsAndConditionsTextEnum.BASIC;

            if (value.Equals("EXPLICIT"))
                return TermsAndConditionsTextEnum.EXPLICIT;

            throw new NotImplementedException("Could not convert value to type TermsAndConditionsTextEnum: '" + value + "'");
        }
        /// <summary>
        /// Lenient parse that returns null where the strict version throws.
        /// </summary>
        public static TermsAndConditionsTextEnum? TermsAndConditionsTextEnumFromStringOrDefault(string value)
        {
            if (value.Equals("BASIC"))
                return TermsAndConditionsTextEnum.BASIC;

            if (value.Equals("EXPLICIT"))
                return TermsAndConditionsTextEnum.EXPLICIT;

            return null;
        }
        /// <summary>
        /// Maps BASIC and EXPLICIT back to their strings and null to null. Other values throw.
        /// </summary>
        public static string TermsAndConditionsTextEnumToJsonValue(TermsAndConditionsTextEnum? value)
        {
            if (value == TermsAndConditionsTextEnum.BASIC)
                return "BASIC";

            if (value == TermsAndConditionsTextEnum.EXPLICIT)
                return "EXPLICIT";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TermsAndConditionsTextEnum?> TermsAndConditionsTextOption { get; private set; }

        /// <summary>
        /// Serialized as "termsAndConditionsText".
        /// </summary>
        [JsonPropertyName("termsAndConditionsText")]
        public TermsAndConditionsTextEnum? TermsAndConditionsText { get { return this.TermsAndConditionsTextOption; } set { this.TermsAndConditionsTextOption = new Option<TermsAndConditionsTextEnum?>(value); } }

        /// <summary>
        /// Same RENDER and HIDDEN pair as BankBannerEnum, declared as its own type for the header
        /// setting.
        /// </summary>
        public enum HeaderEnum
        {
            RENDER = 1,

            HIDDEN = 2
        }
        /// <summary>
        /// Exact match of the two names. Anything else throws NotImplementedException.
        /// </summary>
        public static HeaderEnum HeaderEnumFromString(string value)
        {
            if (value.Equals("RENDER"))
                return HeaderEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return HeaderEnum.HIDDEN;

            throw new NotImplementedException("Could not convert value to type HeaderEnum: '" + value + "'");
        }
        /// <summary>
        /// Returns null for unknown strings instead of throwing.
        /// </summary>
        public static HeaderEnum? HeaderEnumFromStringOrDefault(string value)
        {
            if (value.Equals("RENDER"))
                return HeaderEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return HeaderEnum.HIDDEN;

            return null;
        }
        /// <summary>
        /// Inverse mapping. Null yields null, and values outside 1 and 2 throw.
        /// </summary>
        public static string HeaderEnumToJsonValue(HeaderEnum? value)
        {
            if (value == HeaderEnum.RENDER)
                return "RENDER";

            if (value == HeaderEnum.HIDDEN)
                return "HIDDEN";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<HeaderEnum?> HeaderOption { get; private set; }

        /// <summary>
        /// Serialized as "header" and backed by HeaderOption.
        /// </summary>
        [JsonPropertyName("header")]
        public HeaderEnum? Header { get { return this.HeaderOption; } set { this.HeaderOption = new Option<HeaderEnum?>(value); } }

        /// <summary>
        /// Backing Option for the language setting. Its type is the separate WebFormLanguage model,
        /// so it has no string helpers in this class.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<WebFormLanguage> LanguageOption { get; private set; }

        /// <summary>
        /// Serialized as "language", while ToString labels it "WebFormLanguage".
        /// </summary>
        [JsonPropertyName("language")]
        public WebFormLanguage Language { get { return this.LanguageOption; } set { this.LanguageOption = new Option<WebFormLanguage>(value); } }

        /// <summary>
        /// RENDER and HIDDEN pair for the progress bar, numbered from 1.
        /// </summary>
        public enum ProgressBarEnum
        {
            RENDER = 1,

            HIDDEN = 2
        }
        /// <summary>
        /// Strict parse of "RENDER" or "HIDDEN". It throws on anything else.
        /// </summary>
        public static ProgressBarEnum ProgressBarEnumFromString(string value)
        {
            if (value.Equals("RENDER"))
                return ProgressBarEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return ProgressBarEnum.HIDDEN;

            throw new NotImplementedException("Could not convert value to type ProgressBarEnum: '" + value + "'");
        }
        /// <summary>
        /// Lenient parse that returns null on a miss.
        /// </summary>
        public static ProgressBarEnum? ProgressBarEnumFromStringOrDefault(string value)
        {
            if (value.Equals("RENDER"))
                return ProgressBarEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return ProgressBarEnum.HIDDEN;

            return null;
        }
        /// <summary>
        /// Maps the two members and null. Other values throw.
        /// </summary>
        public static string ProgressBarEnumToJsonValue(ProgressBarEnum? value)
        {
            if (value == ProgressBarEnum.RENDER)
                return "RENDER";

            if (value == ProgressBarEnum.HIDDEN)
                return "HIDDEN";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ProgressBarEnum?> ProgressBarOption { get; private set; }

        /// <summary>
        /// Serialized as "progressBar".
        /// </summary>
        [JsonPropertyName("progressBar")]
        public ProgressBarEnum? ProgressBar { get { return this.ProgressBarOption; } set { this.ProgressBarOption = new Option<ProgressBarEnum?>(value); } }

        /// <summary>
        /// Four-state setting numbered 1 to 4. The fourth member's name has no underscore, but its
        /// wire string does, so the helpers below map between the two spellings.
        /// </summary>
        public enum StoreSecretsEnum
        {
            RENDER = 1,

            HIDDEN = 2,

            MANDATORY = 3,

            IMPLICITAPPROVAL = 4
        }
        /// <summary>
        /// The first three members match their own names, but the fourth matches only
        /// "IMPLICIT_APPROVAL". Passing "IMPLICITAPPROVAL" throws.
        /// </summary>
        public static StoreSecretsEnum StoreSecretsEnumFromString(string value)
        {
            if (value.Equals("RENDER"))
                return StoreSecretsEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return StoreSecretsEnum.HIDDEN;

            if (value.Equals("MANDATORY"))
                return StoreSecretsEnum.MANDATORY;

            // The underscore form is the only accepted spelling of this member.
            if (value.Equals("IMPLICIT_APPROVAL"))
                return StoreSecretsEnum.IMPLICITAPPROVAL;

            throw new NotImplementedException("Could not convert value to type StoreSecretsEnum: '" + value + "'");
        }
        /// <summary>
        /// Same four checks as StoreSecretsEnumFromString, returning null instead of throwing.
        /// "IMPLICITAPPROVAL" without the underscore therefore returns null.
        /// </summary>
        public static StoreSecretsEnum? StoreSecretsEnumFromStringOrDefault(string value)
        {
            if (value.Equals("RENDER"))
                return StoreSecretsEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return StoreSecretsEnum.HIDDEN;

            if (value.Equals("MANDATORY"))
                return StoreSecretsEnum.MANDATORY;

            if (value.Equals("IMPLICIT_APPROVAL"))
                return StoreSecretsEnum.IMPLICITAPPROVAL;

            return null;
        }
        /// <summary>
        /// Writes IMPLICITAPPROVAL back as "IMPLICIT_APPROVAL", so parse and write agree on the
        /// underscore form.
        /// </summary>
        public static string StoreSecretsEnumToJsonValue(StoreSecretsEnum? value)
        {
            if (value == StoreSecretsEnum.RENDER)
                return "RENDER";

            if (value == StoreSecretsEnum.HIDDEN)
                return "HIDDEN";

            if (value == StoreSecretsEnum.MANDATORY)
                return "MANDATORY";

            if (value == StoreSecretsEnum.IMPLICITAPPROVAL)
                return "IMPLICIT_APPROVAL";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<StoreSecretsEnum?> StoreSecretsOption { get; private set; }

        /// <summary>
        /// This setting controls the behavior with which the bank user&#x27;s PIN will be processed.
        /// </summary>
        [JsonPropertyName("storeSecrets")]
        public StoreSecretsEnum? StoreSecrets { get { return this.StoreSecretsOption; } set { this.StoreSecretsOption = new Option<StoreSecretsEnum?>(value); } }

        /// <summary>
        /// Same four members and wire strings as StoreSecretsEnum, but a separate type used by the
        /// StoreSecretsSap setting.
        /// </summary>
        public enum StoreSecretsSapEnum
        {
            RENDER = 1,

            HIDDEN = 2,

            MANDATORY = 3,

            IMPLICITAPPROVAL = 4
        }
        /// <summary>
        /// Same matching as StoreSecretsEnumFromString. Only "IMPLICIT_APPROVAL" selects the fourth
        /// member.
        /// </summary>
        public static StoreSecretsSapEnum StoreSecretsSapEnumFromString(string value)
        {
            if (value.Equals("RENDER"))
                return StoreSecretsSapEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return StoreSecretsSapEnum.HIDDEN;

            if (value.Equals("MANDATORY"))
                return StoreSecretsSapEnum.MANDATORY;

            if (value.Equals("IMPLICIT_APPROVAL"))
                return StoreSecretsSapEnum.IMPLICITAPPROVAL;

            throw new NotImplementedException("Could not convert value to type StoreSecretsSapEnum: '" + value + "'");
        }
        /// <summary>
        /// Lenient variant that returns null on a miss.
        /// </summary>
        public static StoreSecretsSapEnum? StoreSecretsSapEnumFromStringOrDefault(string value)
        {
            if (value.Equals("RENDER"))
                return StoreSecretsSapEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return StoreSecretsSapEnum.HIDDEN;

            if (value.Equals("MANDATORY"))
                return StoreSecretsSapEnum.MANDATORY;

            if (value.Equals("IMPLICIT_APPROVAL"))
                return StoreSecretsSapEnum.IMPLICITAPPROVAL;

            return null;
        }
        /// <summary>
        /// Adds the underscore back for the fourth member, passes null through, and throws on any
        /// number outside 1 to 4.
        /// </summary>
        public static string StoreSecretsSapEnumToJsonValue(StoreSecretsSapEnum? value)
        {
            if (value == StoreSecretsSapEnum.RENDER)
                return "RENDER";

            if (value == StoreSecretsSapEnum.HIDDEN)
                return "HIDDEN";

            if (value == StoreSecretsSapEnum.MANDATORY)
                return "MANDATORY";

            if (value == StoreSecretsSapEnum.IMPLICITAPPROVAL)
                return "IMPLICIT_APPROVAL";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<StoreSecretsSapEnum?> StoreSecretsSapOption { get; private set; }

        /// <summary>
        /// Serialized as "storeSecretsSap" and backed by StoreSecretsSapOption.
        /// </summary>
        [JsonPropertyName("storeSecretsSap")]
        public StoreSecretsSapEnum? StoreSecretsSap { get { return this.StoreSecretsSapOption; } set { this.StoreSecretsSapOption = new Option<StoreSecretsSapEnum?>(value); } }

        /// <summary>
        /// Another RENDER and HIDDEN pair, for the TuvLogo setting.
        /// </summary>
        public enum TuvLogoEnum
        {
            RENDER = 1,

            HIDDEN = 2
        }
        /// <summary>
        /// Exact match of the two names. Anything else throws.
        /// </summary>
        public static TuvLogoEnum TuvLogoEnumFromString(string value)
        {
            if (value.Equals("RENDER"))
                return TuvLogoEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return TuvLogoEnum.HIDDEN;

            throw new NotImplementedException("Could not convert value to type TuvLogoEnum: '" + value + "'");
        }
        /// <summary>
        /// Returns null for anything other than the two exact names.
        /// </summary>
        public static TuvLogoEnum? TuvLogoEnumFromStringOrDefault(string value)
        {
            if (value.Equals("RENDER"))
                return TuvLogoEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return TuvLogoEnum.HIDDEN;

            return null;
        }
        /// <summary>
        /// Inverse mapping. Null yields null, and other values throw.
        /// </summary>
        public static string TuvLogoEnumToJsonValue(TuvLogoEnum? value)
        {
            if (value == TuvLogoEnum.RENDER)
                return "RENDER";

            if (value == TuvLogoEnum.HIDDEN)
                return "HIDDEN";

            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TuvLogoEnum?> TuvLogoOption { get; private set; }

        /// <summary>
        /// Serialized as "tuvLogo".
        /// </summary>
        [JsonPropertyName("tuvLogo")]
        public TuvLogoEnum? TuvLogo { get { return this.TuvLogoOption; } set { this.TuvLogoOption = new Option<TuvLogoEnum?>(value); } }

        /// <summary>
        /// Boolean settings use Option&lt;bool?&gt;, so besides true and false they can hold null,
        /// and an Option built with default can be kept apart from one that wraps a value.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SkipConfirmationViewOption { get; private set; }

        /// <summary>
        /// Serialized as "skipConfirmationView". It has no string helpers because it is a plain
        /// nullable bool.
        /// </summary>
        [JsonPropertyName("skipConfirmationView")]
        public bool? SkipConfirmationView { get { return this.SkipConfirmationViewOption; } set { this.SkipConfirmationViewOption = new Option<bool?>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> RenderAccountSelectionViewOption { get; private set; }

        /// <summary>
        /// Obsolete like AccountSelection, so callers get a warning, but it is still serialized and
        /// still printed by ToString.
        /// </summary>
        [Obsolete]
        [JsonPropertyName("renderAccountSelectionView")]
        public bool? RenderAccountSelectionView { get { return this.RenderAccountSelectionViewOption; } set { this.RenderAccountSelectionViewOption = new Option<bool?>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<AccountSelection> AccountSelectionConfigurationOption { get; private set; }

        /// <summary>
        /// Holds an AccountSelection model object under "accountSelectionConfiguration". This
        /// object type is distinct from the AccountSelectionEnum value held by the AccountSelection
        /// property.
        /// </summary>
        [JsonPropertyName("accountSelectionConfiguration")]
        public AccountSelection AccountSelectionConfiguration { get { return this.AccountSelectionConfigurationOption; } set { this.AccountSelectionConfigurationOption = new Option<AccountSelection>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> HidePaymentSummaryOption { get; private set; }

        /// <summary>
        /// Serialized as "hidePaymentSummary".
        /// </summary>
        [JsonPropertyName("hidePaymentSummary")]
        public bool? HidePaymentSummary { get { return this.HidePaymentSummaryOption; } set { this.HidePaymentSummaryOption = new Option<bool?>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> HidePaymentOverviewOption { get; private set; }

        /// <summary>
        /// Serialized as "hidePaymentOverview".
        /// </summary>
        [JsonPropertyName("hidePaymentOverview")]
        public bool? HidePaymentOverview { get { return this.HidePaymentOverviewOption; } set { this.HidePaymentOverviewOption = new Option<bool?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds one line per setting through the plain getters. A null value is appended as
            // nothing, so an unset flag prints as "  HidePaymentSummary: " with an empty value.
            var sb = new StringBuilder();
            sb.Append("class Functionality {\n");
            // Enum values print by their C# member names, not their wire strings. For example,
            // IMPLICITAPPROVAL prints without the underscore that StoreSecretsEnumToJsonValue
            // would produce.
            sb.Append("  BankBanner: ").Append(this.BankBanner).Append("\n");
            sb.Append("  ProgressBar: ").Append(this.ProgressBar).Append("\n");
            sb.Append("  BankSearch: ").Append(this.BankSearch).Append("\n");
            sb.Append("  BankLoginHint: ").Append(this.BankLoginHint).Append("\n");
            sb.Append("  TermsAndConditionsText: ").Append(this.TermsAndConditionsText).Append("\n");
            sb.Append("  StoreSecrets: ").Append(this.StoreSecrets).Append("\n");
            sb.Append("  StoreSecretsSap: ").Append(this.StoreSecretsSap).Append("\n");
            sb.Append("  BankDetails: ").Append(this.BankDetails).Append("\n");
            sb.Append("  Header: ").Append(this.Header).Append("\n");
            // The label here is "WebFormLanguage" even though the property and its JSON name are
            // Language and "language".
            sb.Append("  WebFormLanguage: ").Append(this.Language).Append("\n");
            sb.Append("  TuvLogo: ").Append(this.TuvLogo).Append("\n");
            // A nullable bool prints as "True" or "False", because StringBuilder.Append uses the
            // boxed value's ToString.
            sb.Append("  SkipConfirmationView: ").Append(this.SkipConfirmationView).Append("\n");
            sb.Append("  RenderAccountSelectionView: ").Append(this.RenderAccountSelectionView).Append("\n");
            sb.Append("  AccountSelection: ").Append(this.AccountSelection).Append("\n");
            // Object-valued settings such as this one and BankSearch print through their own
            // ToString.
            sb.Append("  AccountSelectionConfiguration: ").Append(this.AccountSelectionConfiguration).Append("\n");
            sb.Append("  HidePaymentSummary: ").Append(this.HidePaymentSummary).Append("\n");
            sb.Append("  HidePaymentOverview: ").Append(this.HidePaymentOverview).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
        // Explicit ValidationContext and implicit yield return are needed for .NET Core 3.0 compatibility
        // See https://github.com/dotnet/aspnetcore/issues/11495
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields no results, so DataAnnotations validation of this object always passes. Any
            // rules would have to be added here as yield return statements.
            yield break;
        }
    }
}
