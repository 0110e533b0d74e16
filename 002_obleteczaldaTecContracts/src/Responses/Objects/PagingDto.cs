namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Paging of a list result.
/// </summary>
public class PagingDto
{
    public int Page { get; set; }
    public int PageCount { get; set; }
    public int PerPage { get; set; }
    public long TotalCount { get; set; }
}
