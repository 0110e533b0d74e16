/*
 * Holds service configuration: BaseUrl, WebFormBaseUrl and IdentServiceBaseUrl, plus a separate
 * client id, secret and DDK for admin and for client use. Every string defaults to empty and both
 * nested option objects are created up front, so settings left unbound read as empty rather than
 * null.
 */
namespace obletec.zaldaTec.Options
{
    public class ZaldaTecOptions
    {
        public AdminOptions Admin { get; set; } = new AdminOptions();
        public ClientOptions Client { get; set; } = new ClientOptions();

        public string BaseUrl { get; set; } = string.Empty;
        public string WebFormBaseUrl { get; set; } = string.Empty;
        public string IdentServiceBaseUrl { get; set; } = string.Empty;

        public class AdminOptions
        {
            public string ClientId { get; set; } = string.Empty;
            public string ClientSecret { get; set; } = string.Empty;
            public string DDK { get; set; } = string.Empty;
        }

        public class ClientOptions
        {
            public string ClientId { get; set; } = string.Empty;
            public string ClientSecret { get; set; } = string.Empty;
            public string DDK { get; set; } = string.Empty;
        }
    }

}
