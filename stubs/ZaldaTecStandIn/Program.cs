// Starts the stand-in server; see StandIn.cs. Example: dotnet run --project stubs/ZaldaTecStandIn --urls http://127.0.0.1:5080
ZaldaTecStandIn.StandIn.Build(args).Run();
