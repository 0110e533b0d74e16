using io.zaldatec.common.Api;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Factory to create instances of the apis.
    /// </summary>
    public interface IApiFactory
    {
        /// <summary>
        /// Gets an instance of a client by type.
        /// </summary>
        IResult Create<IResult>()
            where IResult : IApi;
    }
}
