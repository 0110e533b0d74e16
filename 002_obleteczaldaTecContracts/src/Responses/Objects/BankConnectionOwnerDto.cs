/*
 * Personal and address data of one connection owner; every field is nullable, so any of them may
 * be missing.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// An owner of a bank connection.
/// </summary>
public class BankConnectionOwnerDto
{
    public string? City { get; set; }
    public string? Country { get; set; }
    /// <summary>
    /// DateOnly keeps the birth date free of any time part.
    /// </summary>
    public DateOnly? DateOfBirth { get; set; }
    public string? Email { get; set; }
    public string? FirstName { get; set; }
    public string? HouseNumber { get; set; }
    public string? LastName { get; set; }
    public string? PostCode { get; set; }
    public string? Salutation { get; set; }
    public string? Street { get; set; }
    public string? Title { get; set; }
}
