using System;
using System.Runtime.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Defines Status
    /// </summary>
    public enum WebFormStatus
    {
        /// <summary>
        /// Enum NOTYETOPENED for NOT_YET_OPENED
        /// </summary>
        [EnumMember(Value = "NOT_YET_OPENED")]
        NOTYETOPENED = 1,

        /// <summary>
        /// Enum INPROGRESS for IN_PROGRESS
        /// </summary>
        [EnumMember(Value = "IN_PROGRESS")]
        INPROGRESS = 2,

        /// <summary>
        /// Enum COMPLETED for COMPLETED
        /// </summary>
        [EnumMember(Value = "COMPLETED")]
        COMPLETED = 3,

        /// <summary>
        /// Enum COMPLETEDWITHERROR for COMPLETED_WITH_ERROR
        /// </summary>
        [EnumMember(Value = "COMPLETED_WITH_ERROR")]
        COMPLETEDWITHERROR = 4,

        /// <summary>
        /// Enum EXPIRED for EXPIRED
        /// </summary>
        [EnumMember(Value = "EXPIRED")]
        EXPIRED = 5,

        /// <summary>
        /// Enum ABORTED for ABORTED
        /// </summary>
        [EnumMember(Value = "ABORTED")]
        ABORTED = 6,

        /// <summary>
        /// Enum CANCELLED for CANCELLED
        /// </summary>
        [EnumMember(Value = "CANCELLED")]
        CANCELLED = 7
    }
}
