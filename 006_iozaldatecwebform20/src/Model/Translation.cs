/*
 * Holds sixteen optional translation blocks, one per view, and converts them to and from JSON.
 * Each block lives in an Option wrapper and is exposed two ways: a hidden ...Option property that
 * records whether a value was supplied, and a plain property that reads through it and wraps
 * anything assigned. TranslationJsonConverter.Read walks the object's tokens, fills one Option
 * local per known key, and hands them to the constructor in a fixed order. Write and
 * WriteProperties go the other way and emit only the options that are set. The JSON key strings
 * appear both in the JsonPropertyName attributes and as literals in the converter, so a renamed
 * key has to change in both places.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Translation
    /// </summary>
    public class Translation : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Translation" /> class.
        /// </summary>
        /// <param name="bankSearchView"></param>
        /// <param name="bankSelectionView"></param>
        /// <param name="bankLoginView"></param>
        /// <param name="redirectBankLoginView"></param>
        /// <param name="scaMethodSelectionView"></param>
        /// <param name="scaChallengeView">Only available once and not further through this API as usage got abstracted away.</param>
        /// <param name="scaChallengeViewAis"></param>
        /// <param name="scaChallengeViewPis"></param>
        /// <param name="accountSelectionViewAis"></param>
        /// <param name="accountSelectionViewPis"></param>
        /// <param name="dataDownloadViewAis"></param>
        /// <param name="partialConfirmationView"></param>
        /// <param name="partialConfirmationWithErrorView"></param>
        /// <param name="updateSummaryView"></param>
        /// <param name="confirmationView"></param>
        /// <param name="errorView"></param>
        [JsonConstructor]
        public Translation(Option<ShortTranslationBlock> bankSearchView = default(Option<ShortTranslationBlock>), Option<ShortTranslationBlock> bankSelectionView = default(Option<ShortTranslationBlock>), Option<TranslationBlock> bankLoginView = default(Option<TranslationBlock>), Option<TranslationBlock> redirectBankLoginView = default(Option<TranslationBlock>), Option<ShortTranslationBlock> scaMethodSelectionView = default(Option<ShortTranslationBlock>), Option<DeprecatedShortTranslationBlockResource> scaChallengeView = default(Option<DeprecatedShortTranslationBlockResource>), Option<TranslationBlock> scaChallengeViewAis = default(Option<TranslationBlock>), Option<TranslationBlock> scaChallengeViewPis = default(Option<TranslationBlock>), Option<TranslationBlock> accountSelectionViewAis = default(Option<TranslationBlock>), Option<TranslationBlock> accountSelectionViewPis = default(Option<TranslationBlock>), Option<ShortTranslationBlock> dataDownloadViewAis = default(Option<ShortTranslationBlock>), Option<ShortTranslationBlock> partialConfirmationView = default(Option<ShortTranslationBlock>), Option<ShortTranslationBlock> partialConfirmationWithErrorView = default(Option<ShortTranslationBlock>), Option<ShortTranslationBlock> updateSummaryView = default(Option<ShortTranslationBlock>), Option<ShortTranslationBlock> confirmationView = default(Option<ShortTranslationBlock>), Option<ShortTranslationBlock> errorView = default(Option<ShortTranslationBlock>))
        {
            // The constructor only copies each argument into its Option property; nothing is
            // checked or filled in here. Every parameter defaults to default(Option<...>), so new
            // Translation() leaves all sixteen at that default, and callers can name just the
            // views they need. TranslationJsonConverter.Read calls this constructor by position,
            // so the parameter order must stay in step with its argument list. Several
            // neighbouring parameters share a type, such as the ShortTranslationBlock ones, so
            // swapping two of them would still compile while silently putting one view's text into
            // another.
            BankSearchViewOption = bankSearchView;
            BankSelectionViewOption = bankSelectionView;
            BankLoginViewOption = bankLoginView;
            RedirectBankLoginViewOption = redirectBankLoginView;
            ScaMethodSelectionViewOption = scaMethodSelectionView;
            // scaChallengeView is the only parameter of type
            // DeprecatedShortTranslationBlockResource, and it feeds the property marked Obsolete.
            // It is stored exactly like the others, so it still takes part in reading and writing.
            ScaChallengeViewOption = scaChallengeView;
            ScaChallengeViewAisOption = scaChallengeViewAis;
            ScaChallengeViewPisOption = scaChallengeViewPis;
            AccountSelectionViewAisOption = accountSelectionViewAis;
            AccountSelectionViewPisOption = accountSelectionViewPis;
            DataDownloadViewAisOption = dataDownloadViewAis;
            PartialConfirmationViewOption = partialConfirmationView;
            PartialConfirmationWithErrorViewOption = partialConfirmationWithErrorView;
            UpdateSummaryViewOption = updateSummaryView;
            ConfirmationViewOption = confirmationView;
            ErrorViewOption = errorView;
        }

        /// <summary>
        /// Used to track wether or not the <see cref="BankSearchView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> BankSearchViewOption { get; private set; }

        /// <summary>
        /// The getter returns the Option itself, which compiles only through a conversion from
        /// Option&lt;ShortTranslationBlock&gt; to ShortTranslationBlock defined on Option. The
        /// setter builds a new Option from the assigned value, so every assignment goes through
        /// BankSearchViewOption, which is what WriteProperties inspects. When
        /// TranslationJsonConverter handles this type, the converter's own "bankSearchView" literal
        /// decides the key, not this attribute.
        /// </summary>
        [JsonPropertyName("bankSearchView")]
        public ShortTranslationBlock BankSearchView { get { return this.BankSearchViewOption; } set { this.BankSearchViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="BankSelectionView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> BankSelectionViewOption { get; private set; }

        /// <summary>
        /// Same pattern as BankSearchView: reads go through BankSelectionViewOption, and
        /// assignments replace it with a new Option. Code that needs to know whether the view was
        /// supplied should check the Option property's IsSet rather than test this property for
        /// null.
        /// </summary>
        [JsonPropertyName("bankSelectionView")]
        public ShortTranslationBlock BankSelectionView { get { return this.BankSelectionViewOption; } set { this.BankSelectionViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="BankLoginView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TranslationBlock> BankLoginViewOption { get; private set; }

        /// <summary>
        /// BankLoginView uses the fuller TranslationBlock type rather than ShortTranslationBlock.
        /// Read deserializes "bankLoginView" with that same type, and the two must match for the
        /// constructor call to compile.
        /// </summary>
        [JsonPropertyName("bankLoginView")]
        public TranslationBlock BankLoginView { get { return this.BankLoginViewOption; } set { this.BankLoginViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="RedirectBankLoginView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TranslationBlock> RedirectBankLoginViewOption { get; private set; }

        /// <summary>
        /// RedirectBankLoginView shares the TranslationBlock type with BankLoginView and sits next
        /// to it in the constructor, so swapping those two arguments would compile without
        /// complaint.
        /// </summary>
        [JsonPropertyName("redirectBankLoginView")]
        public TranslationBlock RedirectBankLoginView { get { return this.RedirectBankLoginViewOption; } set { this.RedirectBankLoginViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="ScaMethodSelectionView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> ScaMethodSelectionViewOption { get; private set; }

        /// <summary>
        /// Assigning here replaces ScaMethodSelectionViewOption with a fresh Option; the previous
        /// Option is discarded, not updated in place.
        /// </summary>
        [JsonPropertyName("scaMethodSelectionView")]
        public ShortTranslationBlock ScaMethodSelectionView { get { return this.ScaMethodSelectionViewOption; } set { this.ScaMethodSelectionViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="ScaChallengeView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DeprecatedShortTranslationBlockResource> ScaChallengeViewOption { get; private set; }

        /// <summary>
        /// Only available once and not further through this API as usage got abstracted away.
        /// </summary>
        /// <value>Only available once and not further through this API as usage got abstracted away.</value>
        [JsonPropertyName("scaChallengeView")]
        [Obsolete]
        public DeprecatedShortTranslationBlockResource ScaChallengeView { get { return this.ScaChallengeViewOption; } set { this.ScaChallengeViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="ScaChallengeViewAis" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TranslationBlock> ScaChallengeViewAisOption { get; private set; }

        /// <summary>
        /// The Ais and Pis challenge views are separate keys with their own Options. They are read
        /// and written independently of the obsolete ScaChallengeView, and setting one never
        /// touches the others.
        /// </summary>
        [JsonPropertyName("scaChallengeViewAis")]
        public TranslationBlock ScaChallengeViewAis { get { return this.ScaChallengeViewAisOption; } set { this.ScaChallengeViewAisOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="ScaChallengeViewPis" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TranslationBlock> ScaChallengeViewPisOption { get; private set; }

        /// <summary>
        /// Another TranslationBlock view, in the position just after ScaChallengeViewAis. That
        /// adjacent pair has the same type, so constructor order matters here too.
        /// </summary>
        [JsonPropertyName("scaChallengeViewPis")]
        public TranslationBlock ScaChallengeViewPis { get { return this.ScaChallengeViewPisOption; } set { this.ScaChallengeViewPisOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="AccountSelectionViewAis" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TranslationBlock> AccountSelectionViewAisOption { get; private set; }

        /// <summary>
        /// AccountSelectionViewAis and AccountSelectionViewPis are a further same-typed pair in
        /// adjacent constructor positions.
        /// </summary>
        [JsonPropertyName("accountSelectionViewAis")]
        public TranslationBlock AccountSelectionViewAis { get { return this.AccountSelectionViewAisOption; } set { this.AccountSelectionViewAisOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="AccountSelectionViewPis" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<TranslationBlock> AccountSelectionViewPisOption { get; private set; }

        [JsonPropertyName("accountSelectionViewPis")]
        public TranslationBlock AccountSelectionViewPis { get { return this.AccountSelectionViewPisOption; } set { this.AccountSelectionViewPisOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="DataDownloadViewAis" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> DataDownloadViewAisOption { get; private set; }

        /// <summary>
        /// DataDownloadViewAis is a ShortTranslationBlock like the confirmation and error views,
        /// and it has no Pis counterpart among these properties.
        /// </summary>
        [JsonPropertyName("dataDownloadViewAis")]
        public ShortTranslationBlock DataDownloadViewAis { get { return this.DataDownloadViewAisOption; } set { this.DataDownloadViewAisOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="PartialConfirmationView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> PartialConfirmationViewOption { get; private set; }

        [JsonPropertyName("partialConfirmationView")]
        public ShortTranslationBlock PartialConfirmationView { get { return this.PartialConfirmationViewOption; } set { this.PartialConfirmationViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="PartialConfirmationWithErrorView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> PartialConfirmationWithErrorViewOption { get; private set; }

        /// <summary>
        /// The with-error variant is its own key and Option. Nothing in this class links it to
        /// PartialConfirmationView or keeps the two consistent.
        /// </summary>
        [JsonPropertyName("partialConfirmationWithErrorView")]
        public ShortTranslationBlock PartialConfirmationWithErrorView { get { return this.PartialConfirmationWithErrorViewOption; } set { this.PartialConfirmationWithErrorViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="UpdateSummaryView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> UpdateSummaryViewOption { get; private set; }

        [JsonPropertyName("updateSummaryView")]
        public ShortTranslationBlock UpdateSummaryView { get { return this.UpdateSummaryViewOption; } set { this.UpdateSummaryViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="ConfirmationView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> ConfirmationViewOption { get; private set; }

        [JsonPropertyName("confirmationView")]
        public ShortTranslationBlock ConfirmationView { get { return this.ConfirmationViewOption; } set { this.ConfirmationViewOption = new(value); } }

        /// <summary>
        /// Used to track wether or not the <see cref="ErrorView" /> was set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ShortTranslationBlock> ErrorViewOption { get; private set; }

        /// <summary>
        /// ErrorView is the last property, the last constructor argument and the last key written
        /// by WriteProperties.
        /// </summary>
        [JsonPropertyName("errorView")]
        public ShortTranslationBlock ErrorView { get { return this.ErrorViewOption; } set { this.ErrorViewOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "  Name: value" line per view, in constructor
            // order, using each block's own ToString. StringBuilder.Append(object) appends nothing
            // for null, so a view whose getter yields null shows as an empty value after the
            // colon, for example "  ErrorView: ".
            StringBuilder sb = new StringBuilder();
            sb.Append("class Translation {\n");
            sb.Append("  BankSearchView: ").Append(BankSearchView).Append("\n");
            sb.Append("  BankSelectionView: ").Append(BankSelectionView).Append("\n");
            sb.Append("  BankLoginView: ").Append(BankLoginView).Append("\n");
            sb.Append("  RedirectBankLoginView: ").Append(RedirectBankLoginView).Append("\n");
            sb.Append("  ScaMethodSelectionView: ").Append(ScaMethodSelectionView).Append("\n");
            // Reading ScaChallengeView here uses the Obsolete member, so the deprecated view
            // appears in the dump like the rest.
            sb.Append("  ScaChallengeView: ").Append(ScaChallengeView).Append("\n");
            sb.Append("  ScaChallengeViewAis: ").Append(ScaChallengeViewAis).Append("\n");
            sb.Append("  ScaChallengeViewPis: ").Append(ScaChallengeViewPis).Append("\n");
            sb.Append("  AccountSelectionViewAis: ").Append(AccountSelectionViewAis).Append("\n");
            sb.Append("  AccountSelectionViewPis: ").Append(AccountSelectionViewPis).Append("\n");
            sb.Append("  DataDownloadViewAis: ").Append(DataDownloadViewAis).Append("\n");
            sb.Append("  PartialConfirmationView: ").Append(PartialConfirmationView).Append("\n");
            sb.Append("  PartialConfirmationWithErrorView: ").Append(PartialConfirmationWithErrorView).Append("\n");
            sb.Append("  UpdateSummaryView: ").Append(UpdateSummaryView).Append("\n");
            sb.Append("  ConfirmationView: ").Append(ConfirmationView).Append("\n");
            sb.Append("  ErrorView: ").Append(ErrorView).Append("\n");
            sb.Append("}\n");
            // The result ends with "}\n", so concatenated dumps stay on separate lines.
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // yield break makes this an iterator that returns an empty sequence. Validation
            // through IValidatableObject therefore never reports an error for this object,
            // whatever views are set or missing, and no nested block is validated from here.
            // Because the implementation is explicit, it is reachable only through an
            // IValidatableObject reference, such as the one Validator uses.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Translation" />
    /// </summary>
    public class TranslationJsonConverter : JsonConverter<Translation>
    {
        /// <summary>
        /// Deserializes json to <see cref="Translation" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Translation Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is saved so the loop can tell this object's own keys
            // and closing token apart from those of nested values. Example: reading
            // {"errorView":{"a":1}} from the top, the start object is at depth 0, "errorView" at
            // depth 1, and the inner "a" at depth 2.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string, number or null for the whole value, is
            // rejected with JsonException before anything else is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop stops on the end token of the same kind. An array start is
            // accepted, but the keys of its object elements sit two levels below it and never pass
            // the depth test, so an array yields a Translation with every view left at default.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts at default and is replaced only when its key carries a non-null
            // value. So an absent key and a key holding JSON null both reach the constructor as
            // default and cannot be told apart afterwards.
            Option<ShortTranslationBlock> bankSearchView = default;
            Option<ShortTranslationBlock> bankSelectionView = default;
            Option<TranslationBlock> bankLoginView = default;
            Option<TranslationBlock> redirectBankLoginView = default;
            Option<ShortTranslationBlock> scaMethodSelectionView = default;
            Option<DeprecatedShortTranslationBlockResource> scaChallengeView = default;
            Option<TranslationBlock> scaChallengeViewAis = default;
            Option<TranslationBlock> scaChallengeViewPis = default;
            Option<TranslationBlock> accountSelectionViewAis = default;
            Option<TranslationBlock> accountSelectionViewPis = default;
            Option<ShortTranslationBlock> dataDownloadViewAis = default;
            Option<ShortTranslationBlock> partialConfirmationView = default;
            Option<ShortTranslationBlock> partialConfirmationWithErrorView = default;
            Option<ShortTranslationBlock> updateSummaryView = default;
            Option<ShortTranslationBlock> confirmationView = default;
            Option<ShortTranslationBlock> errorView = default;

            // The loop advances one token at a time and exits with the reader on this object's own
            // closing token, which is where a JsonConverter's Read has to leave it for the caller
            // to continue.
            while (utf8JsonReader.Read())
            {
                // Only a closing token at the saved depth ends the loop. Closers of nested objects
                // or arrays are deeper, so they pass through.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test picks only this object's direct keys. An unknown key's value is
                // not skipped explicitly; the loop walks it token by token, its inner keys fail
                // the depth test, and its closers are too deep to stop the loop. Example: in
                // {"extra":{"errorView":{}}} the inner "errorView" is at depth 2 and is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The Read right after GetString moves the reader onto the value, so the
                    // switch below sees the value's token type, not the key.
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // Keys are compared with ordinal, case-sensitive string equality against these
                    // literals, which must stay equal to the JsonPropertyName attributes. A key
                    // repeated in the input is handled each time, so the last non-null occurrence
                    // wins; with two "errorView" entries, the second one's block is kept.
                    switch (propertyName)
                    {
                        case "bankSearchView":
                            // A JSON null is skipped here rather than passed to Deserialize. This
                            // leaves the local at default and is why the ! below cannot hide a
                            // null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Deserialize consumes the whole nested value and leaves the reader on
                            // its last token, so the loop's next Read lands on the following key.
                            // The block itself is read by whatever converter the options supply
                            // for ShortTranslationBlock.
                            bankSearchView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "bankSelectionView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            bankSelectionView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "bankLoginView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // bankLoginView is read as TranslationBlock, matching its property
                            // type; using the short block type here would not compile against the
                            // constructor.
                            bankLoginView = new Option<TranslationBlock>(JsonSerializer.Deserialize<TranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "redirectBankLoginView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            redirectBankLoginView = new Option<TranslationBlock>(JsonSerializer.Deserialize<TranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "scaMethodSelectionView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            scaMethodSelectionView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "scaChallengeView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // The deprecated scaChallengeView is still read and kept like the
                            // others, so its content survives a read followed by a write.
                            scaChallengeView = new Option<DeprecatedShortTranslationBlockResource>(JsonSerializer.Deserialize<DeprecatedShortTranslationBlockResource>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "scaChallengeViewAis":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            scaChallengeViewAis = new Option<TranslationBlock>(JsonSerializer.Deserialize<TranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "scaChallengeViewPis":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            scaChallengeViewPis = new Option<TranslationBlock>(JsonSerializer.Deserialize<TranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "accountSelectionViewAis":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // Read with the same TranslationBlock type as its property. Its Pis
                            // twin below differs only in the key literal, so a typo in either
                            // string would leave that view at default without any error.
                            accountSelectionViewAis = new Option<TranslationBlock>(JsonSerializer.Deserialize<TranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "accountSelectionViewPis":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            accountSelectionViewPis = new Option<TranslationBlock>(JsonSerializer.Deserialize<TranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "dataDownloadViewAis":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            dataDownloadViewAis = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "partialConfirmationView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            partialConfirmationView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "partialConfirmationWithErrorView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            partialConfirmationWithErrorView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "updateSummaryView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            updateSummaryView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "confirmationView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            confirmationView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "errorView":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            errorView = new Option<ShortTranslationBlock>(JsonSerializer.Deserialize<ShortTranslationBlock>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown keys are ignored rather than rejected, so input with extra keys
                        // still reads, keeping only the sixteen known views.
                        default:
                            break;
                    }
                }
            }

            // The argument order here must match the constructor's parameter order one for one.
            // Neighbouring parameters of the same type would accept a misplaced argument without a
            // compile error.
            return new Translation(bankSearchView, bankSelectionView, bankLoginView, redirectBankLoginView, scaMethodSelectionView, scaChallengeView, scaChallengeViewAis, scaChallengeViewPis, accountSelectionViewAis, accountSelectionViewPis, dataDownloadViewAis, partialConfirmationView, partialConfirmationWithErrorView, updateSummaryView, confirmationView, errorView);
        }

        /// <summary>
        /// Serializes a <see cref="Translation" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="translation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Translation translation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only supplies the braces. The per-key logic sits in the public
            // WriteProperties, so it can also be called to add these keys inside an object that
            // other code has already opened.
            writer.WriteStartObject();

            // WriteProperties writes no braces of its own, so this call must stay between
            // WriteStartObject and WriteEndObject to keep the JSON well formed.
            WriteProperties(writer, translation, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Translation" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="translation"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Translation translation, JsonSerializerOptions jsonSerializerOptions)
        {
            // Each view follows the same three-way rule: an unset option writes nothing, a set
            // option holding null writes the key with null, and any other value is serialized
            // through the options. The else binds to the inner if, so the null is written only for
            // set options; moving it to the outer if would start writing nulls for unset views.
            // Example: with only ErrorViewOption set, holding null, the result is
            // {"errorView":null}.
            if (translation.BankSearchViewOption.IsSet)
                if (translation.BankSearchViewOption.Value != null)
                {
                    // The name must come first because the writer expects a value straight after
                    // WritePropertyName. Serialize then writes the nested block with whatever
                    // converter the options give for its type.
                    writer.WritePropertyName("bankSearchView");
                    JsonSerializer.Serialize(writer, translation.BankSearchView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("bankSearchView");

            // Keys come out in the order of these blocks, which is the constructor order, not the
            // order they had in any JSON that was read.
            if (translation.BankSelectionViewOption.IsSet)
                if (translation.BankSelectionViewOption.Value != null)
                {
                    writer.WritePropertyName("bankSelectionView");
                    JsonSerializer.Serialize(writer, translation.BankSelectionView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("bankSelectionView");

            // The TranslationBlock views are serialized with that type's converter, the same type
            // Read used for this key.
            if (translation.BankLoginViewOption.IsSet)
                if (translation.BankLoginViewOption.Value != null)
                {
                    writer.WritePropertyName("bankLoginView");
                    JsonSerializer.Serialize(writer, translation.BankLoginView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("bankLoginView");

            if (translation.RedirectBankLoginViewOption.IsSet)
                if (translation.RedirectBankLoginViewOption.Value != null)
                {
                    writer.WritePropertyName("redirectBankLoginView");
                    JsonSerializer.Serialize(writer, translation.RedirectBankLoginView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("redirectBankLoginView");

            if (translation.ScaMethodSelectionViewOption.IsSet)
                if (translation.ScaMethodSelectionViewOption.Value != null)
                {
                    writer.WritePropertyName("scaMethodSelectionView");
                    JsonSerializer.Serialize(writer, translation.ScaMethodSelectionView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("scaMethodSelectionView");

            // The obsolete scaChallengeView is still written whenever its option is set, so data
            // that Read picked up is written back.
            if (translation.ScaChallengeViewOption.IsSet)
                if (translation.ScaChallengeViewOption.Value != null)
                {
                    writer.WritePropertyName("scaChallengeView");
                    JsonSerializer.Serialize(writer, translation.ScaChallengeView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("scaChallengeView");

            // A view that arrived as JSON null was left at default by Read, so whether it is
            // written again here depends only on that default's IsSet.
            if (translation.ScaChallengeViewAisOption.IsSet)
                if (translation.ScaChallengeViewAisOption.Value != null)
                {
                    writer.WritePropertyName("scaChallengeViewAis");
                    JsonSerializer.Serialize(writer, translation.ScaChallengeViewAis, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("scaChallengeViewAis");

            if (translation.ScaChallengeViewPisOption.IsSet)
                if (translation.ScaChallengeViewPisOption.Value != null)
                {
                    writer.WritePropertyName("scaChallengeViewPis");
                    JsonSerializer.Serialize(writer, translation.ScaChallengeViewPis, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("scaChallengeViewPis");

            // Same rule for AccountSelectionViewAis; its key literal must match both the attribute
            // and Read's case label.
            if (translation.AccountSelectionViewAisOption.IsSet)
                if (translation.AccountSelectionViewAisOption.Value != null)
                {
                    writer.WritePropertyName("accountSelectionViewAis");
                    JsonSerializer.Serialize(writer, translation.AccountSelectionViewAis, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("accountSelectionViewAis");

            if (translation.AccountSelectionViewPisOption.IsSet)
                if (translation.AccountSelectionViewPisOption.Value != null)
                {
                    writer.WritePropertyName("accountSelectionViewPis");
                    JsonSerializer.Serialize(writer, translation.AccountSelectionViewPis, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("accountSelectionViewPis");

            // DataDownloadViewAis follows the same set, null or value rule, with
            // ShortTranslationBlock as the serialized type.
            if (translation.DataDownloadViewAisOption.IsSet)
                if (translation.DataDownloadViewAisOption.Value != null)
                {
                    writer.WritePropertyName("dataDownloadViewAis");
                    JsonSerializer.Serialize(writer, translation.DataDownloadViewAis, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("dataDownloadViewAis");

            if (translation.PartialConfirmationViewOption.IsSet)
                if (translation.PartialConfirmationViewOption.Value != null)
                {
                    writer.WritePropertyName("partialConfirmationView");
                    JsonSerializer.Serialize(writer, translation.PartialConfirmationView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("partialConfirmationView");

            // The with-error confirmation view is written independently; setting it does not cause
            // PartialConfirmationView to be written.
            if (translation.PartialConfirmationWithErrorViewOption.IsSet)
                if (translation.PartialConfirmationWithErrorViewOption.Value != null)
                {
                    writer.WritePropertyName("partialConfirmationWithErrorView");
                    JsonSerializer.Serialize(writer, translation.PartialConfirmationWithErrorView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("partialConfirmationWithErrorView");

            if (translation.UpdateSummaryViewOption.IsSet)
                if (translation.UpdateSummaryViewOption.Value != null)
                {
                    writer.WritePropertyName("updateSummaryView");
                    JsonSerializer.Serialize(writer, translation.UpdateSummaryView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("updateSummaryView");

            if (translation.ConfirmationViewOption.IsSet)
                if (translation.ConfirmationViewOption.Value != null)
                {
                    writer.WritePropertyName("confirmationView");
                    JsonSerializer.Serialize(writer, translation.ConfirmationView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("confirmationView");

            // This is the last block; after this method returns, Write closes the object, or the
            // caller does when it opened the object itself.
            if (translation.ErrorViewOption.IsSet)
                if (translation.ErrorViewOption.Value != null)
                {
                    writer.WritePropertyName("errorView");
                    JsonSerializer.Serialize(writer, translation.ErrorView, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("errorView");
        }
    }
}
