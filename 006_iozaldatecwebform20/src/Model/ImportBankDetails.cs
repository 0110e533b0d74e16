using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// ImportBankDetails
    /// </summary>
    public partial class ImportBankDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportBankDetails" /> class.
        /// </summary>
        /// <param name="id">**Deprecated** (since API v2.6). ID of a specific bank, like \&quot;1201\&quot; for Postbank or \&quot;278\&quot; for SuisseCard. **NOTE:** This field is deprecated and has been replaced by the &#x60;search&#x60; field. You should no longer use it with newer API versions.</param>
        /// <param name="search">Search criteria for a specific bank. A Bank search performs a wildcard search on three fields with OR operator: Bank name, BLZ, BIC. &lt;br&gt;&lt;br&gt;Example searching for &lt;i&gt;postbank&lt;/i&gt; would show all Postbanks in various countries. &lt;br&gt;Example searching for &lt;i&gt;10090000&lt;/i&gt; would show all Berliner Volksbank banks. Think of &lt;i&gt;10090000&lt;/i&gt; as &lt;i&gt;*10090000*&lt;/i&gt;. &lt;br&gt;Example searching for Deut would show all banks with BIC search matches, e.g. &lt;i&gt;DEUTDEDBPOT&lt;/i&gt;, &lt;i&gt;PBNKDEFFXXX&lt;/i&gt;, ... &lt;br&gt;Example searching for &lt;i&gt;GENODEF&lt;/i&gt; would show all Volksbank banks. Here the BIC &lt;i&gt;GENODEF&lt;/i&gt; is used, which is specific for German volksbanks. This cannot be done with BLZ search, as the BLZ is different for all volksbanks, and can only be used to search for a specific &lt;i&gt;VB*szugs name&lt;/i&gt;. &lt;br&gt;&lt;br&gt;Example using only the search field: &lt;br&gt;&lt;i&gt;{\&quot;search\&quot;: \&quot;postbank\&quot;}&lt;/i&gt; &lt;br&gt;&lt;br&gt;An empty search object &lt;/i&gt;{}&lt;i&gt; will show all banks. Also, if the field &lt;/i&gt;bankSearch&lt;i&gt; is missing completely from Step 1, all banks will be shown in the import dropdown. &lt;br&gt;&lt;br&gt;&lt;b&gt;TIP:&lt;/b&gt; Often times the easiest way to find your searched bank is to search fdown the right synonym/bank name. For example &lt;i&gt;Commerzbank&lt;/i&gt; returns 28 hits, not including &lt;i&gt;C24 Bank&lt;/i&gt; and a lot of other banks that use Commerzbank as their operating bank (you could try that with &lt;i&gt;{\&quot;search\&quot;: \&quot;1001bauspar\&quot;}&lt;/i&gt; for example). Otherwise if nothing else helps, searching along the local &lt;i&gt;BLZ&lt;/i&gt; is your best bet. &lt;br&gt;&lt;br&gt;&lt;b&gt;REMINDER:&lt;/b&gt; Not all banks support all products (like account or transaction import, or payment). Please try the &lt;i&gt;Full Service&lt;/i&gt; sample Web Form for showing all supported banks.</param>
        [JsonConstructor]
        public ImportBankDetails(io.zaldatec.common.Client.Option<long?> id = default, io.zaldatec.common.Client.Option<string> search = default)
        {
            // Either field may be left unset; Validate accepts any combination, including neither.
            IdOption = id;
            SearchOption = search;
        }

        /// <summary>
        /// Used to track the state of IdOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<long?> IdOption { get; private set; }

        /// <summary>
        /// **Deprecated** (since API v2.6). ID of a specific bank, like \&quot;1201\&quot; for Postbank or \&quot;278\&quot; for SuisseCard.  **NOTE:** This field is deprecated and has been replaced by the &#x60;search&#x60; field. You should no longer use it with newer API versions.
        /// </summary>
        /// <value>**Deprecated** (since API v2.6). ID of a specific bank, like \&quot;1201\&quot; for Postbank or \&quot;278\&quot; for SuisseCard.  **NOTE:** This field is deprecated and has been replaced by the &#x60;search&#x60; field. You should no longer use it with newer API versions.</value>
        [JsonPropertyName("id")]
        public long? Id { get { return this.IdOption; } set { this.IdOption = new(value); } }

        /// <summary>
        /// Used to track the state of SearchOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string> SearchOption { get; private set; }

        /// <summary>
        /// Search criteria for a specific bank.  A Bank search performs a wildcard search on three fields with OR operator: Bank name, BLZ, BIC.  &lt;br&gt;&lt;br&gt;Example searching for &lt;i&gt;postbank&lt;/i&gt; would show all Postbanks in various countries.  &lt;br&gt;Example searching for &lt;i&gt;10090000&lt;/i&gt; would show all Berliner Volksbank banks. Think of &lt;i&gt;10090000&lt;/i&gt; as &lt;i&gt;*10090000*&lt;/i&gt;.  &lt;br&gt;Example searching for Deut would show all banks with BIC search matches, e.g. &lt;i&gt;DEUTDEDBPOT&lt;/i&gt;, &lt;i&gt;PBNKDEFFXXX&lt;/i&gt;, ...  &lt;br&gt;Example searching for &lt;i&gt;GENODEF&lt;/i&gt; would show all Volksbank banks.  Here the BIC &lt;i&gt;GENODEF&lt;/i&gt; is used, which is specific for German volksbanks. This cannot be done with BLZ search, as the BLZ is different for all volksbanks, and can only be used to search for a specific &lt;i&gt;VB*szugs name&lt;/i&gt;.  &lt;br&gt;&lt;br&gt;Example using only the search field: &lt;br&gt;&lt;i&gt;{\&quot;search\&quot;: \&quot;postbank\&quot;}&lt;/i&gt; &lt;br&gt;&lt;br&gt;An empty search object &lt;/i&gt;{}&lt;i&gt; will show all banks. Also, if the field &lt;/i&gt;bankSearch&lt;i&gt; is missing completely from Step 1, all banks will be shown in the import dropdown. &lt;br&gt;&lt;br&gt;&lt;b&gt;TIP:&lt;/b&gt; Often times the easiest way to find your searched bank is to search fdown the right synonym/bank name. For example &lt;i&gt;Commerzbank&lt;/i&gt; returns 28 hits, not including &lt;i&gt;C24 Bank&lt;/i&gt; and a lot of other banks that use Commerzbank as their operating bank (you could try that with &lt;i&gt;{\&quot;search\&quot;: \&quot;1001bauspar\&quot;}&lt;/i&gt; for example). Otherwise if nothing else helps, searching along the local &lt;i&gt;BLZ&lt;/i&gt; is your best bet. &lt;br&gt;&lt;br&gt;&lt;b&gt;REMINDER:&lt;/b&gt; Not all banks support all products (like account or transaction import, or payment). Please try the &lt;i&gt;Full Service&lt;/i&gt; sample Web Form for showing all supported banks.
        /// </summary>
        /// <value>Search criteria for a specific bank.  A Bank search performs a wildcard search on three fields with OR operator: Bank name, BLZ, BIC.  &lt;br&gt;&lt;br&gt;Example searching for &lt;i&gt;postbank&lt;/i&gt; would show all Postbanks in various countries.  &lt;br&gt;Example searching for &lt;i&gt;10090000&lt;/i&gt; would show all Berliner Volksbank banks. Think of &lt;i&gt;10090000&lt;/i&gt; as &lt;i&gt;*10090000*&lt;/i&gt;.  &lt;br&gt;Example searching for Deut would show all banks with BIC search matches, e.g. &lt;i&gt;DEUTDEDBPOT&lt;/i&gt;, &lt;i&gt;PBNKDEFFXXX&lt;/i&gt;, ...  &lt;br&gt;Example searching for &lt;i&gt;GENODEF&lt;/i&gt; would show all Volksbank banks.  Here the BIC &lt;i&gt;GENODEF&lt;/i&gt; is used, which is specific for German volksbanks. This cannot be done with BLZ search, as the BLZ is different for all volksbanks, and can only be used to search for a specific &lt;i&gt;VB*szugs name&lt;/i&gt;.  &lt;br&gt;&lt;br&gt;Example using only the search field: &lt;br&gt;&lt;i&gt;{\&quot;search\&quot;: \&quot;postbank\&quot;}&lt;/i&gt; &lt;br&gt;&lt;br&gt;An empty search object &lt;/i&gt;{}&lt;i&gt; will show all banks. Also, if the field &lt;/i&gt;bankSearch&lt;i&gt; is missing completely from Step 1, all banks will be shown in the import dropdown. &lt;br&gt;&lt;br&gt;&lt;b&gt;TIP:&lt;/b&gt; Often times the easiest way to find your searched bank is to search fdown the right synonym/bank name. For example &lt;i&gt;Commerzbank&lt;/i&gt; returns 28 hits, not including &lt;i&gt;C24 Bank&lt;/i&gt; and a lot of other banks that use Commerzbank as their operating bank (you could try that with &lt;i&gt;{\&quot;search\&quot;: \&quot;1001bauspar\&quot;}&lt;/i&gt; for example). Otherwise if nothing else helps, searching along the local &lt;i&gt;BLZ&lt;/i&gt; is your best bet. &lt;br&gt;&lt;br&gt;&lt;b&gt;REMINDER:&lt;/b&gt; Not all banks support all products (like account or transaction import, or payment). Please try the &lt;i&gt;Full Service&lt;/i&gt; sample Web Form for showing all supported banks.</value>
        [JsonPropertyName("search")]
        public string Search { get { return this.SearchOption; } set { this.SearchOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ImportBankDetails {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Search: ").Append(Search).Append("\n");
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
            // No rules apply to either field, so validation always succeeds.
            yield break;
        }
    }
}
