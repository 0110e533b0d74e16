/*
 * Order initiation states numbered from 1, so the default value 0 names no member.
 */
namespace obletec.zaldaTec.Contracts.Enums
{
    public enum V2OrderInitiationStatus
    {
        OPEN = 1,
        PENDING = 2,
        SUCCESSFUL = 3,
        NOT_SUCCESSFUL = 4,
        DISCARDED = 5,
        UNKNOWN = 6
    }
}
