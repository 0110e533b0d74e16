namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as web form TaskPayload.ErrorCodeEnum; 001 casts between them by number.
    /// </summary>
    public enum TaskPayloadErrorCodeEnum
    {
    }
}
