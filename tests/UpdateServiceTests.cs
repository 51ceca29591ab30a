/*
 * Checks UpdateCheck against a local HttpListener and against a port with nothing behind it,
 * pointing the UpdateUrl setting at the loopback address first.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using EvsaRel.Properties;
using Xunit;

namespace EvsaRel.Tests
{
    public class UpdateServiceTests
    {
        internal static int FreePort()
        {
            // Port 0 lets the system choose a free port, and the listener is stopped at once so
            // the caller can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static string PointAtLoopback()
        {
            string url = $"http://127.0.0.1:{FreePort()}/update/";
            // UpdateUrl has no setter, so it is written through the settings indexer; the trailing
            // slash is required in an HttpListener prefix.
            Settings.Default["UpdateUrl"] = url;
            return url;
        }

        [Fact]
        public async Task ReportsTheServersLatestVersion()
        {
            using var server = new HttpListener();
            server.Prefixes.Add(PointAtLoopback());
            server.Start();
            var answered = server.GetContextAsync().ContinueWith(t =>
            {
                // Field names cased unlike UpdateResponse's, as the server may send them.
                byte[] body = Encoding.UTF8.GetBytes("{\"result\":\"OK\",\"Version\":\"1.2.0\"}");
                t.Result.Response.ContentType = "application/json";
                t.Result.Response.OutputStream.Write(body, 0, body.Length);
                t.Result.Response.Close();
            });

            var response = await UpdateService.UpdateCheck();
            // Awaiting the handler makes any error inside it fail this test.
            await answered;

            Assert.Equal("OK", response.Result);
            Assert.True(new Version(response.version) > UpdateService.CurrentVersion);
            Assert.False(new Version("1.0.0") > UpdateService.CurrentVersion);
        }

        [Fact]
        public async Task NoServerGivesFailWithMessage()
        {
            PointAtLoopback();

            var response = await UpdateService.UpdateCheck();

            Assert.Equal("FAIL", response.Result);
            Assert.False(string.IsNullOrEmpty(response.message));
        }
    }
}
