using io.zaldatec.common.Api;
using Microsoft.Extensions.DependencyInjection;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Creates instances of the apis from the service provider.
    /// </summary>
    public class ApiFactory : IApiFactory
    {
        public System.IServiceProvider Services { get; }

        /// <summary>
        /// Constructs an api factory.
        /// </summary>
        public ApiFactory(System.IServiceProvider services)
        {
            Services = services;
        }

        /// <summary>
        /// Gets an instance of a client by type.
        /// </summary>
        public IResult Create<IResult>()
            where IResult : IApi
        {
            // Throws InvalidOperationException when IResult is not registered, rather than
            // returning null. The lifetime follows the registration.
            return Services.GetRequiredService<IResult>();
        }
    }
}
