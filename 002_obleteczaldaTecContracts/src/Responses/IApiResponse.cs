/*
 * Generic envelope holding Data of any type T, a Success flag and an optional ErrorMessage.
 */
namespace obletec.zaldaTec.Contracts.Responses
{
    public interface IApiResponse<T>
    {
        T Data { get; set; }

        bool Success { get; set; }

        string? ErrorMessage { get; set; }
    }
}
