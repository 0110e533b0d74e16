using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapConfiguration(WebApplication app, State state)
    {
    }
}
