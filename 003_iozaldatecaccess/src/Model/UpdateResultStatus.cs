namespace io.zaldatec.access.Model
{
    /// <summary>
    /// The result status of a bank connection update. No member is named in the code, so none is declared.
    /// </summary>
    public enum UpdateResultStatus
    {
    }
}
