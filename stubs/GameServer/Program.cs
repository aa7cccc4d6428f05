// Game server stand-in: a plain stand-in for the game's own server, which is not available.
// Usage: dotnet run --project stubs/GameServer -- [port] [--withdraw-closed]

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 && int.TryParse(args[0], out var p) ? p : 5080;
            bool withdrawOpen = !args.Contains("--withdraw-closed");
            using var server = new GameServer(port, withdrawOpen);
            Console.WriteLine($"Game server stand-in listening on {server.BaseUrl}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
