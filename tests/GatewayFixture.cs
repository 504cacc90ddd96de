using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GatewayStub;
using SmsCLibrary;
using SmsCLibrary.Config;
using SmsCLibrary.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClipboardSms.Tests
{
    /// <summary>
    /// The gateway stand-in on a free loopback port, with the program's settings and account
    /// pointed at it.
    /// </summary>
    public class GatewayFixture : IDisposable
    {
        public const string User = "demo";
        public const string Password = "geheim";
        private readonly string outbox;
        private readonly Gateway gateway;

        public GatewayFixture()
        {
            // test.runsettings gives the tests a temp folder of their own.
            Directory.CreateDirectory(Path.GetTempPath());
            outbox = Path.GetTempFileName();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            gateway = new Gateway(User, Password, 25.00m, outbox);
            gateway.Start(port);
            Settings.Default["SmsCLibrary_SmsCSoap_Send"] = "http://127.0.0.1:" + port + "/Send.asmx";
            Settings.Default["SmsCLibrary_SmsCSoap_Information"] = "http://127.0.0.1:" + port + "/Information.asmx";
            Singleton<SMSCAccount>.UniqueInstance.Serial = User;
            Singleton<SMSCAccount>.UniqueInstance.Password = Password;
            Singleton<ProxyConfig>.UniqueInstance.OwnProxyHostIsSet = 0;
        }

        /// <summary>
        /// The outbox lines written since the given count: job id, type, sender, number, send
        /// date, text.
        /// </summary>
        public string[][] SentSince(int count)
        {
            return Sent().Skip(count).Select(l => l.Split('\t')).ToArray();
        }

        public string[] Sent()
        {
            return File.ReadAllLines(outbox);
        }

        public void Dispose()
        {
            gateway.Stop();
            File.Delete(outbox);
        }
    }

    [CollectionDefinition("Gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayFixture>
    {
    }
}
