namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// The current &lt;code&gt;state&lt;/code&gt;. A process is &lt;code&gt;COMPLETED&lt;/code&gt; if all steps were performed without errors. A process is &lt;code&gt;FAILED&lt;/code&gt; if an error occurred.
    /// </summary>
    public enum StateEnum
    {
        /// <summary>
        /// COMPLETED, FAILED and their DELETED forms are the end states; the others mean the run is
        /// still in progress.
        /// </summary>
        CREATED = 1,
        IMPORTINPROGRESS = 2,
        PAYMENTINPROGRESS = 3,
        COMPLETED = 4,
        COMPLETEDANDDELETED = 5,
        FAILED = 6,
        FAILEDANDDELETED = 7
    }

}
