using System;
using System.Runtime.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Defines Type
    /// </summary>
    public enum WebFormType
    {
        /// <summary>
        /// Enum BANKCONNECTIONIMPORT for BANK_CONNECTION_IMPORT
        /// </summary>
        [EnumMember(Value = "BANK_CONNECTION_IMPORT")]
        BANKCONNECTIONIMPORT = 1,

        /// <summary>
        /// Enum BANKCONNECTIONUPDATE for BANK_CONNECTION_UPDATE
        /// </summary>
        [EnumMember(Value = "BANK_CONNECTION_UPDATE")]
        BANKCONNECTIONUPDATE = 2,

        /// <summary>
        /// Enum PAYMENTWITHACCOUNTID for PAYMENT_WITH_ACCOUNT_ID
        /// </summary>
        [EnumMember(Value = "PAYMENT_WITH_ACCOUNT_ID")]
        PAYMENTWITHACCOUNTID = 3,

        /// <summary>
        /// Enum STANDALONEPAYMENT for STANDALONE_PAYMENT
        /// </summary>
        [EnumMember(Value = "STANDALONE_PAYMENT")]
        STANDALONEPAYMENT = 4,

        /// <summary>
        /// Enum STANDINGORDER for STANDING_ORDER
        /// </summary>
        [EnumMember(Value = "STANDING_ORDER")]
        STANDINGORDER = 5,

        /// <summary>
        /// Enum DIRECTDEBITWITHACCOUNTID for DIRECT_DEBIT_WITH_ACCOUNT_ID
        /// </summary>
        [EnumMember(Value = "DIRECT_DEBIT_WITH_ACCOUNT_ID")]
        DIRECTDEBITWITHACCOUNTID = 6
    }
}
