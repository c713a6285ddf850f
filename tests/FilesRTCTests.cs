/*
 * Runs the Files protocol and the WebRTC signalling protocol end to end over loopback, each test
 * on its own port so its server does not meet another test's. Each test builds a server, attaches
 * a protocol and its handlers, and activates it. It then connects one or two clients, acts, and
 * deactivates everything before asserting. Events go into one list, and the exact order of that
 * list is what the asserts check, so they rely on every event having fired by the time the clients
 * and server are switched off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// The Files protocol on both sides of a connection, and the server
    /// signalling protocols.
    /// </summary>
    public class FilesRTCTests
    {
        /// <summary>
        /// Creates a new, uniquely named directory under the temp folder, so each test starts with
        /// an empty target and its files never meet another test's.
        /// </summary>
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obriRel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FileFromClientToServer_IsAuthorizedFragmentedAndSaved()
        {
            List<string> log = new List<string>();
            string source = Path.Combine(NewDir(), "data.bin"), target = NewDir();
            File.WriteAllBytes(source, new byte[2500]);
            TobriRelerver server = new TobriRelerver { Port = 5201 };
            TsgcWSPServer_Files serverFiles = new TsgcWSPServer_Files { Server = server };
            serverFiles.Files.SaveDirectory = target;
            // The handler renames the incoming file and leaves accept as it came in; the expected
            // log shows the server saving under the new name.
            serverFiles.OnFileReceivedAuthorization += (TsgcWSConnection c, TsgcWSMessageFile f, ref string name, ref bool accept) =>
            {
                log.Add("authorize " + name);
                name = "renamed.bin";
            };
            // FilePosition is the count of bytes received so far. A 2500-byte file sent with
            // BufferSize 1000 therefore logs 1000, 2000 and 2500.
            serverFiles.OnFileReceivedFragment += (TsgcWSConnection c, TsgcWSMessageFile f, ref bool cancel) => log.Add("fragment " + f.FilePosition);
            serverFiles.OnFileReceived += (c, f) => log.Add("received " + f.FileName + " " + f.FileSize + " " + f.QoS);
            server.Active = true;

            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5201 };
            TsgcWSPClient_Files files = new TsgcWSPClient_Files { Client = client };
            files.Files.BufferSize = 1000;
            // The QoS level travels with the file: the server's received event reports qosLevel2,
            // and the client logs an acknowledgment after its sent event.
            files.Files.QoS.Level = TwsQoS.qosLevel2;
            files.OnFileBeforeSent += (f) => log.Add("before " + f.FileName);
            files.OnFileSent += (c, f) => log.Add("sent");
            files.OnFileSentAcknowledgment += (c, f) => log.Add("acknowledged");
            client.Active = true;
            files.SendFile(source);
            client.Active = false;
            server.Active = false;

            // Order expected: the client's before-send, the server's authorization under the
            // original name, three fragments, the server's receipt under the new name, then the
            // client's sent and acknowledged events.
            Assert.Equal(new[] { "before data.bin", "authorize data.bin", "fragment 1000", "fragment 2000", "fragment 2500",
                "received renamed.bin 2500 qosLevel2", "sent", "acknowledged" }, log);
            Assert.Equal(2500, new FileInfo(Path.Combine(target, "renamed.bin")).Length);
        }

        [Fact]
        public void FileFromServerToClient_ReachesTheConnectionsFilesProtocol()
        {
            List<string> log = new List<string>();
            string source = Path.Combine(NewDir(), "hello.txt"), target = NewDir();
            File.WriteAllText(source, "hello file");
            TobriRelerver server = new TobriRelerver { Port = 5202 };
            TsgcWSPServer_Files serverFiles = new TsgcWSPServer_Files { Server = server };
            // The server sends the file as soon as a client connects, so activating the client
            // alone starts the transfer; c.Guid addresses that one connection.
            serverFiles.OnConnect += (c) => serverFiles.SendFile(c.Guid, source);
            serverFiles.OnFileSent += (c, f) => log.Add("server sent " + f.FileName);
            server.Active = true;
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5202 };
            TsgcWSPClient_Files files = new TsgcWSPClient_Files { Client = client };
            files.Files.SaveDirectory = target;
            files.OnFileReceived += (c, f) => log.Add("client received " + f.FileName + " " + f.FileSize);
            client.Active = true;
            client.Active = false;
            server.Active = false;

            // The client's receipt is logged before the server's sent event; 10 is the byte length
            // of "hello file" as File.WriteAllText writes it.
            Assert.Equal(new[] { "client received hello.txt 10", "server sent hello.txt" }, log);
            Assert.Equal("hello file", File.ReadAllText(Path.Combine(target, "hello.txt")));
        }

        [Fact]
        public void RefusedFile_GivesErrorsOnBothSidesAndWritesNothing()
        {
            List<string> log = new List<string>();
            string source = Path.Combine(NewDir(), "no.txt"), target = NewDir();
            File.WriteAllText(source, "x");
            TobriRelerver server = new TobriRelerver { Port = 5203 };
            TsgcWSPServer_Files serverFiles = new TsgcWSPServer_Files { Server = server };
            serverFiles.Files.SaveDirectory = target;
            serverFiles.OnFileReceivedAuthorization += (TsgcWSConnection c, TsgcWSMessageFile f, ref string name, ref bool accept) => accept = false;
            serverFiles.OnFileReceivedError += (c, f, e) => log.Add("server " + e);
            server.Active = true;
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5203 };
            TsgcWSPClient_Files files = new TsgcWSPClient_Files { Client = client };
            files.OnFileSentError += (c, f, e) => log.Add("client " + e);
            client.Active = true;
            files.SendFile(source);
            client.Active = false;
            server.Active = false;

            // Both sides report the same "File refused" text, the server first, and nothing
            // reaches the target directory.
            Assert.Equal(new[] { "server File refused", "client File refused" }, log);
            Assert.Empty(Directory.GetFiles(target));

            // A file from the server that the client refuses is not written either.
            log.Clear();
            // The same objects are reused for the reverse direction. Handlers from the first half
            // stay attached, and this new OnConnect sends the file as soon as the client connects.
            serverFiles.OnConnect += (c) => serverFiles.SendFile(c.Guid, source);
            serverFiles.OnFileSentError += (c, f, e) => log.Add("server " + e);
            files.Files.SaveDirectory = target;
            // Now the client refuses. Both sides save into target, so an empty directory shows
            // that neither side wrote the file.
            files.OnFileReceivedAuthorization += (TsgcWSConnection c, TsgcWSMessageFile f, ref string name, ref bool accept) => accept = false;
            files.OnFileReceivedError += (c, f, e) => log.Add("client " + e);
            server.Active = true;
            client.Active = true;
            client.Active = false;
            server.Active = false;

            // In this direction the refusing client logs first, then the sending server.
            Assert.Equal(new[] { "client File refused", "server File refused" }, log);
            Assert.Empty(Directory.GetFiles(target));
        }

        [Fact]
        public void RawMessageHandled_KeepsTheMessageFromTheProtocol()
        {
            List<string> log = new List<string>();
            TobriRelerver server = new TobriRelerver { Port = 5205 };
            TsgcWSPServer_Files files = new TsgcWSPServer_Files { Server = server };
            // Setting handled to true for "skip" stops that message before OnMessage, so only
            // "keep" is logged; any other text leaves handled false.
            files.OnRawMessage += (TsgcWSConnection c, string text, ref bool handled) => handled = text == "skip";
            files.OnMessage += (c, text) => log.Add(text);
            server.Active = true;
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5205 };
            client.Active = true;
            // The client has no protocol attached and sends the raw text.
            client.WriteData("skip");
            client.WriteData("keep");
            client.Active = false;
            server.Active = false;
            Assert.Equal(new[] { "keep" }, log);
        }

        [Fact]
        public void WebRTC_GetsConnectionEventsAndRelaysSignallingToTheOtherClients()
        {
            List<string> log = new List<string>();
            TobriRelerver server = new TobriRelerver { Port = 5204 };
            TsgcWSPServer_WebRTC webrtc = new TsgcWSPServer_WebRTC { Server = server };
            webrtc.OnConnect += (c) => log.Add("webrtc connect");
            webrtc.OnMessage += (c, text) => log.Add("webrtc message " + text);
            webrtc.OnDisconnect += (c, code) => log.Add("webrtc disconnect");
            server.Active = true;
            TsgcWebSocketClient a = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5204 };
            TsgcWebSocketClient b = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5204 };
            b.OnMessage += (c, text) => log.Add("b got " + text);
            a.Active = true;
            b.Active = true;
            // The WebRTC protocol receives a's message first, then b, the other connected client,
            // gets it relayed.
            a.WriteData("{\"offer\":1}");
            a.Active = false;
            b.Active = false;
            server.Active = false;

            // Each of the two clients gives one connect and one disconnect event on the server
            // protocol.
            Assert.Equal(new[] { "webrtc connect", "webrtc connect", "webrtc message {\"offer\":1}", "b got {\"offer\":1}",
                "webrtc disconnect", "webrtc disconnect" }, log);
        }
    }
}
