namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// Result of an IBAN name match process. &lt;br/&gt; For &lt;i&gt;Germany&lt;/i&gt;: &lt;ul&gt;&lt;li&gt;&lt;code&gt;MTCH&lt;/code&gt;: The name matches&lt;/li&gt;&lt;li&gt;&lt;code&gt;CMTC&lt;/code&gt;: The name close matches&lt;/li&gt;&lt;li&gt;&lt;code&gt;NMTC&lt;/code&gt;: Name do not match&lt;/li&gt;&lt;li&gt;&lt;code&gt;NOAP&lt;/code&gt;: Name matching not applicable&lt;/li&gt;&lt;/ul&gt;
    /// </summary>
    public enum IbanNameCheckResultNameMatchEnum
    {
        /// <summary>
        /// Codes used for Germany; NOAP means matching could not be applied, not that the names
        /// differ.
        /// </summary>
        MTCH = 1,
        CMTC = 2,
        NMTC = 3,
        NOAP = 4
    }

}
