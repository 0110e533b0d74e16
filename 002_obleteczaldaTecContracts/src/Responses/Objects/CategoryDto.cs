/*
 * A category whose ParentId and ParentName name a parent and whose Children holds child ids as
 * long values; all three may be null.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A transaction category.
/// </summary>
public class CategoryDto
{
    public long Id { get; set; }
    public string Name { get; set; } = null!;
    public bool IsCustom { get; set; }
    public long? ParentId { get; set; }
    public string? ParentName { get; set; }
    public List<long>? Children { get; set; }
}
