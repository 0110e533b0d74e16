namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an ITaskResponseData.
    /// </summary>
    public interface ITaskResponse : IApiResponse<ITaskResponseData>
    {
    }
}
