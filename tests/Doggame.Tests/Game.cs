using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Device;
using FairyGUI;
using GameServer;
using UIDoggame;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Doggame.Tests
{
    // One game: the game server in-process, and the phone running the game on its own data folder.
    public sealed class Game : IDisposable
    {
        public readonly GameServer.GameServer server;
        public Phone phone;
        private readonly string data = Path.Combine(Path.GetTempPath(), "doggame-" + Guid.NewGuid().ToString("N"));

        public Game(bool withdrawOpen = true)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new GameServer.GameServer(port, withdrawOpen);
        }

        public UI_UIMain main { get { return UI_UIMain._inst; } }

        public Account account { get { return server.Accounts.Single(); } }

        public Game Start()
        {
            phone = new Phone(server.BaseUrl, data);
            phone.Start();
            phone.Run(3);
            return this;
        }

        public void Restart()
        {
            phone.Quit();
            Start();
        }

        // A first start whose guide the player has already been through.
        public Game StartPastGuide()
        {
            Start();
            Prefs.newPlayerGuideShowed = true;
            main.BackToMain();
            main.m_c2.selectedIndex = 1;
            return this;
        }

        // Plants the left (low-grade) or right (high-grade) seed from the seed panel.
        public void Plant(string side = "n72")
        {
            Tap("UIMain.n36");
            Tap("UIMain.n1.n72." + side + ".n75", 1.5f);
        }

        public void Tap(string path, float seconds = 1)
        {
            Assert.True(phone.Tap(path), "tap " + path);
            phone.Run(seconds);
        }

        // Runs the loop until the condition holds (at most 5 s of real time), for what UI_UIMain's
        // one-second tick on real time does.
        public void WaitUntil(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed.TotalSeconds < 5)
                phone.Run(0.1f);
            Assert.True(condition());
        }

        // The newest notice on screen.
        public string Notice()
        {
            return GRoot.inst.GetChildren().OfType<UI_noticePopComp>().LastOrDefault()?.m_n24.text;
        }

        public T Popup<T>() where T : GObject
        {
            return GRoot.inst.GetChildren().OfType<T>().LastOrDefault();
        }

        public int Logged(string line)
        {
            return phone.log.Count(l => l.Contains(line));
        }

        public string Text(string path)
        {
            return ((GTextField)Find(path)).text;
        }

        public GObject Find(string path)
        {
            GObject obj = main;
            foreach (string name in path.Split('.'))
                obj = ((GComponent)obj).GetChild(name);
            return obj;
        }

        public void Dispose()
        {
            phone?.Quit();
            server.Dispose();
            Directory.Delete(data, true);
        }
    }
}
