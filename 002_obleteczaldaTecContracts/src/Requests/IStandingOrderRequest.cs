/*
 * Standing order request in which Frequency, Amount, Recipient, StartDate and Purpose are
 * non-nullable, while EndDate and DayOfExecution are optional.
 */
using obletec.zaldaTec.Contracts.Enums;
using System;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IStandingOrderRequest
    {
        FrequencyEnum Frequency { get; set; }
        
        Amount Amount { get; set; } 
        
        Recipient Recipient { get; set; } 
        
        /// <summary>
        /// DateOnly is a value type, so an unassigned StartDate reads 0001-01-01, whereas EndDate
        /// is DateOnly? and can be absent.
        /// </summary>
        DateOnly StartDate { get; set; } 
        
        string Purpose { get; set; }
        
        string? SepaPurposeCode { get; set; }
        
        string? EndToEndId { get; set; } 
        
        Sender? Sender { get; set; }
        
        DateOnly? EndDate { get; set; } 
        
        int? DayOfExecution { get; set; } 
        
        string? ProfileId { get; set; } 
        
        string? RedirectUrl { get; set; } 
        
        Callbacks? Callbacks { get; set; } 
        
        bool? AllowTestBank { get; set; }
        
        string ToString();
    }
}
