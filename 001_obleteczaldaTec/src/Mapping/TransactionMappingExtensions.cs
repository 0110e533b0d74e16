/*
 * Converts zaldaTec transaction models into contract DTOs and into the API responses built from
 * them. ToTransactionDto is the one place where a single transaction is copied field by field. The
 * list mapper calls it once per item. The get and edit responses for one transaction first call it
 * and then copy each DTO property into their own response data, so a new transaction field has to
 * be added in ToTransactionDto and in both response copies. Paged lists and edit-identifier
 * results wrap their mapped data together with the caller's request id. The zaldaTec model
 * namespace is imported both directly and under an alias, so Transaction and
 * IoZaldaTecAccessModel.Transaction name the same type.
 */
using System.Collections.Generic;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using io.zaldatec.access.Model;
using IoZaldaTecAccessModel = io.zaldatec.access.Model;

namespace obletec.zaldaTec.Mapping;

/// <summary>
/// Provides transformation logic between zaldaTec Transaction models and Contract Transaction DTOs.
/// </summary>
public static class TransactionMappingExtensions
{
	/// <summary>
	/// Transforms a zaldaTec <see cref="IoZaldaTecAccessModel.Transaction" /> model to a Contract <see cref=" TransactionDto" />.
	/// </summary>
	/// <param name="transaction">The zaldaTec transaction model to transform.</param>
	/// <returns>A normalized transaction record.</returns>
	public static TransactionDto ToTransactionDto(this Transaction transaction)
	{
		// Labels is never null in the DTO: a missing list becomes empty. The nested lists
		// Category.Children, Children, PaidTo and PaidWith instead stay null when missing and are
		// copied into new lists when present, so later changes to the zaldaTec model do not show
		// through. All three currency fields go through MapToContractCurrency so the contract
		// never exposes the zaldaTec currency type.
		return new TransactionDto
		{
			Id = transaction.Id,
			AccountId = transaction.AccountId,
			ValueDate = transaction.ValueDate,
			BankBookingDate = transaction.BankBookingDate,
			ZaldatecBookingDate = transaction.ZaldatecBookingDate,
			Amount = transaction.Amount,
			Labels = transaction.Labels != null
				? [.. transaction.Labels.ConvertAll(l => new LabelDto(l.Id, l.Name))]
				: [],
			IsPotentialDuplicate = transaction.IsPotentialDuplicate,
			IsAdjustingEntry = transaction.IsAdjustingEntry,
			IsNew = transaction.IsNew,
			ImportDate = transaction.ImportDate,
			ParentId = transaction.ParentId,
			Currency = transaction.Currency.MapToContractCurrency(),
			Purpose = transaction.Purpose,
			CounterpartName = transaction.CounterpartName,
			CounterpartAccountNumber = transaction.CounterpartAccountNumber,
			CounterpartIban = transaction.CounterpartIban,
			CounterpartBlz = transaction.CounterpartBlz,
			CounterpartBic = transaction.CounterpartBic,
			CounterpartBankName = transaction.CounterpartBankName,
			CounterpartMandateReference = transaction.CounterpartMandateReference,
			CounterpartCustomerReference = transaction.CounterpartCustomerReference,
			CounterpartCreditorId = transaction.CounterpartCreditorId,
			CounterpartDebitorId = transaction.CounterpartDebitorId,
			Type = transaction.Type,
			TypeCodeZka = transaction.TypeCodeZka,
			TypeCodeSwift = transaction.TypeCodeSwift,
			SepaPurposeCode = transaction.SepaPurposeCode,
			BankTransactionCode = transaction.BankTransactionCode,
			BankTransactionCodeDescription = transaction.BankTransactionCodeDescription,
			Primanota = transaction.Primanota,
			Category = transaction.Category == null
				? null
				: new CategoryDto
				{
					Id = transaction.Category.Id,
					Name = transaction.Category.Name,
					IsCustom = transaction.Category.IsCustom,
					ParentId = transaction.Category.ParentId,
					ParentName = transaction.Category.ParentName,
					Children = transaction.Category.Children != null
						? [.. transaction.Category.Children]
						: null
				},
			Children = transaction.Children != null ? [.. transaction.Children] : null,
			PaypalData = transaction.PaypalData == null
				? null
				: new PaypalTransactionDataDto
				{
					InvoiceNumber = transaction.PaypalData.InvoiceNumber,
					Fee = transaction.PaypalData.Fee,
					Net = transaction.PaypalData.Net,
					Subtype = transaction.PaypalData.Subtype,
					PaidTo = transaction.PaypalData.PaidTo != null ? [.. transaction.PaypalData.PaidTo] : null,
					PaidWith = transaction.PaypalData.PaidWith != null
						? [.. transaction.PaypalData.PaidWith]
						: null
				},
			CertisData = transaction.CertisData == null
				? null
				: new CertisTransactionDataDto
				{
					VariableSymbol = transaction.CertisData.VariableSymbol,
					ConstantSymbol = transaction.CertisData.ConstantSymbol,
					SpecificSymbol = transaction.CertisData.SpecificSymbol
				},
			EndToEndReference = transaction.EndToEndReference,
			CompensationAmount = transaction.CompensationAmount,
			OriginalAmount = transaction.OriginalAmount,
			OriginalCurrency = transaction.OriginalCurrency.MapToContractCurrency(),
			FeeAmount = transaction.FeeAmount,
			FeeCurrency = transaction.FeeCurrency.MapToContractCurrency(),
			DifferentDebitor = transaction.DifferentDebitor,
			DifferentCreditor = transaction.DifferentCreditor
		};
	}

	/// <summary>
	/// Transforms a collection of zaldaTec transactions.
	/// </summary>
	public static List<TransactionDto> ToTransactionDataModelList(this IEnumerable<Transaction> transactions)
	{
		// Builds a concrete list instead of returning a lazy Select, so every transaction is
		// mapped once, when this method is called. Later reads of the result do not run the
		// mapping again, and a later change to the source sequence does not show up in the result.
		var result = new List<TransactionDto>();

		// Walks the sequence once and keeps its order: 0 inputs give an empty list, and 5 inputs
		// give 5 DTOs in the same order. A null sequence throws when the loop starts. A null
		// element reaches ToTransactionDto and throws on the first property read there, so one bad
		// item stops the whole page from mapping.
		foreach (Transaction transaction in transactions)
			result.Add(transaction.ToTransactionDto());

		// The returned list is new on every call, and this class keeps no reference to it after
		// returning.
		return result;
	}

	/// <summary>
	/// Transforms a paginated collection of zaldaTec transactions into a Contract <see cref="GetTransactionsResponse" />.
	/// </summary>
	public static GetTransactionsResponse ToGetTransactionsResponse(this PageableTransactionList transactionList,
		string? xRequestId = null)
	{
		// Transactions is passed on without a null check, so a null list from zaldaTec fails in
		// ToTransactionDataModelList rather than becoming empty. Balance, Income and Spending are
		// copied as given.
		return new GetTransactionsResponse(xRequestId)
		{
			Data = new GetTransactionsResponseData
			{
				Balance = transactionList.Balance,
				Income = transactionList.Income,
				Spending = transactionList.Spending,
				Paging = transactionList.Paging.ToPagingDto(),
				Transactions = transactionList.Transactions.ToTransactionDataModelList()
			}
		};
	}

	/// <summary>
	/// Transforms a zaldaTec <see cref="IdentifierList" /> model list to an Api <see cref="EditTransactionsResponse" />.
	/// </summary>
	public static EditTransactionsResponse ToEditTransactionsResponse(this IdentifierList identifierList,
		string? xRequestId = null)
	{
		// Only the Identifiers member of the IdentifierList is read. The response carries those
		// identifiers and the request id and nothing else, so any other data zaldaTec returns with
		// the edit result does not reach the client.
		return new EditTransactionsResponse(xRequestId)
		{
			Data = new EditTransactionsResponseData
			{
				Identifiers = identifierList.Identifiers
			}
		};
	}

	/// <summary>
	/// Transforms a zaldaTec <see cref="Transaction" /> model to an Api <see cref="EditTransactionResponse" />.
	/// </summary>
	public static EditTransactionResponse ToEditTransactionResponse(this Transaction transaction,
		string? xRequestId = null)
	{
		// Maps through ToTransactionDto first, so the edited transaction gets the same Labels
		// defaulting, nested-list handling and currency conversion as transactions returned by the
		// list endpoint, with no second copy of that logic.
		TransactionDto dto = transaction.ToTransactionDto();
		// Copies every DTO property into EditTransactionResponseData one at a time, and the DTO
		// itself is not kept. A property left out of this list is silently missing from the
		// response, with no compile error, so this list must grow whenever TransactionDto does.
		// Labels, Category, Children, PaypalData and CertisData are moved over as they are,
		// without being built again.
		return new EditTransactionResponse(xRequestId)
		{
			Data = new EditTransactionResponseData
			{
				Id = dto.Id,
				AccountId = dto.AccountId,
				ValueDate = dto.ValueDate,
				BankBookingDate = dto.BankBookingDate,
				ZaldatecBookingDate = dto.ZaldatecBookingDate,
				Amount = dto.Amount,
				Labels = dto.Labels,
				IsPotentialDuplicate = dto.IsPotentialDuplicate,
				IsAdjustingEntry = dto.IsAdjustingEntry,
				IsNew = dto.IsNew,
				ImportDate = dto.ImportDate,
				ParentId = dto.ParentId,
				Currency = dto.Currency,
				Purpose = dto.Purpose,
				CounterpartName = dto.CounterpartName,
				CounterpartAccountNumber = dto.CounterpartAccountNumber,
				CounterpartIban = dto.CounterpartIban,
				CounterpartBlz = dto.CounterpartBlz,
				CounterpartBic = dto.CounterpartBic,
				CounterpartBankName = dto.CounterpartBankName,
				CounterpartMandateReference = dto.CounterpartMandateReference,
				CounterpartCustomerReference = dto.CounterpartCustomerReference,
				CounterpartCreditorId = dto.CounterpartCreditorId,
				CounterpartDebitorId = dto.CounterpartDebitorId,
				Type = dto.Type,
				TypeCodeZka = dto.TypeCodeZka,
				TypeCodeSwift = dto.TypeCodeSwift,
				SepaPurposeCode = dto.SepaPurposeCode,
				BankTransactionCode = dto.BankTransactionCode,
				BankTransactionCodeDescription = dto.BankTransactionCodeDescription,
				Primanota = dto.Primanota,
				Category = dto.Category,
				Children = dto.Children,
				PaypalData = dto.PaypalData,
				CertisData = dto.CertisData,
				EndToEndReference = dto.EndToEndReference,
				CompensationAmount = dto.CompensationAmount,
				OriginalAmount = dto.OriginalAmount,
				OriginalCurrency = dto.OriginalCurrency,
				FeeAmount = dto.FeeAmount,
				FeeCurrency = dto.FeeCurrency,
				DifferentDebitor = dto.DifferentDebitor,
				DifferentCreditor = dto.DifferentCreditor
			}
		};
	}

	/// <summary>
	/// Transforms a zaldaTec <see cref="Transaction" /> model to an Api <see cref="GetTransactionResponse" />.
	/// </summary>
	public static GetTransactionResponse ToGetTransactionResponse(this Transaction transaction,
		string? xRequestId = null)
	{
		// Follows the same two steps as ToEditTransactionResponse: it maps the transaction once to
		// a TransactionDto and then copies the fields into the response data, so both responses
		// share one conversion path.
		TransactionDto dto = transaction.ToTransactionDto();
		// This copy list matches the one in ToEditTransactionResponse field for field. Keeping the
		// two lists the same makes the get and edit endpoints describe a transaction in the same
		// way, and a field added to only one of them makes the two responses disagree.
		return new GetTransactionResponse(xRequestId)
		{
			Data = new GetTransactionResponseData
			{
				Id = dto.Id,
				AccountId = dto.AccountId,
				ValueDate = dto.ValueDate,
				BankBookingDate = dto.BankBookingDate,
				ZaldatecBookingDate = dto.ZaldatecBookingDate,
				Amount = dto.Amount,
				Labels = dto.Labels,
				IsPotentialDuplicate = dto.IsPotentialDuplicate,
				IsAdjustingEntry = dto.IsAdjustingEntry,
				IsNew = dto.IsNew,
				ImportDate = dto.ImportDate,
				ParentId = dto.ParentId,
				Currency = dto.Currency,
				Purpose = dto.Purpose,
				CounterpartName = dto.CounterpartName,
				CounterpartAccountNumber = dto.CounterpartAccountNumber,
				CounterpartIban = dto.CounterpartIban,
				CounterpartBlz = dto.CounterpartBlz,
				CounterpartBic = dto.CounterpartBic,
				CounterpartBankName = dto.CounterpartBankName,
				CounterpartMandateReference = dto.CounterpartMandateReference,
				CounterpartCustomerReference = dto.CounterpartCustomerReference,
				CounterpartCreditorId = dto.CounterpartCreditorId,
				CounterpartDebitorId = dto.CounterpartDebitorId,
				Type = dto.Type,
				TypeCodeZka = dto.TypeCodeZka,
				TypeCodeSwift = dto.TypeCodeSwift,
				SepaPurposeCode = dto.SepaPurposeCode,
				BankTransactionCode = dto.BankTransactionCode,
				BankTransactionCodeDescription = dto.BankTransactionCodeDescription,
				Primanota = dto.Primanota,
				Category = dto.Category,
				Children = dto.Children,
				PaypalData = dto.PaypalData,
				CertisData = dto.CertisData,
				EndToEndReference = dto.EndToEndReference,
				CompensationAmount = dto.CompensationAmount,
				OriginalAmount = dto.OriginalAmount,
				OriginalCurrency = dto.OriginalCurrency,
				FeeAmount = dto.FeeAmount,
				FeeCurrency = dto.FeeCurrency,
				DifferentDebitor = dto.DifferentDebitor,
				DifferentCreditor = dto.DifferentCreditor
			}
		};
	}
}
