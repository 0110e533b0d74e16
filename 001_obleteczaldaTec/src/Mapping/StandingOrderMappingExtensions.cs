/*
 * Turns zaldaTec pageable standing-order results into contract responses, with one method for
 * regular standing orders and one for bank-side standing orders. Each method builds the response
 * around the caller's request id and sets Success to true. It projects every order into a DTO,
 * converting enums by direct numeric casts, and hands paging to ToPagingDto. A null or empty order
 * list yields an empty list, never null.
 */
using System.Linq;
using obletec.zaldaTec.Contracts.Responses.Objects;
using IoZaldaTecAccessModel = io.zaldatec.access.Model;

namespace obletec.zaldaTec.Mapping;

/// <summary>
/// Provides extension methods for mapping zaldaTec responses and models to response objects using the Contract library.
/// </summary>
public static class StandingOrderMappingExtensions
{
	/// <summary>
	/// Maps a zaldaTec PageableStandingOrderResources to a GetStandingOrdersResponse.
	/// </summary>
	public static Contracts.Responses.GetStandingOrdersResponse ToGetStandingOrdersResponse(
		this IoZaldaTecAccessModel.PageableStandingOrderResources orderResources, string? xRequestId = null)
	{
		// Success is set to true with no condition, because this mapper has no failure path of its
		// own. Status, Currency and Frequency are cast by number, so the contract enums must keep
		// the same underlying values as the zaldaTec ones; a value with no matching contract
		// member passes through as an unnamed number. The ?. before Count makes the test false for
		// a null list, so null and zero items both take the empty branch. Paging is passed to
		// ToPagingDto without a null check.
		return new Contracts.Responses.GetStandingOrdersResponse(xRequestId)
		{
			Success = true,
			Data = new Contracts.Responses.GetStandingOrdersResponseData()
			{
				StandingOrders = orderResources.StandingOrders?.Count > 0
					? orderResources.StandingOrders.Select(o => new StandingOrderDto()
					{
						BankId = o.BankId,
						BankMessage = o.BankMessage,
						EndDate = o.EndDate,
						Iban = o.Iban,
						RequestCompletionDate = o.RequestCompletionDate,
						RequestDate = o.RequestDate,
						Status = (Contracts.Enums.V2OrderInitiationStatus)o.Status,
						AccountId = o.AccountId,
						Amount = o.Amount,
						Currency = (Contracts.Enums.Currency)o.Currency,
						DayOfExecution = o.DayOfExecution,
						Frequency = (Contracts.Enums.FrequencyEnum)o.Frequency,
						Id = o.Id,
						StartDate = o.StartDate
					}).ToList()
					: [],
				Paging = orderResources.Paging.ToPagingDto()
			}
		};
	}

	/// <summary>
	/// Maps a zaldaTec <see cref="IoZaldaTecAccessModel.PageableBankSideStandingOrderResources" /> to a
	/// <see cref="Contracts.Responses.GetBankSideStandingOrdersResponse" />.
	/// </summary>
	public static Contracts.Responses.GetBankSideStandingOrdersResponse ToGetBankSideStandingOrdersResponse(
		this IoZaldaTecAccessModel.PageableBankSideStandingOrderResources orderResources, string? xRequestId = null)
	{
		// Has the same shape as ToGetStandingOrdersResponse, but copies only eight fields and
		// casts Frequency to BgStandingOrderFrequency instead of FrequencyEnum, so the two
		// frequency enums cannot be swapped. For example, a page holding 3 orders gives 3 DTOs in
		// the same order, while a page with 0 orders or a null list gives an empty StandingOrders
		// list. Success is again always true.
		return new Contracts.Responses.GetBankSideStandingOrdersResponse(xRequestId)
		{
			Success = true,
			Data = new Contracts.Responses.GetBankSideStandingOrdersResponseData
			{
				StandingOrders = orderResources.StandingOrders?.Count > 0
					? orderResources.StandingOrders.Select(o => new BankSideStandingOrderDto()
					{
						Currency = (Contracts.Enums.Currency)o.Currency,
						Frequency = (Contracts.Enums.BgStandingOrderFrequency)o.Frequency,
						Id = o.Id,
						AccountId = o.AccountId,
						ImportDate = o.ImportDate,
						Amount = o.Amount,
						StartDate = o.StartDate,
						DayOfExecution = o.DayOfExecution
					}).ToList()
					: [],
				Paging = orderResources.Paging.ToPagingDto()
			}
		};
	}
}
