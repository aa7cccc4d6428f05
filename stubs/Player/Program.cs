// The start of the game on this machine: the phone stand-in (Phone.cs) at about 60 frames a
// second, reading `tap PATH`, `show` and `quit` lines on standard input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string server = AppConfig.serverUrl;
            string data = Path.Combine(Environment.CurrentDirectory, "playerdata");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--server")
                    server = args[i + 1].EndsWith("/") ? args[i + 1] : args[i + 1] + "/";
                else if (args[i] == "--data")
                    data = args[i + 1];
            }
            BlockingCollection<string> lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                    lines.Add(line);
                lines.Add("quit");
            }) { IsBackground = true }.Start();

            Phone phone = new Phone(server, data);
            phone.Start();
            Stopwatch clock = Stopwatch.StartNew();
            double last = 0;
            while (true)
            {
                double now = clock.Elapsed.TotalSeconds;
                // Each frame's time step is capped at 0.1 s, while Unity caps it by
                // Time.maximumDeltaTime, a third of a second by default.
                Host.Frame((float)Math.Min(now - last, 0.1));
                last = now;
                while (lines.TryTake(out string line))
                {
                    string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                    string command = words.Length > 0 ? words[0] : string.Empty;
                    if (command == "quit")
                    {
                        phone.Quit();
                        return 0;
                    }
                    if (command == "show")
                        Console.Write(phone.Show());
                    else if (command == "tap" && words.Length == 2)
                        phone.Tap(words[1]);
                    else if (command.Length > 0)
                        Console.WriteLine("commands: tap PATH | show | quit");
                }
                Thread.Sleep(Math.Max(0, 16 - (int)((clock.Elapsed.TotalSeconds - now) * 1000)));
            }
        }
    }
}
