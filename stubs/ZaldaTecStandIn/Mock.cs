using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapMock(WebApplication app, State state)
    {
    }
}
