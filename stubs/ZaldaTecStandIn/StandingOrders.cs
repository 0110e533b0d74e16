using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapStandingOrders(WebApplication app, State state)
    {
    }
}
