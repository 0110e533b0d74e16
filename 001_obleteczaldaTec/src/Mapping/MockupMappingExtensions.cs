/*
 * Builds the access library's mock batch update parameters from a contract request.
 * ToMockBatchUpdateParams walks the bank connection updates, then their account data, then each
 * account's new transactions. It hands the transactions to MapNewTransaction and the banking
 * interface to MapBankingInterface. An optional request field is wrapped in an Option only when it
 * is not null, and is otherwise left as the default Option.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses.Objects;
using System.Linq;
using io.zaldatec.common.Client;
using IZaldaTecMockBankConnectionUpdate = io.zaldatec.access.Model.MockBankConnectionUpdate;
using IZaldaTecNewTransaction = io.zaldatec.access.Model.NewTransaction;
using IZaldaTecBankingInterface = io.zaldatec.access.Model.BankingInterface;
using io.zaldatec.access.Model;

namespace obletec.zaldaTec.Mapping;

public static class MockupMappingExtensions
{
    /// <summary>
    /// Casts by the underlying number, so the contract and library BankingInterface enums must
    /// number their members alike.
    /// </summary>
    private static IZaldaTecBankingInterface MapBankingInterface(obletec.zaldaTec.Contracts.Enums.BankingInterface value) => (IZaldaTecBankingInterface)value;


    /// <summary>
    /// Amount is the only value passed without an Option wrapper. The remaining arguments follow
    /// the constructor's positional order, so a change in that order would swap values of the same
    /// type, such as Purpose and Counterpart, without a compile error. Currencies pass through
    /// CommonMappingExtensions.MapToZaldaTecCurrency before they are wrapped.
    /// </summary>
    private static IZaldaTecNewTransaction MapNewTransaction(obletec.zaldaTec.Contracts.Requests.NewTransaction t) =>
        new IZaldaTecNewTransaction(
            t.Amount,
            t.Currency != null ? new Option<io.zaldatec.common.Model.Currency?>(CommonMappingExtensions.MapToZaldaTecCurrency(t.Currency)) : default,
            t.OriginalAmount != null ? new Option<decimal?>(t.OriginalAmount) : default,
            t.OriginalCurrency != null ? new Option<io.zaldatec.common.Model.Currency?>(CommonMappingExtensions.MapToZaldaTecCurrency(t.OriginalCurrency)) : default,
            t.Purpose != null ? new Option<string>(t.Purpose) : default,
            t.Counterpart != null ? new Option<string>(t.Counterpart) : default,
            t.CounterpartIban != null ? new Option<string>(t.CounterpartIban) : default,
            t.CounterpartBlz != null ? new Option<string>(t.CounterpartBlz) : default,
            t.CounterpartBic != null ? new Option<string>(t.CounterpartBic) : default,
            t.CounterpartAccountNumber != null ? new Option<string>(t.CounterpartAccountNumber) : default,
            t.BookingDate != null ? new Option<DateOnly?>(t.BookingDate) : default,
            t.ValueDate != null ? new Option<DateOnly?>(t.ValueDate) : default,
            t.TypeId != null ? new Option<int?>(t.TypeId) : default,
            t.CounterpartMandateReference != null ? new Option<string>(t.CounterpartMandateReference) : default,
            t.CounterpartCreditorId != null ? new Option<string>(t.CounterpartCreditorId) : default,
            t.CounterpartCustomerReference != null ? new Option<string>(t.CounterpartCustomerReference) : default,
            t.CounterpartDebitorId != null ? new Option<string>(t.CounterpartDebitorId) : default,
            t.Type != null ? new Option<string>(t.Type) : default,
            t.TypeCodeSwift != null ? new Option<string>(t.TypeCodeSwift) : default,
            t.SepaPurposeCode != null ? new Option<string>(t.SepaPurposeCode) : default
        );

    /// <summary>
    /// A null update list becomes an empty list, so the params always receive a list.
    /// BankConnectionId and the banking interface are always set, while SimulateBankLoginError,
    /// account data and transactions are wrapped only when present. For example, an account whose
    /// NewTransactions is null gets a default Option rather than an empty list. A null
    /// TriggerNotifications likewise leaves its Option at default.
    /// </summary>
    public static MockBatchUpdateParams ToMockBatchUpdateParams(this obletec.zaldaTec.Contracts.Requests.MockBatchUpdateRequest request) =>
        new MockBatchUpdateParams(
            request.MockBankConnectionUpdates?.Select(x => new IZaldaTecMockBankConnectionUpdate(
                x.BankConnectionId,
                MapBankingInterface(x.BankingInterface),
                x.SimulateBankLoginError != null ? new Option<bool?>(x.SimulateBankLoginError) : default,
                x.MockAccountsData != null
                    ? new Option<List<io.zaldatec.access.Model.MockAccountData>>(x.MockAccountsData.Select(a =>
                        new io.zaldatec.access.Model.MockAccountData(
                            a.AccountId,
                            a.AccountBalance,
                            a.NewTransactions != null ? new Option<List<io.zaldatec.access.Model.NewTransaction>>(a.NewTransactions.Select(MapNewTransaction).ToList()) : default
                        )).ToList())
                    : default
            )).ToList() ?? new List<io.zaldatec.access.Model.MockBankConnectionUpdate>(),
            request.TriggerNotifications != null ? new Option<bool?>(request.TriggerNotifications) : default
        );
}
