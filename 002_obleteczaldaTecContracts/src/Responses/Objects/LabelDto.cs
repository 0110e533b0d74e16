namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A label attached to a transaction.
/// </summary>
public class LabelDto
{
    public LabelDto(long id, string name)
    {
        Id = id;
        Name = name;
    }

    public long Id { get; set; }
    public string Name { get; set; }
}
