/*
 * Drives TsgcWebSocketClient by setting Host, Port and Options, toggling Active and calling
 * WriteData, then checks the order in which OnConnect, OnMessage, OnDisconnect and OnException
 * fire. Text sent while the client is active comes back through OnMessage. Each connection object
 * describes its endpoint and can also write through its client. The assembly-level attribute turns
 * off parallel runs for every test class in this assembly.
 */
using System;
using System.Collections.Generic;
using ixveno.obriRel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// The WebSocket tab's client, driven as Form1 drives it, against the echo peer.
    /// </summary>
    public class WebSocketClientTests
    {
        [Fact]
        public void StartSendStop_LogsConnectEchoAndDisconnect()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            client.OnConnect += (c) => log.Add("#connected: " + c.IP);
            client.OnMessage += (c, text) => log.Add(text);
            client.OnDisconnect += (c, code) => log.Add("Disconnected (" + code + "): " + c.IP);

            client.Host = "127.0.0.1";
            // The port is parsed from text, as a form field would supply it.
            client.Port = int.Parse("2052");
            client.Options.Parameters = "/";
            client.Active = true;
            Assert.True(client.Active);
            client.WriteData("hello");
            // Deactivating raises OnDisconnect with close code 1000 after the echoed message.
            client.Active = false;

            Assert.False(client.Active);
            Assert.Equal(new[] { "#connected: 127.0.0.1", "hello", "Disconnected (1000): 127.0.0.1" }, log);
        }

        [Fact]
        public void ConnectionText_CarriesGuidIpAndPortOfTheOptions()
        {
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            TsgcWSConnection seen = null;
            client.OnConnect += (c) => seen = c;
            client.Host = "echo.test";
            client.Port = 8081;
            client.Active = true;
            client.Active = false;
            Assert.Equal("echo.test", seen.IP);
            Assert.Equal(8081, seen.Port);
            // The Guid text is in braced form, so it opens with a brace.
            Assert.StartsWith("{", seen.Guid);
        }

        [Fact]
        public void WriteWhileDisconnected_SendsNothing()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            client.OnMessage += (c, text) => log.Add(text);
            client.Active = true;
            client.Active = false;
            // Writing after deactivation neither throws nor produces an echo.
            client.WriteData("late");
            Assert.Empty(log);
        }

        [Fact]
        public void ConnectionWriteData_AnswersThroughTheOwningClient()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            // Writing from the connection inside OnConnect goes through the client that owns it,
            // so the echo reaches that client's OnMessage.
            client.OnConnect += (c) => c.WriteData("from connection");
            client.OnMessage += (c, text) => log.Add(text);
            client.Active = true;
            client.Active = false;
            Assert.Equal(new[] { "from connection" }, log);
        }

        [Fact]
        public void HandlerException_GoesToOnException()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            // With neNoSync, the exception thrown in OnConnect reaches OnException instead of
            // escaping the Active setter.
            client.NotifyEvents = TwsNotifyEvent.neNoSync;
            client.OnConnect += (c) => { throw new InvalidOperationException("boom"); };
            client.OnException += (c, e) => log.Add(e.Message);
            client.Active = true;
            client.Active = false;
            Assert.Equal(new[] { "boom" }, log);
        }
    }
}
