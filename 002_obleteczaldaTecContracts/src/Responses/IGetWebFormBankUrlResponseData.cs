/*
 * A web form record holding a Url, its CreatedAt and ExpiresAt times, a state from WebFormStatus,
 * a kind from WebFormType and an optional Payload.
 */
using obletec.zaldaTec.Contracts.Enums;
using System;

namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IGetWebFormBankUrlResponseData
    {
        string Id { get; set; }
        string Url { get; set; }
        DateTime CreatedAt { get; set; }
        DateTime ExpiresAt { get; set; }
        WebFormStatus Status { get; set; }
        WebFormType Type { get; set; }
        Payload? Payload { get; set; }
    }
}
