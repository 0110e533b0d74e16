namespace obletec.zaldaTec.Contracts.Responses
{
    /// <summary>
    /// Response whose Data is an ITasksResponseData.
    /// </summary>
    public interface IGetTasksResponse : IApiResponse<ITasksResponseData>
    {
    }
}
