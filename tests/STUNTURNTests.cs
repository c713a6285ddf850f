/*
 * Exercises STUN and TURN servers and clients on loopback, each test on its own port. The STUN
 * tests cover binding, refusal, an unreachable server and event handlers that throw. The TURN
 * tests follow allocation through permissions, indications, channel binds and refresh, and also a
 * refused allocation. Events from both sides go into one log, prefixed by side or client name, so
 * a single expected sequence checks their order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// STUN binding and TURN relaying against servers of the process.
    /// </summary>
    public class STUNTURNTests
    {
        [Fact]
        public void STUN_BindingGivesTheClientsAddress()
        {
            List<string> log = new List<string>();
            TsgcSTUNServer server = new TsgcSTUNServer { Port = 3501 };
            // The server logs the address it sees the request come from.
            server.OnSTUNRequestSuccess += (object s, TsgcSocketConnection socket, TsgcSTUN_Message rq, TsgcSTUN_Message rs, ref bool accept) =>
                log.Add("request from " + socket.IP + ":" + socket.Port);
            server.Active = true;
            TsgcSTUNClient client = new TsgcSTUNClient { Host = "127.0.0.1", Port = 3501 };
            client.OnSTUNResponseSuccess += (s, socket, m, binding) => log.Add("binding " + binding.RemoteIP + ":" + binding.RemotePort);
            client.SendRequest();
            server.Active = false;

            Assert.Equal(2, log.Count);
            // The client's binding carries the address the server saw, so after swapping the
            // prefix the two lines must be equal.
            Assert.Equal(log[0].Replace("request from", "binding"), log[1]);
        }

        [Fact]
        public void STUN_RefusedAndUnreachableRequests()
        {
            List<string> log = new List<string>();
            TsgcSTUNServer server = new TsgcSTUNServer { Port = 3502 };
            // Setting accept to false turns the request into an error response, which the client
            // reports as 403 Forbidden.
            server.OnSTUNRequestSuccess += (object s, TsgcSocketConnection socket, TsgcSTUN_Message rq, TsgcSTUN_Message rs, ref bool accept) => accept = false;
            server.Active = true;
            TsgcSTUNClient client = new TsgcSTUNClient { Host = "127.0.0.1", Port = 3502 };
            client.OnSTUNResponseError += (s, socket, m, error) => log.Add(error.Code + " " + error.Reason);
            client.OnSTUNException += (s, e) => log.Add("exception");
            client.SendRequest();
            server.Active = false;
            // Sent after the server stopped: no response arrives, and the client raises
            // OnSTUNException instead of an error event.
            client.SendRequest();

            Assert.Equal(new[] { "403 Forbidden", "exception" }, log);
        }

        [Fact]
        public void STUN_AThrowingExceptionHandlerIsCalledOnceOnEachSide()
        {
            List<string> log = new List<string>();
            TsgcSTUNServer server = new TsgcSTUNServer { Port = 3505, NotifyEvents = TwsNotifyEvent.neNoSync };
            server.OnSTUNRequestSuccess += (object s, TsgcSocketConnection socket, TsgcSTUN_Message rq, TsgcSTUN_Message rs, ref bool accept) =>
                throw new InvalidOperationException("request handler failed");
            // This exception handler throws in turn. The log expects a single server line, so that
            // second exception is not reported back through the handler.
            server.OnSTUNException += (s, e) => { log.Add("server " + e.Message); throw new InvalidOperationException("server handler failed"); };
            server.Active = true;
            TsgcSTUNClient client = new TsgcSTUNClient { Host = "127.0.0.1", Port = 3505, NotifyEvents = TwsNotifyEvent.neNoSync };
            client.OnSTUNResponseSuccess += (s, socket, m, binding) => throw new InvalidOperationException("response handler failed");
            client.OnSTUNException += (s, e) => { log.Add("client " + e.Message); throw new InvalidOperationException("client handler failed"); };
            client.SendRequest();
            server.Active = false;

            // The client's success handler ran even though the server's request handler threw, so
            // the response was still sent. Each side logs only its first handler's exception,
            // once.
            Assert.Equal(new[] { "server request handler failed", "client response handler failed" }, log);
        }

        private static TsgcTURNClient NewTURN(int port, List<string> log, string name)
        {
            TsgcTURNClient client = new TsgcTURNClient { Host = "127.0.0.1", Port = port };
            // Each handler prefixes its line with the client's name, so two clients can share one
            // log.
            client.OnTURNAllocate += (s, socket, m, a) => log.Add(name + " relayed " + a.RelayedIP + ":" + a.RelayedPort);
            client.OnTURNCreatePermission += (s, socket, m, p) => log.Add(name + " permission " + p.IPAddresses);
            client.OnTURNChannelBind += (s, socket, m, b) => log.Add(name + " channel " + b.Channel + " " + b.Port);
            client.OnTURNDataIndication += (s, socket, m, d) => log.Add(name + " data from " + d.PeerPort + ": " + Encoding.UTF8.GetString(d.Data));
            client.OnTURNChannelData += (s, socket, d) => log.Add(name + " channel data " + d.ChannelID + ": " + Encoding.UTF8.GetString(d.Data));
            client.OnTURNRefresh += (s, socket, m, r) => log.Add(name + " refresh " + r.LifeTime);
            client.OnSTUNResponseError += (s, socket, m, e) => log.Add(name + " error " + e.Code);
            return client;
        }

        [Fact]
        public void TURN_AllocatePermitAndRelayBetweenTwoClients()
        {
            List<string> log = new List<string>();
            TsgcTURNServer server = new TsgcTURNServer { Port = 3503 };
            server.OnTURNCreateAllocation += (s, socket, a) => log.Add("server allocation " + a.RelayPort);
            server.OnTURNMessageDiscarded += (s, socket, method, m, reason) => log.Add("discarded " + method + ": " + reason);
            server.Active = true;
            TsgcTURNClient a = NewTURN(3503, log, "a"), b = NewTURN(3503, log, "b");
            a.Allocate();
            b.Allocate();
            // Sent to b's relay port before any permission exists. The server discards it and logs
            // a reason, and a gets no event for it.
            a.SendIndication("127.0.0.1", 49153, "too early");
            a.CreatePermission("127.0.0.1");
            b.CreatePermission("127.0.0.1");
            // With the permissions in place, the indication is relayed, and b sees it as coming
            // from 49152, a's relay port.
            a.SendIndication("127.0.0.1", 49153, "hi b");
            // Each client binds a channel to the other's relay port, and both are given channel
            // 16384.
            b.ChannelBind("127.0.0.1", 49152);
            a.ChannelBind("127.0.0.1", 49153);
            // 0x4000 equals 16384, a's channel to b's relay port, and b receives the data on its
            // own channel 16384.
            a.SendChannelData(0x4000, "over channel");
            // A refresh asking for lifetime 0 is answered with lifetime 0.
            a.Refresh(0);
            server.Active = false;

            // Relay ports are handed out in allocation order: 49152 for a, then 49153 for b.
            Assert.Equal(new[] { "server allocation 49152", "a relayed 127.0.0.1:49152", "server allocation 49153", "b relayed 127.0.0.1:49153",
                "discarded stmmSend: No permission for the peer", "a permission 127.0.0.1", "b permission 127.0.0.1",
                "b data from 49152: hi b", "b channel 16384 49152", "a channel 16384 49153", "b channel data 16384: over channel",
                "a refresh 0" }, log);
        }

        [Fact]
        public void TURN_RefusedAllocationGivesAnError()
        {
            List<string> log = new List<string>();
            TsgcTURNServer server = new TsgcTURNServer { Port = 3504 };
            // Setting reject to true refuses every allocation, which the client sees as error 403.
            server.OnTURNBeforeAllocate += (object s, TsgcSocketConnection socket, string ip, int port, ref bool reject) => reject = true;
            server.Active = true;
            TsgcTURNClient a = NewTURN(3504, log, "a");
            a.Allocate();
            // Asking for a permission after the refused allocation fails as well, with error 437.
            a.CreatePermission("127.0.0.1");
            server.Active = false;
            Assert.Equal(new[] { "a error 403", "a error 437" }, log);
        }
    }
}
