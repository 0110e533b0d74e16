using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapTasks(WebApplication app, State state)
    {
    }
}
