using Microsoft.AspNetCore.Builder;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    static void MapTransactions(WebApplication app, State state)
    {
    }
}
