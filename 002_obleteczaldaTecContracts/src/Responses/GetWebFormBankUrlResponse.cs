using obletec.zaldaTec.Contracts.Enums;
using System.Text;
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Contracts.Responses;

/// <summary>
/// Status and Type in the data class are written as enum names through JsonStringEnumConverter, not
/// as numbers.
/// </summary>
public class GetWebFormBankUrlResponse : ApiResponse<IGetWebFormBankUrlResponseData>, IGetWebFormBankUrlResponse
{
    public GetWebFormBankUrlResponse(string xrequestId) : base(xrequestId)
    {
    }
}

/// <summary>
/// Web form for account/transaction updates
/// A web form is only valid for a certain period of time. The expiration date can be identified using field expiresAt.
/// </summary>
public class GetWebFormBankUrlResponseData : IGetWebFormBankUrlResponseData
{
    /// <summary>
    /// ID of the web form. It can later be used to retrieve the web form with a subsequent request.
    /// </summary>
    /// <value>ID of the web form. It can later be used to retrieve the web form with a subsequent request.</value>
    public string? Id { get; set; }

    /// <summary>
    /// Unique URL to the web form
    /// </summary>
    /// <value>Unique URL to the web form</value>
    public string? Url { get; set; }

    /// <summary>
    /// Format: date-time  Creation date and time of the web form
    /// </summary>
    /// <value>Format: date-time  Creation date and time of the web form</value>
    public DateTime CreatedAt { get; set; }

    /// <summary>
    /// Format: date-time  Expiration date and time of the web form
    /// </summary>
    /// <value>Format: date-time  Expiration date and time of the web form</value>
    public DateTime ExpiresAt { get; set; }
    /// <summary>
    /// Gets or Sets Status
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public WebFormStatus Status { get; set; }

    /// <summary>
    /// Gets or Sets Type
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public WebFormType Type { get; set; }

    /// <summary>
    /// Gets or Sets Payload
    /// </summary>
    public Payload Payload { get; set; } = null!;
}

    /// <summary>
    /// More details about the error in case Status is ERROR.
    /// </summary>
public class Payload
{
    /// <summary>
    /// Identifier of the bank connection that the account update web form is related to
    /// </summary>
    public long? BankConnectionId { get; set; }

    /// <summary>
    /// Identifier of the payment that the payment web form is related to
    /// </summary>
    public long? PaymentId { get; set; }

    /// <summary>
    /// Identifier of the standing order that the standing order web form is related to
    /// </summary>
    public long? StandingOrderId { get; set; }

    /// <summary>
    /// Gets or Sets ErrorCode
    /// </summary>
    public ErrorCodeEnum? ErrorCode { get; set; }

    /// <summary>
    /// More information about the error
    /// </summary>
    /// <value>More information about the error</value>
    public string? ErrorMessage { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // A null nullable field appends nothing, so its line ends right after the colon.
        StringBuilder sb = new StringBuilder();
        // The literal \n keeps the output the same on every platform, unlike Environment.NewLine.
        sb.Append("class Payload {\n");
        sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append("\n");
        sb.Append("  PaymentId: ").Append(PaymentId).Append("\n");
        sb.Append("  StandingOrderId: ").Append(StandingOrderId).Append("\n");
        // ErrorCode appends its enum name, or nothing when null.
        sb.Append("  ErrorCode: ").Append(ErrorCode).Append("\n");
        // ErrorMessage is appended as is; text containing newlines breaks the one-field-per-line
        // layout.
        sb.Append("  ErrorMessage: ").Append(ErrorMessage).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }
}
