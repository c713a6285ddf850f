/*
 * Runs OAuth2 and JWT authentication end to end inside one process. Each test starts a server on
 * its own port with authentication enabled and a server-side OAuth2 or JWT component attached. It
 * then points a client at that server and records every event as a short fixed string in one
 * shared log list. The assertions compare that log's exact order and text, so the expected arrays
 * also fix the order in which server-side and client-side events are raised.
 */
using System;
using System.Collections.Generic;
using ixveno.obriRel;
using Xunit;

namespace ixvenoobriRel.Tests
{
    /// <summary>
    /// OAuth2 grants against a server of the process, and WebSocket clients that
    /// authenticate with an OAuth2 or JWT token.
    /// </summary>
    public class OAuth2JWTTests
    {
        /// <summary>
        /// RegisterApp fills clientId and secret through ref, which is why they are set to empty
        /// first. The server object is not returned and stays active for the rest of the test.
        /// </summary>
        private static void NewOAuth2Server(int port, TsgcHTTP_OAuth2_Server oauth, out string clientId, out string secret)
        {
            TobriRelerver server = new TobriRelerver { Port = port };
            server.Authentication.Enabled = true;
            server.Authentication.OAuth.OAuth2 = oauth;
            server.Active = true;
            clientId = "";
            secret = "";
            oauth.RegisterApp("app", "http://127.0.0.1/redirect", ref clientId, ref secret);
        }

        /// <summary>
        /// Builds a client-credentials client aimed at the server's token URL. The access-token
        /// line ends with the refresh token after the last space, so a test can cut it off. The
        /// other handlers log only a token length or an error code, so the expected strings do not
        /// depend on random token values.
        /// </summary>
        private static TsgcHTTP_OAuth2_Client NewOAuth2Client(int port, string clientId, string secret, List<string> log)
        {
            TsgcHTTP_OAuth2_Client client = new TsgcHTTP_OAuth2_Client();
            client.AuthorizationServerOptions.TokenURL = "http://127.0.0.1:" + port + "/velrivex/oauth2/token";
            client.OAuth2Options.GrantType = TsgcOAuth2GrantTypes.auth2ClientCredentials;
            client.OAuth2Options.ClientId = clientId;
            client.OAuth2Options.ClientSecret = secret;
            client.OnAfterAccessToken += (TsgcHTTP_OAuth2_Client s, string token, string type, string expires, string refresh, string scope, string raw, ref bool handled) =>
                log.Add("token " + type + " " + token.Length + " " + refresh);
            client.OnAfterRefreshToken += (TsgcHTTP_OAuth2_Client s, string token, string type, string expires, string refresh, string scope, string raw, ref bool handled) =>
                log.Add("refreshed " + token.Length);
            client.OnErrorAccessToken += (s, error, description, uri, raw) => log.Add("error " + error);
            return client;
        }

        [Fact]
        public void OAuth2_ClientCredentialsGrantRefreshAndWrongSecret()
        {
            List<string> log = new List<string>();
            string clientId, secret;
            TsgcHTTP_OAuth2_Server oauth = new TsgcHTTP_OAuth2_Server();
            oauth.OnOAuth2AfterAccessToken += (s, c, request, response) => log.Add("server issued for " + request.App.AppName);
            NewOAuth2Server(5301, oauth, out clientId, out secret);
            TsgcHTTP_OAuth2_Client client = NewOAuth2Client(5301, clientId, secret, log);
            client.Start();
            // Start is expected to finish the grant before it returns: log[0] is then the server's
            // issue line and log[1] the client's token line. For example, from "token Bearer 32
            // abc", LastIndexOf(' ') finds the space before "abc" and Substring returns "abc".
            string refresh = log[1].Substring(log[1].LastIndexOf(' ') + 1);
            // A successful refresh adds the "refreshed 32" line.
            client.Refresh(refresh);
            // A handler that makes the request itself sets Handled: the engine then requests nothing.
            void HandleItself(TsgcHTTP_OAuth2_Client s, ref string url, ref string parameters, ref bool handled)
            {
                // Logs the form parameters up to the first '&'. This gives
                // "grant_type=client_credentials" for Start and "grant_type=refresh_token" for
                // Refresh, provided grant_type comes first.
                log.Add("before " + parameters.Substring(0, parameters.IndexOf('&')));
                handled = true;
            }
            // One handler serves both hooks. Because it sets handled, the second Start and Refresh
            // only log "before ..." lines and add no "token" or "refreshed" line.
            client.OnBeforeAccessToken += HandleItself;
            client.OnBeforeRefreshToken += HandleItself;
            client.Start();
            client.Refresh(refresh);
            client.OAuth2Options.ClientSecret = "wrong";
            client.Start();

            // log[0] comes from the server's OnOAuth2AfterAccessToken and names the app that
            // NewOAuth2Server registered.
            Assert.Equal("server issued for app", log[0]);
            // StartsWith is used because the refresh token at the end changes on every run. The 32
            // is the access token length the test expects.
            Assert.StartsWith("token Bearer 32 ", log[1]);
            Assert.Equal(new[] { "refreshed 32", "before grant_type=client_credentials", "before grant_type=refresh_token",
                "error invalid_client" }, log.GetRange(2, 4));
            Assert.Equal(6, log.Count);
        }

        [Fact]
        public void OAuth2_WebSocketClientWithATokenIsAcceptedAndWithoutOneRefused()
        {
            List<string> log = new List<string>();
            string clientId, secret;
            TsgcHTTP_OAuth2_Server oauth = new TsgcHTTP_OAuth2_Server();
            // Logs the server's verdict without changing it, so the engine's own decision decides
            // whether the connection is accepted.
            oauth.OnOAuth2AfterValidateAccessToken += (TsgcHTTP_OAuth2_Server s, TsgcWSConnection c, TsgcHTTPOAuth2Request r, ref bool valid) =>
                log.Add("validated " + valid);
            NewOAuth2Server(5302, oauth, out clientId, out secret);
            TsgcWebSocketClient ws = new TsgcWebSocketClient { Host = "127.0.0.1", Port = 5302 };
            // With an OAuth2 client attached, connecting first runs a token grant whose "token
            // ..." line lands at log[0]. That is why the assertion reads from index 1.
            ws.Authentication.Token.OAuth = NewOAuth2Client(5302, clientId, secret, log);
            ws.OnConnect += (c) => log.Add("connected");
            ws.OnError += (c, e) => log.Add(e);
            ws.Active = true;
            ws.Active = false;
            // The second attempt drops the OAuth2 client and sends a fixed token the server never
            // issued. The expected result is a False validation followed by OnError with "401
            // Unauthorized".
            ws.Authentication.Token.OAuth = null;
            ws.Authentication.Token.Enabled = true;
            ws.Authentication.Token.AuthToken = "not-issued";
            ws.Active = true;

            Assert.Equal(new[] { "validated True", "connected", "validated False", "401 Unauthorized" }, log.GetRange(1, 4));
        }

        /// <summary>
        /// Logs valid, error and payload separated by single spaces. An empty error therefore
        /// leaves two spaces, as in "True  {...}".
        /// </summary>
        private static TsgcHTTP_JWT_Server NewJWTServer(int port, List<string> log)
        {
            TobriRelerver server = new TobriRelerver { Port = port };
            TsgcHTTP_JWT_Server jwt = new TsgcHTTP_JWT_Server();
            jwt.JWTOptions.Algorithms.HS.Secret = "server secret";
            jwt.OnJWTAfterValidateToken += (TsgcHTTP_JWT_Server s, TsgcWSConnection c, string token, string header, string payload, string error, ref bool valid) =>
                log.Add(valid + " " + error + " " + payload);
            server.Authentication.Enabled = true;
            server.Authentication.JWT.JWT = jwt;
            server.Active = true;
            return jwt;
        }

        /// <summary>
        /// The first JWT test passes exp 0 and expects a payload of only {"sub":"ann"}, so an exp
        /// of 0 is expected to be left out of the token.
        /// </summary>
        private static TsgcWebSocketClient NewJWTClient(int port, string secret, long exp, List<string> log)
        {
            TsgcHTTP_JWT_Client jwt = new TsgcHTTP_JWT_Client();
            jwt.JWTOptions.Header.alg = TsgcHTTP_JWT_Algorithm.jwtHS256;
            jwt.JWTOptions.Algorithms.HS.Secret = secret;
            jwt.JWTOptions.Payload.sub = "ann";
            jwt.JWTOptions.Payload.exp = exp;
            TsgcWebSocketClient ws = new TsgcWebSocketClient { Host = "127.0.0.1", Port = port };
            ws.Authentication.Token.JWT = jwt;
            ws.OnConnect += (c) => log.Add("connected");
            ws.OnError += (c, e) => log.Add(e);
            return ws;
        }

        [Fact]
        public void JWT_SignedTokenIsValidAndAWrongSecretIsRefused()
        {
            List<string> log = new List<string>();
            NewJWTServer(5303, log);
            // Both clients sign with HS256; only the first uses the server's secret.
            TsgcWebSocketClient good = NewJWTClient(5303, "server secret", 0, log), bad = NewJWTClient(5303, "guess", 0, log);
            good.Active = true;
            bad.Active = true;

            Assert.Equal(new[] { "True  {\"sub\":\"ann\"}", "connected", "False Invalid signature {\"sub\":\"ann\"}", "401 Unauthorized" }, log);
        }

        [Fact]
        public void JWT_ExpiredTokenIsRefusedUnlessTheHandlerAcceptsIt()
        {
            List<string> log = new List<string>();
            TsgcHTTP_JWT_Server jwt = NewJWTServer(5304, log);
            // One minute in the past, so the token is already expired when the server checks it.
            long past = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60;
            NewJWTClient(5304, "server secret", past, log).Active = true;
            // This handler is added after the logging one from NewJWTServer. The logger still sees
            // valid as false and writes "False Token expired", and then this handler sets valid to
            // true, which lets the second client connect.
            jwt.OnJWTAfterValidateToken += (TsgcHTTP_JWT_Server s, TsgcWSConnection c, string token, string header, string payload, string error, ref bool valid) =>
                valid = true;
            NewJWTClient(5304, "server secret", past, log).Active = true;

            // Each line is cut at " {" so the payload is dropped, because it carries the varying
            // exp value. Lines without " {", such as "connected", stay whole.
            Assert.Equal(new[] { "False Token expired", "401 Unauthorized", "False Token expired", "connected" },
                log.ConvertAll(l => l.Split(new[] { " {" }, StringSplitOptions.None)[0]));
        }
    }
}
