/*
 * Registers the API services. HTTP clients are added if the configuration has none yet, and a
 * singleton CookieContainer is registered. For each generic service whose definition is assignable
 * from TokenContainer<>, a rate-limit based TokenProvider is added unless one is already present.
 */
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;

namespace io.zaldatec.web_form_20.Extensions
{
	/// <summary>
	/// Provides extension methods for <see cref="IServiceCollection"/>
	/// </summary>
	public static class IServiceCollectionExtensions
	{
		/// <summary>
		/// Configures the service call API for <see cref="IServiceCollection"/>
		/// </summary>
		/// <param name="services"></param>
		/// <param name="options"></param>
		public static void AddApi(this IServiceCollection services, Action<HostConfiguration> options)
		{
			var assemblySettings = new HostConfiguration(services);

			options(assemblySettings);

			AddApi(services, assemblySettings);
		}

		internal static void AddApi(IServiceCollection services, HostConfiguration host)
		{
			// Falls back to AddApiHttpClients with both arguments null only when the caller's
			// delegate did not add HTTP clients itself.
			if (!host.HttpClientsAdded)
				host.AddApiHttpClients(null, null);

			services.AddSingleton<CookieContainer>();

			// ToArray copies the matches first, because the loop below adds to this same
			// collection and must not modify it while enumerating.
			var t = services
				.Where(s => s.ServiceType.IsGenericType && s.ServiceType.GetGenericTypeDefinition().IsAssignableFrom(typeof(TokenContainer<>)))
				.ToArray();

			foreach (var ss in t)
			{
				var tokenType = ss.ServiceType.GenericTypeArguments[0];

				// The token type is skipped when any registered service type is assignable from
				// TokenProvider<T>, so a provider the caller registered is kept.
				var serviceTypeOrNone = services.FirstOrDefault(s => s.ServiceType.IsAssignableFrom(typeof(TokenProvider<>).MakeGenericType(tokenType)));

				if (serviceTypeOrNone == null)
				{
					services.AddSingleton(typeof(RateLimitProvider<>).MakeGenericType(tokenType));

					// TokenProvider<T> resolves to the same RateLimitProvider<T> singleton, so no
					// second instance is created.
					services.AddSingleton(typeof(TokenProvider<>).MakeGenericType(tokenType), s =>
					{
						return s.GetRequiredService(typeof(RateLimitProvider<>).MakeGenericType(tokenType));
					});
				}
			}
		}
	}
}
