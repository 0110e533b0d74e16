using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapAdmin(WebApplication app, State state)
    {
    }
}
