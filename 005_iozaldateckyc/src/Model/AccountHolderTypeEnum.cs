namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// The type(s) of account holders that are selectable by the user during online banking login. For example, when the admin restricts a WebForm to selection of type &#x27;JOINT&#x27;, then during the login by the user only a joint account holder can be selected (if relevant).
    /// </summary>
    public enum AccountHolderTypeEnum
    {
        /// <summary>
        /// Values start at 1, so default(AccountHolderTypeEnum) is 0 and matches no member.
        /// </summary>
        PRIVATE = 1,
        JOINT = 2,
        COMPANY = 3,
        UNKNOWN = 4
    }

}
