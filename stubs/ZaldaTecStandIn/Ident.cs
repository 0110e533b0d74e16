using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapIdent(WebApplication app, State state)
    {
    }
}
