/*
 * Runs each server type of the process against clients of the process, each test on its own port,
 * and compares a shared event log with an exact expected order. The tests cover WebSocket text and
 * binary exchange, broadcast channel filters, close codes from either side, basic authentication
 * with a handler override, the HTTP server answering a raw TCP request, a plain TCP echo, and
 * refusal of a non-WebSocket client. A client becoming active is expected to have finished its
 * handshake and any exchange it starts before the next line runs.
 */
using System.Collections.Generic;
using System.Text;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// Servers of the process and the clients that connect to them.
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// Prefixes every event with the client's name so several clients can share one log and
        /// still be told apart.
        /// </summary>
        private static TsgcWebSocketClient NewClient(int port, List<string> log, string name)
        {
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "127.0.0.1", Port = port };
            client.OnConnect += (c) => log.Add(name + " connect");
            client.OnMessage += (c, text) => log.Add(name + " got " + text);
            client.OnDisconnect += (c, code) => log.Add(name + " disconnect " + code);
            client.OnError += (c, error) => log.Add(name + " error " + error);
            return client;
        }

        [Fact]
        public void WebSocketServer_ConnectMessageAnswerCountDisconnectShutdown()
        {
            List<string> log = new List<string>();
            TobriRelerver server = new TobriRelerver { Port = 5101 };
            server.OnStartup += () => log.Add("startup");
            server.OnShutdown += () => log.Add("shutdown");
            server.OnConnect += (c) => log.Add("server connect");
            // Replies through the connection object the event delivers, so the answer goes only to
            // the sender.
            server.OnMessage += (c, text) => { log.Add("server got " + text); c.WriteData("re: " + text); };
            server.OnDisconnect += (c, code) => log.Add("server disconnect " + code);
            server.Active = true;
            Assert.True(server.Active);

            TsgcWebSocketClient client = NewClient(5101, log, "client");
            client.Active = true;
            client.WriteData("hi");
            // Count reflects live connections: 1 while the client is active and 0 right after it
            // goes inactive.
            Assert.Equal(1, server.Count());
            client.Active = false;
            Assert.Equal(0, server.Count());
            server.Active = false;

            // Expects the server's connect before the client's, the echo round trip in between,
            // and close code 1000 on both sides when the client disconnects.
            Assert.Equal(new[] { "startup", "server connect", "client connect", "server got hi", "client got re: hi",
                "server disconnect 1000", "client disconnect 1000", "shutdown" }, log);
        }

        [Fact]
        public void WebSocketServer_ExchangesBytesBothWays()
        {
            // The array holds zero bytes and 127, 128 and 255. The server's reply ends with the
            // received length, which is 8 for this array.
            byte[] sent = { 0, 1, 2, 127, 128, 255, 0, 42 }, received = null, answer = null;
            TobriRelerver server = new TobriRelerver { Port = 5109 };
            server.OnBinary += (c, bytes) => { received = bytes; c.WriteData(new byte[] { 255, 0, (byte)bytes.Length }); };
            server.Active = true;
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5109 };
            client.OnBinary += (c, bytes) => answer = bytes;
            client.Active = true;
            client.WriteData(sent);
            server.Active = false;

            Assert.Equal(sent, received);
            Assert.Equal(new byte[] { 255, 0, 8 }, answer);
        }

        [Fact]
        public void Broadcast_HonoursChannelIncludeAndExclude()
        {
            List<string> log = new List<string>();
            List<TsgcWSConnection> conns = new List<TsgcWSConnection>();
            TobriRelerver server = new TobriRelerver { Port = 5102 };
            // Connections are stored in the order they arrive, so conns[0], conns[1] and conns[2]
            // belong to a, b and c.
            server.OnConnect += (c) => conns.Add(c);
            server.Active = true;
            TsgcWebSocketClient a = NewClient(5102, log, "a"), b = NewClient(5102, log, "b"), c3 = NewClient(5102, log, "c");
            a.Active = true;
            b.Active = true;
            c3.Active = true;
            // Only a's connection joins the "news" channel.
            conns[0].Subscribe("news");
            // Clearing the log leaves only the lines produced by the broadcasts below.
            log.Clear();

            server.Broadcast("all");
            server.Broadcast("news only", "news");
            // The fourth argument excludes a connection by Guid and the fifth limits delivery to
            // one. For example, "not b" reaches c and a only, and "only c" reaches c alone.
            server.Broadcast("not b", "", "", conns[1].Guid);
            server.Broadcast("only c", "", "", "", conns[2].Guid);
            server.Active = false;

            // Delivery within each broadcast is expected in the order c, b, a. Only the first
            // seven lines are compared because the shutdown disconnect lines follow them.
            Assert.Equal(new[] { "c got all", "b got all", "a got all", "a got news only", "c got not b", "a got not b", "c got only c" },
                log.GetRange(0, 7));
            // Stopping the server closes client connections with code 1001.
            Assert.Contains("a disconnect 1001", log);
        }

        [Fact]
        public void ServerDisconnect_GivesItsCodeToBothSides()
        {
            List<string> log = new List<string>();
            TobriRelerver server = new TobriRelerver { Port = 5103 };
            // Closing inside the server's OnConnect with 4000 means the expected log has no
            // "client connect" line, and both sides report 4000.
            server.OnConnect += (c) => c.Disconnect(4000);
            server.OnDisconnect += (c, code) => log.Add("server disconnect " + code);
            server.Active = true;
            Assert.True(server.Active); // no OnStartup handler: Active still follows the engine
            TsgcWebSocketClient client = NewClient(5103, log, "client");
            client.Active = true;
            server.Active = false;
            Assert.Equal(new[] { "server disconnect 4000", "client disconnect 4000" }, log);
            Assert.False(client.Active);
            Assert.False(server.Active);
        }

        [Fact]
        public void BasicAuthentication_RefusedUserIsDisconnected()
        {
            List<string> log = new List<string>();
            TobriRelerver server = new TobriRelerver { Port = 5104 };
            server.Authentication.Enabled = true;
            server.Authentication.Basic.Enabled = true;
            // Users are given as user=password. The engine's verdict reaches the handler as ok,
            // which the handler may overwrite.
            server.Authentication.AuthUsers = "ann=secret";
            server.OnAuthentication += (TsgcWSConnection c, string user, string password, ref bool ok) =>
            {
                log.Add("auth " + user + " " + ok);
                // bob is not in AuthUsers, so ok arrives False, and setting it to true accepts him
                // anyway.
                if (user == "bob") ok = true;
            };
            server.Active = true;

            foreach (string[] credentials in new[] { new[] { "ann", "secret" }, new[] { "ann", "wrong" }, new[] { "bob", "x" } })
            {
                TsgcWebSocketClient client = NewClient(5104, log, credentials[0]);
                client.Authentication.Enabled = true;
                client.Authentication.User = credentials[0];
                client.Authentication.Password = credentials[1];
                client.Active = true;
                client.Active = false;
            }
            server.Active = false;

            // ann with the wrong password gets OnError "401 Unauthorized" and then a disconnect
            // with code 1008, with no connect line.
            Assert.Equal(new[] { "auth ann True", "ann connect", "ann disconnect 1000", "auth ann False", "ann error 401 Unauthorized",
                "ann disconnect 1008", "auth bob False", "bob connect", "bob disconnect 1000" }, log);
        }

        [Fact]
        public void HTTPServer_AnswersARequestWithTheHandlersResponse()
        {
            List<string> log = new List<string>();
            TsgcWebSocketHTTPServer server = new TsgcWebSocketHTTPServer { Port = 5105 };
            // The response is passed by ref, and whatever the handler sets in it becomes the
            // reply.
            server.OnCommandGet += (TsgcWSConnection c, TsgcWSHTTPRequestInfo request, ref TsgcWSHTTPResponseInfo response) =>
            {
                log.Add(request.Method + " " + request.Document + " | " + request.Headers);
                response.ContentText = "<b>" + request.Document + "</b>";
                response.ContentType = "text/plain";
            };
            server.Active = true;

            // A raw TCP client writes the HTTP request by hand, so the test sees the exact bytes
            // the server answers with.
            TsgcTCPClient tcp = new TsgcTCPClient { Host = "127.0.0.1", Port = 5105 };
            tcp.OnConnect += (c) => c.WriteData("GET /index.html HTTP/1.1\r\nHost: localhost\r\n\r\n");
            tcp.OnMessage += (c, text) => log.Add(text);
            tcp.Active = true;
            tcp.Active = false;
            server.Active = false;

            Assert.Equal(new[] { "GET /index.html | Host: localhost",
                "HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 18\r\n\r\n<b>/index.html</b>" }, log);
        }

        [Fact]
        public void HTTPServer_WithoutAHandlerAnswers404()
        {
            List<string> log = new List<string>();
            TsgcWebSocketHTTPServer server = new TsgcWebSocketHTTPServer { Port = 5106 };
            server.Active = true;
            TsgcTCPClient tcp = new TsgcTCPClient { Host = "127.0.0.1", Port = 5106 };
            tcp.OnConnect += (c) => c.WriteData("POST /x HTTP/1.1\r\n\r\nbody");
            // Keeps only the status line, up to the first '\r'.
            tcp.OnMessage += (c, text) => log.Add(text.Substring(0, text.IndexOf('\r')));
            tcp.Active = true;
            tcp.Active = false;
            server.Active = false;
            Assert.Equal(new[] { "HTTP/1.1 404 Not Found" }, log);
        }

        [Fact]
        public void TCP_ClientAndServerExchangeTextBothWays()
        {
            List<string> log = new List<string>();
            TsgcTCPServer server = new TsgcTCPServer { Port = 5107 };
            // Echoes the text in upper case, so the client line proves the answer came from the
            // server.
            server.OnMessage += (c, text) => { log.Add("server got " + text); c.WriteData(text.ToUpper()); };
            server.OnDisconnect += (c, code) => log.Add("server disconnect");
            server.Active = true;
            TsgcTCPClient tcp = new TsgcTCPClient { Host = "127.0.0.1", Port = 5107 };
            tcp.OnConnect += (c) => c.WriteData("ping");
            tcp.OnMessage += (c, text) => log.Add("client got " + text);
            tcp.Active = true;
            Assert.True(tcp.Active);
            tcp.Active = false;
            server.Active = false;
            Assert.Equal(new[] { "server got ping", "client got PING", "server disconnect" }, log);
        }

        [Fact]
        public void WebSocketServer_RefusesARawClientUnlessUnknownProtocolAccepts()
        {
            List<string> log = new List<string>();
            TobriRelerver server = new TobriRelerver { Port = 5108 };
            bool accept = false;
            // ok takes the value of accept at the time of each connection. The first attempt is
            // refused with "Unknown protocol" and the second, made after accept is set, connects.
            server.OnUnknownProtocol += (TsgcWSConnection c, ref bool ok) => ok = accept;
            server.Active = true;
            TsgcTCPClient tcp = new TsgcTCPClient { Host = "127.0.0.1", Port = 5108 };
            tcp.OnError += (c, e) => log.Add(e);
            tcp.OnConnect += (c) => log.Add("connect");
            tcp.Active = true;
            accept = true;
            tcp.Active = true;
            tcp.Active = false;
            server.Active = false;
            Assert.Equal(new[] { "Unknown protocol", "connect" }, log);
        }
    }
}
