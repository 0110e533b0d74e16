using System.Collections.Generic;
using System.Linq;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using IoZaldaTecAccessModel = io.zaldatec.access.Model;

namespace obletec.zaldaTec.Mapping;

/// <summary>
/// Provides extension methods for mapping zaldaTec Payment models to the Contract PaymentDto and Response objects.
/// </summary>
public static class PaymentMappingExtensions
{
	/// <summary>
	/// Maps an io.zaldatec.access.Model.Payment to the ContractPaymentDto.
	/// </summary>
	public static PaymentDto ToPaymentDto(this IoZaldaTecAccessModel.Payment payment)
	{
		// Copies every field one to one, so a null from zaldaTec stays null in the DTO; no defaults
		// are filled in.
		return new PaymentDto
		{
			Id = payment.Id,
			Type = (Contracts.Enums.PaymentType)payment.Type,
			StatusV2 = (Contracts.Enums.V2OrderInitiationStatus)payment.StatusV2,
			Amount = payment.Amount,
			OrderCount = payment.OrderCount,
			InstantPayment = payment.InstantPayment,
			BankId = payment.BankId,
			AccountId = payment.AccountId,
			Iban = payment.Iban,
			BankMessage = payment.BankMessage,
			RequestDate = payment.RequestDate,
			ExecutionDate = payment.ExecutionDate,
			InstructedExecutionDate = payment.InstructedExecutionDate,
			MsgId = payment.MsgId
		};
	}

	/// <summary>
	/// Maps a list of zaldaTec Payment models to ContractPaymentDto list.
	/// </summary>
	public static List<PaymentDto> ToPaymentDtoList(this IEnumerable<IoZaldaTecAccessModel.Payment> payments)
	{
		// Runs the whole sequence at once, so a lazy source is read only once; null elements reach
		// ToPaymentDto as a null receiver.
		return [.. payments.Select(p => p.ToPaymentDto())];
	}

	/// <summary>
	/// Maps an io.zaldatec.access.Model.PageablePaymentResources to the GetPaymentsResponse.
	/// </summary>
	public static GetPaymentsResponse ToGetPaymentsResponse(this IoZaldaTecAccessModel.PageablePaymentResources paymentList,
		string? xRequestId = null)
	{
		// Payments is never null in the result: a null or empty zaldaTec list both become an empty
		// list. Paging goes through ToPagingDto unguarded, so a null Paging relies on that
		// method's own handling.
		return new GetPaymentsResponse(xRequestId)
		{
			Data = new GetPaymentsResponseData
			{
				Payments = paymentList.Payments?.Count > 0 ? paymentList.Payments.ToPaymentDtoList() : [],
				Paging = paymentList.Paging.ToPagingDto()
			}
		};
	}
}
