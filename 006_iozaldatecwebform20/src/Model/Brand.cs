using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.ExceptionServices;
using System.Net.Http;
using System.Net.Http.Headers;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Custom logos and icons for the Web Entry Form and the PSD2 Wizard.
    /// </summary>
    public class Brand : IValidatableObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Brand" /> class.
        /// </summary>
        /// <param name="logo">Logo that replaces the zaldaTec logo at the top of the Web Entry Form and the PSD2 Wizard. You can specify any size. The maximum size is 1024x256 (with 72ppi). Please provide the logo as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; .</param>
        /// <param name="favicon">The favicon is shown on top of the browser tab. You can specify any size, however the maximum size is 16x16 (with 72ppi). Please provide the favicon as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/x-icon;base64,\&quot; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; .</param>
        /// <param name="introText">You can show a specific intro text at the top of the Bank Selection page of the PSD2 Wizard. The maximum allowed length is 1000. Leave out or provide an empty string to hide any intro text. &lt;br /&gt; Please be aware that writing a &#x60;\\r\\n&#x60; in the text will lead to a line-break on the webform.&lt;br /&gt; Example:  The intro text, ex.:  &lt;br /&gt; &#x60;Please enter your bank account data&#x60; &lt;br /&gt; &#x60;before you start sharing your bookkeeping progress.&#x60;  will lead to &lt;br /&gt; &#x60;Please enter your bank account data&lt;br&gt;before you start sharing your bookkeeping progress&#x60; .</param>
        [JsonConstructor]
        public Brand(Option<string?> logo = default, Option<string?> favicon = default, Option<Icon?> icon = default, Option<string?> introText = default)
        {
            // The Options are kept as given, so each field's missing, null or set state survives a
            // read and write cycle.
            LogoOption = logo;
            FaviconOption = favicon;
            IconOption = icon;
            IntroTextOption = introText;
        }

        
        /// <summary>
        /// Logo that replaces the zaldaTec logo at the top of the Web Entry Form and the PSD2 Wizard. You can specify any size. The maximum size is 1024x256 (with 72ppi). Please provide the logo as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; 
        /// </summary>
        /// <value>Logo that replaces the zaldaTec logo at the top of the Web Entry Form and the PSD2 Wizard. You can specify any size. The maximum size is 1024x256 (with 72ppi). Please provide the logo as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; </value>
        /// <example>data:image/png;base64,YOUR_BASE64_CONTENT</example>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> LogoOption { get; private set; }
        /// <summary>
        /// Logo that replaces the zaldaTec logo at the top of the Web Entry Form and the PSD2 Wizard. You can specify any size. The maximum size is 1024x256 (with 72ppi). Please provide the logo as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; 
        /// </summary>
        /// <value>Logo that replaces the zaldaTec logo at the top of the Web Entry Form and the PSD2 Wizard. You can specify any size. The maximum size is 1024x256 (with 72ppi). Please provide the logo as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; </value>
        /// <example>data:image/png;base64,YOUR_BASE64_CONTENT</example>
        [JsonPropertyName("logo")]
        public string? Logo { get { return this.LogoOption; } set { this.LogoOption = new Option<string?>(value); } }

        /// <summary>
        /// The favicon is shown on top of the browser tab. You can specify any size, however the maximum size is 16x16 (with 72ppi). Please provide the favicon as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/x-icon;base64,\&quot; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; 
        /// </summary>
        /// <value>The favicon is shown on top of the browser tab. You can specify any size, however the maximum size is 16x16 (with 72ppi). Please provide the favicon as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/x-icon;base64,\&quot; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; </value>
        /// <example>data:image/png;base64,YOUR_BASE64_CONTENT</example>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FaviconOption { get; private set; }
        /// <summary>
        /// The favicon is shown on top of the browser tab. You can specify any size, however the maximum size is 16x16 (with 72ppi). Please provide the favicon as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/x-icon;base64,\&quot; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; 
        /// </summary>
        /// <value>The favicon is shown on top of the browser tab. You can specify any size, however the maximum size is 16x16 (with 72ppi). Please provide the favicon as a base64-encoded Data URI. Example: &#x60;data:image/png;base64,&lt;YOUR_BASE64_CONTENT&gt;&#x60; The data URI must begin with one of the following prefixes: &#x60;&#x60;&#x60; \&quot;data:image/x-icon;base64,\&quot; \&quot;data:image/png;base64,\&quot; \&quot;data:image/jpg;base64,\&quot; \&quot;data:image/jpeg;base64,\&quot; \&quot;data:image/svg+xml;base64,\&quot; \&quot;data:image/gif;base64,\&quot; &#x60;&#x60;&#x60; </value>
        /// <example>data:image/png;base64,YOUR_BASE64_CONTENT</example>
        [JsonPropertyName("favicon")]
        public string? Favicon { get { return this.FaviconOption; } set { this.FaviconOption = new Option<string?>(value); } }

        /// <summary>
        /// Custom icons for the PSD2 Wizard. 
        /// </summary>
        /// <value>Custom icons for the PSD2 Wizard. </value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Icon?> IconOption { get; private set; }
        /// <summary>
        /// Custom icons for the PSD2 Wizard. 
        /// </summary>
        /// <value>Custom icons for the PSD2 Wizard. </value>
        [JsonPropertyName("icon")]
        public Icon? Icon { get { return this.IconOption; } set { this.IconOption = new Option<Icon?>(value); } }

        /// <summary>
        /// You can show a specific intro text at the top of the Bank Selection page of the PSD2 Wizard. The maximum allowed length is 1000. Leave out or provide an empty string to hide any intro text. &lt;br /&gt; Please be aware that writing a &#x60;\\r\\n&#x60; in the text will lead to a line-break on the webform.&lt;br /&gt; Example:  The intro text, ex.:  &lt;br /&gt; &#x60;Please enter your bank account data&#x60; &lt;br /&gt; &#x60;before you start sharing your bookkeeping progress.&#x60;  will lead to &lt;br /&gt; &#x60;Please enter your bank account data&lt;br&gt;before you start sharing your bookkeeping progress&#x60; 
        /// </summary>
        /// <value>You can show a specific intro text at the top of the Bank Selection page of the PSD2 Wizard. The maximum allowed length is 1000. Leave out or provide an empty string to hide any intro text. &lt;br /&gt; Please be aware that writing a &#x60;\\r\\n&#x60; in the text will lead to a line-break on the webform.&lt;br /&gt; Example:  The intro text, ex.:  &lt;br /&gt; &#x60;Please enter your bank account data&#x60; &lt;br /&gt; &#x60;before you start sharing your bookkeeping progress.&#x60;  will lead to &lt;br /&gt; &#x60;Please enter your bank account data&lt;br&gt;before you start sharing your bookkeeping progress&#x60; </value>
        /// <example>Please enter your bank account data&lt;br&gt;before you start sharing your bookkeeping progress.</example>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IntroTextOption { get; private set; }
        /// <summary>
        /// You can show a specific intro text at the top of the Bank Selection page of the PSD2 Wizard. The maximum allowed length is 1000. Leave out or provide an empty string to hide any intro text. &lt;br /&gt; Please be aware that writing a &#x60;\\r\\n&#x60; in the text will lead to a line-break on the webform.&lt;br /&gt; Example:  The intro text, ex.:  &lt;br /&gt; &#x60;Please enter your bank account data&#x60; &lt;br /&gt; &#x60;before you start sharing your bookkeeping progress.&#x60;  will lead to &lt;br /&gt; &#x60;Please enter your bank account data&lt;br&gt;before you start sharing your bookkeeping progress&#x60; 
        /// </summary>
        /// <value>You can show a specific intro text at the top of the Bank Selection page of the PSD2 Wizard. The maximum allowed length is 1000. Leave out or provide an empty string to hide any intro text. &lt;br /&gt; Please be aware that writing a &#x60;\\r\\n&#x60; in the text will lead to a line-break on the webform.&lt;br /&gt; Example:  The intro text, ex.:  &lt;br /&gt; &#x60;Please enter your bank account data&#x60; &lt;br /&gt; &#x60;before you start sharing your bookkeeping progress.&#x60;  will lead to &lt;br /&gt; &#x60;Please enter your bank account data&lt;br&gt;before you start sharing your bookkeeping progress&#x60; </value>
        /// <example>Please enter your bank account data&lt;br&gt;before you start sharing your bookkeeping progress.</example>
        [JsonPropertyName("introText")]
        public string? IntroText { get { return this.IntroTextOption; } set { this.IntroTextOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Prints raw values; a logo or favicon may hold millions of characters, all of which
            // end up in this string.
            StringBuilder sb = new StringBuilder();
            sb.Append("class Brand {\n");
            sb.Append("  Logo: ").Append(Logo).Append("\n");
            sb.Append("  Favicon: ").Append(Favicon).Append("\n");
            sb.Append("  Icon: ").Append(Icon).Append("\n");
            sb.Append("  IntroText: ").Append(IntroText).Append("\n");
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
            // Logo (string) maxLength
            if (this.Logo != null && this.Logo.Length > 5000000)
            {
                // A length of exactly 5000000 passes; only longer strings fail, despite the
                // message wording.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Logo, length must be less than 5000000.", new[] { "Logo" });
            }

            // Logo (string) minLength
            if (this.Logo != null && this.Logo.Length < 0)
            {
                // A string length is never below zero, so this check never yields a result, and an
                // empty logo passes it.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Logo, length must be greater than 0.", new[] { "Logo" });
            }

            // The pattern is checked only for a non-null value; an unset or null logo passes
            // validation.
            if (this.LogoOption.Value != null)
            {
                // The pattern has no anchors, so it only needs to match somewhere in the value;
                // text before or after a valid data URI part still passes, and the base64 part may
                // be empty.
                Regex regexLogo = new Regex("data:image/(png|jpg|jpeg|gif|svg\\+xml);base64,(?:[A-Za-z0-9+/]{4})*(?:[A-Za-z0-9+/]{2}==|[A-Za-z0-9+/]{3}=)?", RegexOptions.CultureInvariant);
                if (this.LogoOption.Value != null && !regexLogo.Match(this.LogoOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Logo, must match a pattern of " + regexLogo, new [] { "Logo" });
                }
            }

            // Favicon (string) maxLength
            if (this.Favicon != null && this.Favicon.Length > 500000)
            {
                // A length of exactly 500000 passes; only longer strings fail.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Favicon, length must be less than 500000.", new[] { "Favicon" });
            }

            // Favicon (string) minLength
            if (this.Favicon != null && this.Favicon.Length < 0)
            {
                // Like the logo check, this never yields a result, so an empty favicon passes it.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Favicon, length must be greater than 0.", new[] { "Favicon" });
            }

            if (this.FaviconOption.Value != null)
            {
                // Same unanchored pattern as the logo, with x-icon added to the allowed image
                // types.
                Regex regexFavicon = new Regex("data:image/(x-icon|png|jpg|jpeg|gif|svg\\+xml);base64,(?:[A-Za-z0-9+/]{4})*(?:[A-Za-z0-9+/]{2}==|[A-Za-z0-9+/]{3}=)?", RegexOptions.CultureInvariant);
                if (this.FaviconOption.Value != null && !regexFavicon.Match(this.FaviconOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Favicon, must match a pattern of " + regexFavicon, new [] { "Favicon" });
                }
            }

            // IntroText (string) maxLength
            if (this.IntroText != null && this.IntroText.Length > 1000)
            {
                // A length of exactly 1000 passes; empty text is allowed, since the check below
                // never fires.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for IntroText, length must be less than 1000.", new[] { "IntroText" });
            }

            // IntroText (string) minLength
            if (this.IntroText != null && this.IntroText.Length < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for IntroText, length must be greater than 0.", new[] { "IntroText" });
            }
        }
    }
    
    /// <summary>
    /// A Json converter for type <see cref="Brand" />
    /// </summary>
    public class BrandJsonConverter : JsonConverter<Brand>
    {
        /// <summary>
        /// The Read method is called when the serializer is about to deserialize a JSON value into a property or collection item of type Brand.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns>A <see cref="Brand" /></returns>
        /// <exception cref="JsonException"></exception>
        public override Brand Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Reads the same way as the other converters here, with the same depth and
            // opening-token rules.
            int currentDepth = utf8JsonReader.CurrentDepth;
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;
            
            Option<string?> logo = default;
            Option<string?> favicon = default;
            Option<Icon?> icon = default;
            Option<string?> introText = default;
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "logo":
                            // Strings store a JSON null as a set null, while icon below treats
                            // null as missing.
                            logo = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "favicon":
                            favicon = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "icon":
                            // A null icon leaves the field unset, so it is left out on write
                            // instead of coming back as null.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                icon = new Option<Icon?>(JsonSerializer.Deserialize<Icon>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "introText":
                            introText = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Nothing is checked while reading; length and pattern rules apply only when Validate
            // runs.
            return new Brand(logo, favicon, icon, introText);
        }

        /// <summary>
        /// The Write method is called when the serializer is about to serialize the class to JSON.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="brand"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Brand brand, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, brand, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of Brand
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="brand"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Brand brand, JsonSerializerOptions jsonSerializerOptions)
        {
            
            // Each field is written only when set; a set null becomes an explicit JSON null,
            // matching how the reader stored it.
            if (brand.LogoOption.IsSet)
                if (brand.LogoOption.Value != null)
                    writer.WriteString("logo", brand.Logo);
                else
                    writer.WriteNull("logo");

            if (brand.FaviconOption.IsSet)
                if (brand.FaviconOption.Value != null)
                    writer.WriteString("favicon", brand.Favicon);
                else
                    writer.WriteNull("favicon");

            if (brand.IconOption.IsSet)
            {
                if (brand.IconOption.Value != null)
                {
                    writer.WritePropertyName("icon");
                    JsonSerializer.Serialize(writer, brand.Icon, jsonSerializerOptions);
                }
                else
                {
                    writer.WriteNull("icon");
                }
            }
            if (brand.IntroTextOption.IsSet)
                if (brand.IntroTextOption.Value != null)
                    writer.WriteString("introText", brand.IntroText);
                else
                    writer.WriteNull("introText");
        }
    }
}
