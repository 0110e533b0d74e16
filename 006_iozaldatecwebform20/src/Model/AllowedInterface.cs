namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// This object specifies what kind of bank connections can be updated/created<br/>
    /// through the Web Form or by using the given Task.
    /// </summary>
    public enum AllowedInterface
    {
        /// <summary>
        /// Members start at 1, so an unset (zero) value matches no named interface.
        /// </summary>
        XS2A = 1,
        FINTSSERVER = 2,
        WEBSCRAPER = 3
    }
}
