/*
 * Declares the HttpClient that each API interface extending IApi exposes.
 */
namespace io.zaldatec.kyc.Api 
{
    public interface IApi
    {
        System.Net.Http.HttpClient HttpClient { get; }
    }
}
