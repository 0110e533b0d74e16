using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapBankConnections(WebApplication app, State state)
    {
    }
}
