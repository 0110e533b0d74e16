/*
 * Extension methods that copy the Access client's bank, bank interface, bank connection and paged
 * bank list models into the service's DTO and response types, field by field. Bank mapping fans
 * out through private helpers for interfaces, login fields, capabilities, payment constraints,
 * consents, update results and owners, each of which copies its own fields and calls the next
 * helper for any nested object. The async bank path differs from the sync one in a single step:
 * the icon is built with ToBankImageDtoAsync, which can attach PNG data, while every other image
 * goes through the sync ToBankImageDto. The response builders wrap these DTOs together with the
 * caller's request id.
 */
using io.zaldatec.access.Model;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using obletec.zaldaTec.Helper;

namespace obletec.zaldaTec.Mapping
{
    /// <summary>
    /// Extension methods that turn zaldaTec Access client models into the service's response objects.
    /// Optional child objects stay null when the source is null, and collections become empty lists
    /// instead, so callers can enumerate them without a null check.
    /// </summary>
    public static class BankMappingExtensions
    {
        #region Bank Mappings

        /// <summary>
        /// Builds a new BankDto on every call, so it never actually returns null. Logo, Icon and
        /// BankGroup go through the sync mappers and stay null when the source is null. A null
        /// Interfaces becomes an empty list. The receiver itself must not be null, because reading
        /// bank.Id would throw a NullReferenceException.
        /// </summary>
        public static BankDto? ToBankDto(this Bank bank, Boolean createIconPngFromSVG = false)
        {
            return new BankDto
            {
                Id = bank.Id,
                Name = bank.Name,
                Bic = bank.Bic,
                Blz = bank.Blz,
                City = bank.City,
                Location = bank.Location,
                IsTestBank = bank.IsTestBank,
                Popularity = bank.Popularity,
                Interfaces = bank.Interfaces?.Select(i => ToBankInterfaceDto(i)).ToList() ?? new List<BankInterfaceDto>(),
                IsBeta = bank.IsBeta,
                Logo = bank.Logo?.ToBankImageDto(),
                Icon = bank.Icon?.ToBankImageDto(),
                BankGroup = bank.BankGroup?.ToBankGroupDto()
            };
        }
        /// <summary>
        /// Produces the same DTO as ToBankDto except for the icon. The icon is awaited through
        /// ToBankImageDtoAsync with the flag, so its PngBase64 can be filled. The logo, including
        /// the one nested in BankGroup, still uses the sync mapper and carries only a URL.
        /// </summary>
        public async static Task<BankDto?> ToBankDtoAsync(this Bank bank, Boolean createIconPngFromSVG = false)
        {
            return new BankDto
            {
                Id = bank.Id,
                Name = bank.Name,
                Bic = bank.Bic,
                Blz = bank.Blz,
                City = bank.City,
                Location = bank.Location,
                IsTestBank = bank.IsTestBank,
                Popularity = bank.Popularity,
                Interfaces = bank.Interfaces?.Select(i => ToBankInterfaceDto(i)).ToList() ?? new List<BankInterfaceDto>(),
                IsBeta = bank.IsBeta,
                Logo = bank.Logo?.ToBankImageDto(),
                Icon = bank.Icon != null ? await bank.Icon.ToBankImageDtoAsync(createIconPngFromSVG) : null,
                BankGroup = bank.BankGroup?.ToBankGroupDto()
            };
        }

        /// <summary>
        /// Maps each bank in enumeration order through the sync ToBankDto, so no icon PNG data is
        /// produced here. An empty input yields an empty list. A null sequence throws at the
        /// foreach, because it is enumerated directly.
        /// </summary>
        public static List<BankDto>? ToBankDtoList(this IEnumerable<Bank> banks)
        {
            List<BankDto>? ret_val = new List<BankDto>();
            foreach (Bank bank in banks)
            {
                // The null-forgiving operator only silences the nullable warning. ToBankDto always
                // returns a new instance, so the list never holds nulls.
                ret_val.Add(bank.ToBankDto()!);
            }
            return ret_val;
        }

        /// <summary>
        /// Copies only the URL and sets PngBase64 to null. Every sync chain that uses it, such as
        /// ToBankDto and ToBankGroupDto, therefore yields images that carry just a link.
        /// </summary>
        public static BankImageDto? ToBankImageDto(this BankImage image, Boolean createPngFromSVG = false)
        {
            return new BankImageDto
            {
                Url = image.Url,
                PngBase64 = null
            };
        }

        /// <summary>
        /// Delegates to SvgImageHelper.CreatePngBase64IfSvgAsync with the image URL, the flag and
        /// the value 512. Whatever that call returns, including null, is stored as PngBase64 next
        /// to the unchanged URL.
        /// </summary>
        public async static Task<BankImageDto?> ToBankImageDtoAsync(this BankImage image, Boolean createPngFromSVG = false)
        {
            return new BankImageDto
            {
                Url = image.Url,
                PngBase64 = await SvgImageHelper.CreatePngBase64IfSvgAsync(image.Url, createPngFromSVG, 512)
            };
        }

        /// <summary>
        /// Maps the group's id and name. Logo and icon are mapped only when present, through the
        /// sync image mapper, so a group image never carries PNG data.
        /// </summary>
        public static BankGroupDto? ToBankGroupDto(this BankGroup group)
        {
            return new BankGroupDto
            {
                Id = group.Id,
                Name = group.Name,
                Logo = group.Logo != null ? group.Logo.ToBankImageDto() : null,
                Icon = group.Icon != null ? group.Icon.ToBankImageDto() : null,
            };
        }

        /// <summary>
        /// Casts each enum value, including every element of Properties and AisAccountTypes, to the
        /// contracts enum by its underlying number and not by name. A source value with no matching
        /// member passes through as that number without error. Null lists become empty lists. Null
        /// nested objects (capabilities, TPP group, constraints) stay null. Health, the hint and
        /// the communication timestamps are copied as they are.
        /// </summary>
        public static BankInterfaceDto? ToBankInterfaceDto(this BankInterface iface)
        {
            return new BankInterfaceDto
            {
                BankingInterface = (Contracts.Enums.BankingInterface)iface.BankingInterface,
                LoginCredentials = iface.LoginCredentials?.Select(l => l.ToBankInterfaceLoginFieldDto()).ToList() ?? new List<BankInterfaceLoginFieldDto>(),
                Properties = iface.Properties?.Select(p => (Contracts.Enums.BankInterfaceProperty)p).ToList() ?? new List<Contracts.Enums.BankInterfaceProperty>(),
                Health = iface.Health,
                IsAisSupported = iface.IsAisSupported,
                IsPisSupported = iface.IsPisSupported,
                AisCapabilities = iface.AisCapabilities?.ToBankInterfaceAisCapabilitiesDto(),
                PaymentCapabilities = iface.PaymentCapabilities?.ToBankInterfacePaymentCapabilitiesDto(),
                AisAccountTypes = iface.AisAccountTypes?.Select(a => (Contracts.Enums.AccountType)a).ToList() ?? new List<Contracts.Enums.AccountType>(),
                TppAuthenticationGroup = iface.TppAuthenticationGroup?.ToTppAuthenticationGroupDto(),
                LoginHint = iface.LoginHint,
                LastCommunicationAttempt = iface.LastCommunicationAttempt,
                LastSuccessfulCommunication = iface.LastSuccessfulCommunication,
                PaymentConstraints = iface.PaymentConstraints?.ToBankInterfacePaymentConstraintsDto()
            };
        }

        /// <summary>
        /// Copies a login field's label and its secret, volatile and mandatory flags. The field's
        /// value is not copied.
        /// </summary>
        private static BankInterfaceLoginFieldDto ToBankInterfaceLoginFieldDto(this BankInterfaceLoginField field)
        {
            return new BankInterfaceLoginFieldDto
            {
                Label = field.Label,
                IsSecret = field.IsSecret,
                IsVolatile = field.IsVolatile,
                IsMandatory = field.IsMandatory
            };
        }

        /// <summary>
        /// Copies the two AIS download flags one to one.
        /// </summary>
        private static BankInterfaceAisCapabilitiesDto ToBankInterfaceAisCapabilitiesDto(this BankInterfaceAisCapabilities src)
        {
            return new BankInterfaceAisCapabilitiesDto
            {
                StandingOrdersDownload = src.StandingOrdersDownload,
                PendingTransactionsDownload = src.PendingTransactionsDownload
            };
        }

        /// <summary>
        /// Copies each SEPA and domestic payment capability flag one to one, with no defaults and
        /// no derived values.
        /// </summary>
        private static BankInterfacePaymentCapabilitiesDto ToBankInterfacePaymentCapabilitiesDto(this BankInterfacePaymentCapabilities src)
        {
            return new BankInterfacePaymentCapabilitiesDto
            {
                SepaDirectDebit = src.SepaDirectDebit,
                SepaMoneyTransfer = src.SepaMoneyTransfer,
                SepaInstantMoneyTransfer = src.SepaInstantMoneyTransfer,
                SepaCollectiveMoneyTransfer = src.SepaCollectiveMoneyTransfer,
                SepaFutureDatedMoneyTransfer = src.SepaFutureDatedMoneyTransfer,
                SepaStandingOrder = src.SepaStandingOrder,
                DomesticMoneyTransfer = src.DomesticMoneyTransfer,
                DomesticCollectiveMoneyTransfer = src.DomesticCollectiveMoneyTransfer,
                DomesticFutureDatedMoneyTransfer = src.DomesticFutureDatedMoneyTransfer
            };
        }

        /// <summary>
        /// Copies the TPP authentication group's id and name.
        /// </summary>
        private static TppAuthenticationGroupDto ToTppAuthenticationGroupDto(this TppAuthenticationGroup src)
        {
            return new TppAuthenticationGroupDto
            {
                Id = src.Id,
                Name = src.Name
            };
        }

        /// <summary>
        /// Each level of the constraint tree checks its own null, so a missing part only drops that
        /// branch. For example, a present SepaMoneyTransfer with null MandatoryFields maps to a DTO
        /// whose MandatoryFields is null, while PurposeOrEndToEndId and the two max values are
        /// still copied.
        /// </summary>
        private static BankInterfacePaymentConstraintsDto ToBankInterfacePaymentConstraintsDto(this BankInterfacePaymentConstraints src)
        {
            return new BankInterfacePaymentConstraintsDto
            {
                SepaMoneyTransfer = src.SepaMoneyTransfer?.ToSepaMoneyTransferConstraintsDto(),
                DomesticMoneyTransfer = src.DomesticMoneyTransfer?.ToDomesticMoneyTransferConstraintsDto()
            };
        }

        /// <summary>
        /// Copies the purpose/end-to-end setting and the collective-order and purpose-length
        /// limits. It maps MandatoryFields only when present.
        /// </summary>
        private static SepaMoneyTransferConstraintsDto ToSepaMoneyTransferConstraintsDto(this SepaMoneyTransferConstraints src)
        {
            return new SepaMoneyTransferConstraintsDto
            {
                MandatoryFields = src.MandatoryFields?.ToSepaMoneyTransferMandatoryFieldsDto(),
                PurposeOrEndToEndId = src.PurposeOrEndToEndId,
                MaxCollectiveOrders = src.MaxCollectiveOrders,
                MaxPurposeLength = src.MaxPurposeLength
            };
        }

        /// <summary>
        /// Copies the SEPA mandatory-field settings. The nested counterpart address is mapped only
        /// when present.
        /// </summary>
        private static SepaMoneyTransferMandatoryFieldsDto ToSepaMoneyTransferMandatoryFieldsDto(this SepaMoneyTransferMandatoryFields src)
        {
            return new SepaMoneyTransferMandatoryFieldsDto
            {
                Purpose = src.Purpose,
                CounterpartName = src.CounterpartName,
                CounterpartBic = src.CounterpartBic,
                CounterpartBankName = src.CounterpartBankName,
                CounterpartAddress = src.CounterpartAddress?.ToSepaMoneyTransferCounterpartAddressMandatoryFieldsDto(),
                EndToEndId = src.EndToEndId
            };
        }

        /// <summary>
        /// Copies the five address mandatory-field settings one to one.
        /// </summary>
        private static SepaMoneyTransferCounterpartAddressMandatoryFieldsDto ToSepaMoneyTransferCounterpartAddressMandatoryFieldsDto(this SepaMoneyTransferCounterpartAddressMandatoryFields src)
        {
            return new SepaMoneyTransferCounterpartAddressMandatoryFieldsDto
            {
                Street = src.Street,
                HouseNumber = src.HouseNumber,
                PostCode = src.PostCode,
                City = src.City,
                Country = src.Country
            };
        }

        /// <summary>
        /// Domestic constraints hold only the mandatory fields, mapped when present and left null
        /// otherwise.
        /// </summary>
        private static DomesticMoneyTransferConstraintsDto ToDomesticMoneyTransferConstraintsDto(this DomesticMoneyTransferConstraints src)
        {
            return new DomesticMoneyTransferConstraintsDto
            {
                MandatoryFields = src.MandatoryFields?.ToDomesticMoneyTransferMandatoryFieldsDto()
            };
        }

        /// <summary>
        /// Copies the single EndToEndId setting.
        /// </summary>
        private static DomesticMoneyTransferMandatoryFieldsDto ToDomesticMoneyTransferMandatoryFieldsDto(this DomesticMoneyTransferMandatoryFields src)
        {
            return new DomesticMoneyTransferMandatoryFieldsDto
            {
                EndToEndId = src.EndToEndId
            };
        }

        /// <summary>
        /// Calls ToBankDto directly on bankConnection.Bank, so a null Bank throws there instead of
        /// yielding a null property. Owners, AccountIds and Interfaces become empty lists when
        /// null. The account id list is a fresh copy made by ToList. Update and categorization
        /// statuses are cast to the contracts enums by their underlying number.
        /// </summary>
        public static BankConnectionDto? ToBankConnectionDto(this BankConnection bankConnection)
        {
            return new BankConnectionDto
            {
                Owners = bankConnection.Owners?.Select(o => ToBankConnectionOwnerDto(o)).ToList() ?? new List<BankConnectionOwnerDto>(),
                UpdateStatus = (Contracts.Enums.BankConnectionUpdateStatusEnum)bankConnection.UpdateStatus,
                AccountIds = bankConnection.AccountIds?.ToList() ?? new List<Int64>(),
                Bank = ToBankDto(bankConnection.Bank)!,
                CategorizationStatus = (Contracts.Enums.CategorizationStatus)bankConnection.CategorizationStatus,
                Id = bankConnection.Id,
                ImportDate = bankConnection.ImportDate,
                Interfaces = bankConnection.Interfaces?.Select(i => ToBankConnectionInterfaceDto(i)).ToList() ?? new List<BankConnectionInterfaceDto>(),
                Name = bankConnection.Name
            };
        }

        /// <summary>
        /// Consent and the last auto and manual update results are mapped only when present. Login
        /// credentials and two-step procedures become empty lists when null. The banking interface
        /// is cast by number, as in ToBankInterfaceDto.
        /// </summary>
        private static BankConnectionInterfaceDto ToBankConnectionInterfaceDto(this BankConnectionInterface bankConnectionInterface)
        {
            return new BankConnectionInterfaceDto
            {
                AisConsent = bankConnectionInterface.AisConsent != null ? ToBankConsentDto(bankConnectionInterface.AisConsent) : null,
                BankingInterface = (Contracts.Enums.BankingInterface)bankConnectionInterface.BankingInterface,
                DefaultTwoStepProcedureId = bankConnectionInterface.DefaultTwoStepProcedureId,
                LastAutoUpdate = bankConnectionInterface.LastAutoUpdate != null ? ToUpdateResultDto(bankConnectionInterface.LastAutoUpdate) : null,
                LastManualUpdate = bankConnectionInterface.LastManualUpdate != null ? ToUpdateResultDto(bankConnectionInterface.LastManualUpdate) : null,
                LoginCredentials = bankConnectionInterface.LoginCredentials?.Select(l => ToLoginCredentialResourceDto(l)).ToList() ?? new List<LoginCredentialResourceDto>(),
                MaxDaysForDownload = bankConnectionInterface.MaxDaysForDownload,
                TwoStepProcedures = bankConnectionInterface.TwoStepProcedures?.Select(t => ToTwoStepProcedureDto(t)).ToList() ?? new List<TwoStepProcedureDto>(),
                UserActionRequired = bankConnectionInterface.UserActionRequired
            };
        }

        /// <summary>
        /// Copies the credential's label and value exactly as the client model holds them.
        /// </summary>
        private static LoginCredentialResourceDto ToLoginCredentialResourceDto(this LoginCredentialResource loginCredential)
        {
            return new LoginCredentialResourceDto
            {
                Label = loginCredential.Label,
                Value = loginCredential.Value
            };
        }

        /// <summary>
        /// Copies the procedure's id, name, challenge type and implicit-execute setting.
        /// </summary>
        private static TwoStepProcedureDto ToTwoStepProcedureDto(this TwoStepProcedure twoStepProcedure)
        {
            return new TwoStepProcedureDto
            {
                ImplicitExecute = twoStepProcedure.ImplicitExecute,
                ProcedureChallengeType = twoStepProcedure.ProcedureChallengeType,
                ProcedureId = twoStepProcedure.ProcedureId,
                ProcedureName = twoStepProcedure.ProcedureName
            };
        }

        /// <summary>
        /// ErrorType is nullable. It is unwrapped and cast only when it has a value, so a missing
        /// error type stays null. Result, by contrast, is always cast by number.
        /// </summary>
        private static UpdateResultDto ToUpdateResultDto(this UpdateResult updateResult)
        {
            return new UpdateResultDto
            {
                ErrorMessage = updateResult.ErrorMessage,
                ErrorType = updateResult.ErrorType != null ? (Contracts.Enums.ErrorType)updateResult.ErrorType.Value : null,
                Result = (Contracts.Enums.UpdateResultStatus)updateResult.Result,
                Timestamp = updateResult.Timestamp
            };
        }

        /// <summary>
        /// Copies expiry and the import-new-accounts setting. The status is cast to the contracts
        /// enum by its underlying number.
        /// </summary>
        private static BankConsentDto ToBankConsentDto(this BankConsent bankConsent)
        {
            return new BankConsentDto
            {
                ExpiresAt = bankConsent.ExpiresAt,
                Status = (Contracts.Enums.BankConsentStatus)bankConsent.Status,
                SupportsImportNewAccounts = bankConsent.SupportsImportNewAccounts
            };
        }
        /// <summary>
        /// Copies the owner's name, title, salutation, address, email and date of birth field by
        /// field.
        /// </summary>
        private static BankConnectionOwnerDto ToBankConnectionOwnerDto(this BankConnectionOwner owner)
        {
            return new BankConnectionOwnerDto
            {
                City = owner.City,
                Country = owner.Country,
                DateOfBirth = owner.DateOfBirth,
                Email = owner.Email,
                FirstName = owner.FirstName,
                HouseNumber = owner.HouseNumber,
                LastName = owner.LastName,
                PostCode = owner.PostCode,
                Salutation = owner.Salutation,
                Street = owner.Street,
                Title = owner.Title
            };
        }
        #endregion

        #region Response Mappings

        /// <summary>
        /// Builds a single-bank response with the caller's request id through the sync ToBankDto.
        /// No PNG data is produced on this path.
        /// </summary>
        public static GetBankResponse ToGetBanksResponse(this Bank bank, String xRequestId = null!, Boolean createIconPngFromSVG = false)
        {
            GetBankResponse response = new GetBankResponse(xRequestId);
            response.Data = new GetBankResponseData
            {
                Bank = bank.ToBankDto(createIconPngFromSVG)
            };

            return response;
        }

        /// <summary>
        /// Awaits ToBankDtoAsync before setting Data. The returned response therefore already holds
        /// the icon's PNG data whenever the helper produced it.
        /// </summary>
        public async static Task<GetBankResponse> ToGetBankResponseAsync(this Bank bank, String xRequestId = null, Boolean createIconPngFromSVG = false)
        {
            GetBankResponse response = new GetBankResponse(xRequestId);
            response.Data = new GetBankResponseData
            {
                Bank = await bank.ToBankDtoAsync(createIconPngFromSVG)
            };

            return response;
        }

        /// <summary>
        /// Maps the page's banks through ToBankDtoList and its paging through ToPagingDto into a
        /// response with the caller's request id. Banks must not be null, because ToBankDtoList
        /// enumerates it directly.
        /// </summary>
        public static GetBanksResponse ToGetBanksResponse(this PageableBankList banksPage, String xRequestId = null)
        {
            GetBanksResponse response = new GetBanksResponse(xRequestId);
            response.Data = new GetBanksResponseData
            {
                Banks = banksPage.Banks.ToBankDtoList(),
                Paging = banksPage.Paging.ToPagingDto()
            };
            return response;
        }
        #endregion
    }
}
