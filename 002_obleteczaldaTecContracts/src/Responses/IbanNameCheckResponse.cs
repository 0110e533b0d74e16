using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Text;

namespace obletec.zaldaTec.Contracts.Responses;

/// <summary>
/// Data starts null; the check results arrive through IIbanNameCheckResponseData.
/// </summary>
public class IbanNameCheckResponse : ApiResponse<IIbanNameCheckResponseData>, IIbanNameCheckResponse
{
    public IbanNameCheckResponse(string xrequestId) : base(xrequestId)
    {
    }
}

/// <summary>
/// Result of an IBAN name check request
/// </summary>
public class IbanNameCheckResponseData : IIbanNameCheckResponseData
{
    /// <summary>
    /// The check results
    /// </summary>
    /// <value>The check results</value>
    public List<IbanNameCheckItemDto>? CheckResults { get; set; }

    /// <summary>
    /// The \&quot;customerReference\&quot; given in the check request.
    /// </summary>
    /// <value>The \&quot;customerReference\&quot; given in the check request.</value>
    public string? CustomerReference { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        // The header text differs from the class name, so log searches have to use
        // IbanNameCheckCreateResult.
        sb.Append("class IbanNameCheckCreateResult {\n");
        // Appending the list prints its type name rather than its items, because List<T> keeps
        // object.ToString; a null list prints nothing.
        sb.Append("  CheckResults: ").Append(CheckResults).Append("\n");
        sb.Append("  CustomerReference: ").Append(CustomerReference).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }
}
