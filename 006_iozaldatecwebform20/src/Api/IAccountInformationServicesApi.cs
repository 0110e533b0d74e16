using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public partial interface IAccountInformationServicesApi : IApi
    {
        /// <summary>
        /// An event instance containing the API's available hooks.<br/>
        /// To change an API's default behaviour in certain areas,<br/>
        /// the corresponding hook can be assigned its custom implementation.
        /// </summary>
        AccountInformationServicesApiEvents Events { get; }






        /// <summary>
        /// Starts a task that creates a Task<br/>
        /// to update the Bank Connection identified<br/>
        /// by the given Bank Connection update task details.
        /// </summary>
        Task<ICreateBankConnectionUpdateTaskApiResponse> CreateBankConnectionUpdateTaskAsync(BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateBankConnectionUpdateTaskAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateBankConnectionUpdateTaskApiResponse> CreateBankConnectionUpdateTaskOrDefaultAsync(BankConnectionUpdateTaskDetails bankConnectionUpdateTaskDetails, CancellationToken cancellationToken = default);







        /// <summary>
        /// Starts a Web Form to import Bank Connections<br/>
        /// from all supported online banks into zaldaTec.
        /// </summary>
        Task<ICreateForBankConnectionImportApiResponse> CreateForBankConnectionImportAsync(BankConnectionImportDetails bankConnectionImportDetails, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="CreateForBankConnectionImportAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<ICreateForBankConnectionImportApiResponse> CreateForBankConnectionImportOrDefaultAsync(BankConnectionImportDetails bankConnectionImportDetails, CancellationToken cancellationToken = default);






    }
}
