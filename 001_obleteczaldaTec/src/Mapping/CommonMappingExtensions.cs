/*
 * Converts paging and currency values between the client library and the contract types. Each
 * currency direction maps null to null and otherwise casts the enum, while the paging conversion
 * copies the four counters into a new PagingDto.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses.Objects;
using io.zaldatec.common;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace obletec.zaldaTec.Mapping;

public static class CommonMappingExtensions
{
    public static PagingDto ToPagingDto(this Paging paging)
    {
        return new PagingDto()
        {
            Page = paging.Page,
            PageCount = paging.PageCount,
            PerPage = paging.PerPage,
            TotalCount = paging.TotalCount
        };
    }

    public static io.zaldatec.common.Model.Currency? MapToZaldaTecCurrency(obletec.zaldaTec.Contracts.Enums.Currency? value)
    {
        if (value == null) return null;
        // The cast keeps the underlying number, so both currency enums must number their members
        // alike.
        return (io.zaldatec.common.Model.Currency)value.Value;
    }

    public static obletec.zaldaTec.Contracts.Enums.Currency? MapToContractCurrency(this io.zaldatec.common.Model.Currency? value)
    {
        if (value == null) return null;
        return (obletec.zaldaTec.Contracts.Enums.Currency)value.Value;
    }
}
