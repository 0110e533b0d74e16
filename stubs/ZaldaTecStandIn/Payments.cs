using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapPayments(WebApplication app, State state)
    {
    }
}
