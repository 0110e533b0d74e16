/*
 * Turns models returned by the access client, plus a web form model, into the contract response
 * objects the service returns. Each To...Response method builds the response with the optional
 * request id, then fills its Data through helper converters. Accounts flow from ToAccountDtoList
 * to ToAccountDto to ToAccountInterfaceDto, and daily balances pass through ToDailyBalancesDto.
 * Enum fields are converted by numeric cast from source enums to contract enums. The methods are
 * static and keep no state, so they can be called in any order.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using io.zaldatec.access.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using AccountCapability = obletec.zaldaTec.Contracts.Enums.AccountCapability;

namespace obletec.zaldaTec.Mapping
{
    public static class AccountMappingExtensions
    {
        #region GetAccounts
        /// <summary>
        /// The request id is handed to the response constructor as given, null included, and the
        /// whole account list is converted through ToAccountDtoList.
        /// </summary>
        public static GetAccountsResponse ToGetAccountsResponse(
            this AccountList accountList,
            string? xRequestId = null)
        {
            var response = new GetAccountsResponse(xRequestId);
            response.Data = new GetAccountsResponseData
            {
                Accounts = accountList.ToAccountDtoList()
            };
            return response;
        }
        #endregion

        #region GetAccount
        public static GetAccountResponse ToGetAccountResponse(
            this Account account,
            string? xRequestId = null)
        {
            var response = new GetAccountResponse(xRequestId);
            response.Data = new GetAccountResponseData
            {
                Account = account.ToAccountDto()
            };
            return response;
        }
        /// <summary>
        /// Edit reuses the GetAccountResponseData shape, so an edited account comes back exactly as
        /// ToGetAccountResponse would return it, only inside an EditAccountResponse.
        /// </summary>
        public static EditAccountResponse ToEditAccountResponse(
            this Account account,
            string? xRequestId = null)
        {
            var response = new EditAccountResponse(xRequestId);
            response.Data = new GetAccountResponseData
            {
                Account = account.ToAccountDto()
            };
            return response;
        }
        #endregion

        #region DeleteAccounts
        /// <summary>
        /// Only the Identifiers of the source list are placed in the response; the fully qualified
        /// parameter type ties it to the access model list.
        /// </summary>
        public static DeleteAllAccountsResponse ToDeleteAllAccountsResponse(
            this io.zaldatec.access.Model.IdentifierList accountList,
            string? xRequestId = null)
        {
            var response = new DeleteAllAccountsResponse(xRequestId);
            response.Data = new DeleteAllAccountsResponseData
            {
                Identifiers = accountList.Identifiers
            };
            return response;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Builds one AccountDto per account in source order, so an empty source gives an empty
        /// list. accounts.Accounts must be non-null, because foreach over null throws
        /// NullReferenceException.
        /// </summary>
        public static List<AccountDto> ToAccountDtoList(this io.zaldatec.access.Model.AccountList accounts)
        {
            List<AccountDto> accountDtos = new List<AccountDto>();
            foreach (Account acc in accounts.Accounts)
            {
                accountDtos.Add(ToAccountDto(acc));
            }
            return accountDtos;
        }
        public static AccountDto ToAccountDto(this io.zaldatec.access.Model.Account account)
        {
            // Fields are copied one to one. AccountType is a numeric cast, so a source value of 2
            // becomes contract value 2 even if the contract enum has no member for it.
            // account.Interfaces is read without a null check, unlike Capabilities below.
            return new AccountDto
            {
                Id = account.Id,
                ImportDate = account.ImportDate,
                BankConnectionId = account.BankConnectionId,
                AccountNumber = account.AccountNumber,
                AccountType = (Contracts.Enums.AccountType)account.AccountType,
                IsNew = account.IsNew,
                Interfaces = account.Interfaces.Select(c => ToAccountInterfaceDto(c)).ToList(),
                IsSeized = account.IsSeized,
                AccountName = account.AccountName,
                Iban = account.Iban,
                SubAccountNumber = account.SubAccountNumber,
                AccountHolderName = account.AccountHolderName,
                AccountHolderId = account.AccountHolderId,
                AccountCurrency = account.AccountCurrency,
                Balance = account.Balance,
                Overdraft = account.Overdraft,
                OverdraftLimit = account.OverdraftLimit,
                AvailableFunds = account.AvailableFunds
            };
        }

        /// <summary>
        /// Capabilities falls back to an empty list when null, so the DTO never carries a null
        /// Capabilities. PaymentCapabilities is read without a check and must be set. All seven
        /// payment flags are copied by name, and BankingInterface and Status are numeric enum
        /// casts.
        /// </summary>
        public static AccountInterfaceDto ToAccountInterfaceDto(this io.zaldatec.access.Model.AccountInterface iface)
        {
            return new AccountInterfaceDto
            {
                BankingInterface = (Contracts.Enums.BankingInterface)iface.BankingInterface,
                Status = (Contracts.Enums.AccountStatus)iface.Status,
                Capabilities = iface.Capabilities != null
                    ? iface.Capabilities.Select(x => (AccountCapability)x).ToList()
                    : new List<AccountCapability>(),
                PaymentCapabilities = new AccountInterfacePaymentCapabilitiesDto
                {
                    DomesticCollectiveMoneyTransfer = iface.PaymentCapabilities.DomesticCollectiveMoneyTransfer,
                    DomesticFutureMoneyTransfer = iface.PaymentCapabilities.DomesticFutureMoneyTransfer,
                    DomesticFutureCollectiveMoneyTransfer = iface.PaymentCapabilities.DomesticFutureCollectiveMoneyTransfer,
                    DomesticMoneyTransfer = iface.PaymentCapabilities.DomesticMoneyTransfer,
                    SepaFutureCollectiveMoneyTransfer = iface.PaymentCapabilities.SepaFutureCollectiveMoneyTransfer,
                    SepaFutureMoneyTransfer = iface.PaymentCapabilities.SepaFutureMoneyTransfer,
                    SepaInstantMoneyTransfer = iface.PaymentCapabilities.SepaInstantMoneyTransfer
                },
                LastSuccessfulUpdate = iface.LastSuccessfulUpdate,
                LastUpdateAttempt = iface.LastUpdateAttempt
            };
        }
        #endregion

        #region GetDailyBalance
        /// <summary>
        /// Carries LatestCommonBalanceTimestamp and paging alongside the balances. Each
        /// DailyBalance goes through ToDailyBalancesDto in source order, and DailyBalances and
        /// Paging must both be non-null.
        /// </summary>
        public static GetDailyBalancesResponse ToGetDailyBalancesResponse(
            this DailyBalanceList dailyBalancesList,
            string? xRequestId = null)
        {
            var response = new GetDailyBalancesResponse(xRequestId);
            response.Data = new GetDailyBalancesResponseData
            {
                LatestCommonBalanceTimestamp = dailyBalancesList.LatestCommonBalanceTimestamp,
                DailyBalances = dailyBalancesList.DailyBalances.Select(i => i.ToDailyBalancesDto()).ToList(),
                Paging = dailyBalancesList.Paging.ToPagingDto()
            };

            return response;
        }

        /// <summary>
        /// Copies one day's figures unchanged, with no rounding or conversion.
        /// </summary>
        public static DailyBalancesDto ToDailyBalancesDto(this DailyBalance dailyBalance)
        {
            return new DailyBalancesDto
            {
                Balance = dailyBalance.Balance,
                Date = dailyBalance.Date,
                Income = dailyBalance.Income,
                InternalAdjustingEntries = dailyBalance.InternalAdjustingEntries,
                Spending = dailyBalance.Spending,
                Transactions = dailyBalance.Transactions
            };
        }
        #endregion

        #region GetWebFormBankUrl
        /// <summary>
        /// Status and Type are numeric enum casts. Payload is dereferenced without a null check, so
        /// a web form without a payload cannot be mapped here. ErrorCode is cast to a nullable
        /// contract enum.
        /// </summary>
        public static GetWebFormBankUrlResponse ToGetWebFormBankUrlResponse(
            this io.zaldatec.web_form_20.Model.WebForm webFormResponse,
            string? xRequestId = null)
        {
            var response = new GetWebFormBankUrlResponse(xRequestId);
            response.Data = new GetWebFormBankUrlResponseData
            {
                Id = webFormResponse.Id,
                Url = webFormResponse.Url,
                CreatedAt = webFormResponse.CreatedAt,
                ExpiresAt = webFormResponse.ExpiresAt,
                Status = (Contracts.Enums.WebFormStatus)webFormResponse.Status,
                Type = (Contracts.Enums.WebFormType)webFormResponse.Type,
                Payload = new obletec.zaldaTec.Contracts.Responses.Payload
                {
                    BankConnectionId = webFormResponse.Payload.BankConnectionId,
                    ErrorCode = (obletec.zaldaTec.Contracts.Enums.ErrorCodeEnum?)webFormResponse.Payload.ErrorCode,
                    ErrorMessage = webFormResponse.Payload.ErrorMessage,
                    PaymentId = webFormResponse.Payload.PaymentId,
                    StandingOrderId = webFormResponse.Payload.StandingOrderId
                }
            };
            return response;
        }
        #endregion

        #region GetBankConnection
        /// <summary>
        /// The connection itself is converted by ToBankConnectionDto, and the result is wrapped
        /// with the request id.
        /// </summary>
        public static GetBankConnectionResponse ToGetBankConnectionResponse(
            this io.zaldatec.access.Model.BankConnection bankConnection,
            string? xRequestId = null)
        {
            var response = new GetBankConnectionResponse(xRequestId);
            response.Data = new GetBankConnectionResponseData
            {
                BankConnection = bankConnection.ToBankConnectionDto()
            };
            return response;
        }
        #endregion
    }
}
