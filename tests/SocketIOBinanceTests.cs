/*
 * Drives the Socket.IO, Binance spot and Binance futures APIs by attaching each one to a
 * TsgcWebSocketClient, activating the client and recording every frame its OnMessage reports. The
 * API's Client is set before Active is turned on, and in the futures test the contract kind is set
 * before Client as well. Stream subscriptions are checked through the frames the client receives.
 * REST_API calls are checked through the text they return: for these calls it describes the
 * request built from the options, while a signed call without credentials returns an error body.
 * Once the client is deactivated, a later subscribe call returns -1.
 */
using System;
using System.Collections.Generic;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// The Socket.IO and Binance tabs' APIs hooked onto the shared client.
    /// </summary>
    public class SocketIOBinanceTests
    {
        [Fact]
        public void SocketIO_HandshakeThenChatFramesAreAnswered()
        {
            List<string> log = new List<string>();
            string headers = null;
            bool afterConnect = false;
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "chat.test", Port = 443 };
            client.OnMessage += (c, text) => log.Add(text);
            TsgcWSAPI_SocketIO socketio = new TsgcWSAPI_SocketIO();
            // Captures the headers of the opening request so the assertion can check its path and
            // query.
            socketio.OnHTTPRequest += (r) => headers = r.Headers;
            socketio.OnAfterConnect += () => afterConnect = true;
            // The API is hooked onto the client before activation, and the handshake and
            // afterConnect checks rely on it being attached when the connection starts.
            socketio.Client = client;
            client.Active = true;
            // The first frame registers the user name; the reply counts one user, and the next
            // chat message comes back carrying that name as username.
            client.WriteData("42[\"add user\", \"ann\"]");
            client.WriteData("42[\"new message\", \"hi\"]");
            client.Active = false;

            Assert.StartsWith("GET /socket.io/?EIO=", headers);
            Assert.True(afterConnect);
            // The first received frame is the session handshake, and the three after it arrive in
            // order: the connect answer, the login reply and the re-sent chat message.
            Assert.StartsWith("0{\"sid\":", log[0]);
            Assert.Equal(new[] { "40", "42[\"login\",{\"numUsers\":1}]", "42[\"new message\",{\"username\":\"ann\",\"message\":\"hi\"}]" },
                log.GetRange(1, 3));
        }

        [Fact]
        public void BinanceSpot_StreamsAnswerThroughTheClientAndRestFollowsTheOptions()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "stream.binance.com", Port = 9443 };
            client.OnMessage += (c, text) => log.Add(text);
            TsgcWSAPI_Binance binance = new TsgcWSAPI_Binance();
            binance.Client = client;
            client.Active = true;
            // Each subscribe or unsubscribe call gets a result frame whose id counts up from 1;
            // the kline subscription also yields one stream frame keyed by the lower-case symbol
            // and interval, and its data names the symbol in upper case.
            binance.SubscribeKLine("bnbbtc", TsgcWSBinanceChartIntervals.bci1m);
            binance.UnSubscribePartialBookDepth("bnbbtc", TsgcWSBinanceDepthLevels.bde5);

            Assert.Equal("{\"result\":null,\"id\":1}", log[0]);
            Assert.StartsWith("{\"stream\":\"bnbbtc@kline_1m\",\"data\":{\"E\":", log[1]);
            Assert.EndsWith(",\"s\":\"BNBBTC\"}}", log[1]);
            // After the unsubscribe only its id 2 answer arrives, so the range from index 2 holds
            // exactly one frame.
            Assert.Equal(new[] { "{\"result\":null,\"id\":2}" }, log.GetRange(2, log.Count - 2));

            Assert.True(binance.REST_API.Ping());
            // Start and end times of 0 leave startTime and endTime out of the query, while the
            // limit of 500 is passed through.
            Assert.Equal("{\"method\":\"GET\",\"url\":\"https://api.binance.com/api/v3/klines?symbol=BNBBTC&interval=1m&limit=500\"}",
                binance.REST_API.GetKLines("BNBBTC", TsgcHTTPBinanceChartIntervals.bcih1m, 0L, 0L, 500));
            // TestNet switches the REST host for the next call without a reconnect.
            binance.Binance.TestNet = true;
            Assert.Equal("{\"method\":\"GET\",\"url\":\"https://testnet.binance.vision/api/v3/depth?symbol=BNBBTC&limit=100\"}",
                binance.REST_API.GetOrderBook("BNBBTC", 100));
            client.Active = false;
            // With the client inactive, a subscribe sends nothing and returns -1.
            Assert.Equal(-1, binance.SubscribeTrades("bnbbtc"));
        }

        [Fact]
        public void BinanceFutures_MarkPriceStreamAndCoinContractsHost()
        {
            List<string> log = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient { Host = "fstream.binance.com", Port = 443 };
            client.OnMessage += (c, text) => log.Add(text);
            TsgcWSAPI_Binance_Futures futures = new TsgcWSAPI_Binance_Futures();
            // COIN contracts select the dapi.binance.com host and the /dapi/v1 path for REST
            // calls.
            futures.FuturesContracts = TsgcWSBinanceFuturesContracts.bfcCOIN;
            futures.Client = client;
            client.Active = true;
            futures.SubscribeMarkPrice("btcusd_perp");

            // Index 1 skips the subscription's result frame; the mark price stream name gains the
            // @1s suffix.
            Assert.StartsWith("{\"stream\":\"btcusd_perp@markPrice@1s\"", log[1]);
            // Zero start and end times are left out of the query, and the symbol is passed as
            // given.
            Assert.Equal("{\"method\":\"GET\",\"url\":\"https://dapi.binance.com/dapi/v1/fundingRate?symbol=BTCUSD_PERP&limit=100\"}",
                futures.REST_API.GetFundingRateHistory("BTCUSD_PERP", 0L, 0L, 100));
            client.Active = false;
        }

        [Fact]
        public void SignedCalls_AnswerAnErrorUntilKeyAndSecretAreSet()
        {
            List<string> errors = new List<string>();
            TsgcWebSocketClient client = new TsgcWebSocketClient();
            TsgcWSAPI_Binance_Futures futures = new TsgcWSAPI_Binance_Futures();
            futures.OnBinanceHTTPException += (s, e) => errors.Add(e.Message);
            futures.Client = client;
            client.Active = true;

            // Without key and secret the signed call returns the error body and raises
            // OnBinanceHTTPException once with its msg text.
            Assert.Equal("{\"code\":-2014,\"msg\":\"API-key format invalid.\"}", futures.REST_API.GetAccountBalance());
            Assert.Equal(new[] { "API-key format invalid." }, errors);

            futures.Binance.ApiKey = "k";
            futures.Binance.ApiSecret = "s";
            // With the credentials set, the client is cycled off and on before the signed call is
            // tried again.
            client.Active = false;
            client.Active = true;
            // The anchored pattern allows only a digit timestamp in the query and the key as
            // apiKey, so the secret appears nowhere in the returned text.
            Assert.Matches("^\\{\"method\":\"GET\",\"url\":\"https://fapi.binance.com/fapi/v1/balance\\?timestamp=\\d+\",\"apiKey\":\"k\"\\}$",
                futures.REST_API.GetAccountBalance());
            client.Active = false;
        }
    }
}
