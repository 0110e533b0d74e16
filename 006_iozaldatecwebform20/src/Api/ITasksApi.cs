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
    public partial interface ITasksApi : IApi
    {
        /// <summary>
        /// An event instance containing the API's available hooks.<br/>
        /// To change an API's default behaviour in certain areas,<br/>
        /// the corresponding hook can be assigned its custom implementation.
        /// </summary>
        TasksApiEvents Events { get; }






        /// <summary>
        /// Get a Task<br/>
        /// Once a task is completed, it will be automatically deleted,<br/>
        /// and will no longer be retrievable.
        /// </summary>
        Task<IGetTaskApiResponse> GetTaskAsync(string id, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetTaskAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetTaskApiResponse> GetTaskOrDefaultAsync(string id, CancellationToken cancellationToken = default);





        /// <summary>
        /// Find all Tasks<br/>
        /// Tasks will automatically disappear once completed.<br/>
        /// You will therefore receive only pending Tasks
        /// </summary>
        Task<IGetTasksApiResponse> GetTasksAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);

        /// <summary>
        /// A secure wrapper method for <see cref="GetTasksAsync"/>.<br/>
        /// Any exceptions that occur during API invocation will be suppressed and the default value will be returned.
        /// </summary>
        Task<IGetTasksApiResponse> GetTasksOrDefaultAsync(Option<string> order = default, Option<int> page = default, Option<int> perPage = default, CancellationToken cancellationToken = default);





    }
}
