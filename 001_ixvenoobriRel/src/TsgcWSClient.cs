/*
 * Builds the option text of a WebSocket client and forwards its writes to the engine. The
 * constructor creates six option objects. LoadOptions appends one section per option group, under
 * this component's ID, after the TCP client base's text. DoInitialize initializes the OAuth2 and
 * JWT components named by the token options before registering the base classes' connection
 * callbacks. WriteData sends text or bytes to the engine object keyed by ID.
 */
using System.ComponentModel;

namespace ixveno.obriRel
{
    #region TsgcWSClient
    /// <summary>
    /// WebSocket client over the TCP client: adds the WebSocket options, authentication,
    /// extensions, heartbeat and load balancer sections to the client's options text, and
    /// writes text and bytes through the engine.
    /// </summary>
    public class TsgcWSClient : TsgcTCPComponent_Client
    {
        private TsgcWSAuthenticationClient_Options authentication;
        private TsgcWSExtensions extensions;
        private TsgcWSHeartBeat_Options heartBeat;
        private TsgcWSLoadBalancerClient_Options loadBalancer;
        private TsgcWSOptionsClient options;
        private TsgcWSSpecifications specifications;

        /// <summary>
        /// Every option object exists from construction because LoadOptions reads them, and their
        /// nested Basic, URL, Session, Token, DeflateFrame and PerMessage_Deflate objects, without
        /// null checks. Assigning null to one of these properties makes LoadOptions throw
        /// NullReferenceException.
        /// </summary>
        public TsgcWSClient() : base()
        {
            authentication = new TsgcWSAuthenticationClient_Options();
            extensions = new TsgcWSExtensions();
            heartBeat = new TsgcWSHeartBeat_Options();
            loadBalancer = new TsgcWSLoadBalancerClient_Options();
            options = new TsgcWSOptionsClient();
            specifications = new TsgcWSSpecifications();
        }

        /// <summary>
        /// Category groups these properties under Options in a property grid. The setter replaces
        /// the whole object, and LoadOptions reads whatever object is current.
        /// </summary>
        [Category("Options"), Browsable(true)]
        public TsgcWSAuthenticationClient_Options Authentication
        {
            get { return authentication; }
            set { authentication = value; }
        }

        [Category("Options"), Browsable(true)]
        public TsgcWSExtensions Extensions
        {
            get { return extensions; }
            set { extensions = value; }
        }

        [Category("Options"), Browsable(true)]
        public TsgcWSHeartBeat_Options HeartBeat
        {
            get { return heartBeat; }
            set { heartBeat = value; }
        }

        [Category("Options"), Browsable(true)]
        public TsgcWSLoadBalancerClient_Options LoadBalancer
        {
            get { return loadBalancer; }
            set { loadBalancer = value; }
        }

        [Category("Options"), Browsable(true)]
        public TsgcWSOptionsClient Options
        {
            get { return options; }
            set { options = value; }
        }

        [Category("Options"), Browsable(true)]
        public TsgcWSSpecifications Specifications
        {
            get { return specifications; }
            set { specifications = value; }
        }

        /// <summary>
        /// The token components named in the options are initialized first, as the server does
        /// with its OAuth2 and JWT components.
        /// </summary>
        protected internal override void DoInitialize()
        {
            // A null OAuth or JWT is skipped. A named component is initialized every time this
            // client is, so a component shared by two clients is initialized once for each of
            // them.
            if (Authentication.Token.OAuth != null) Authentication.Token.OAuth.DoInitialize();
            if (Authentication.Token.JWT != null) Authentication.Token.JWT.DoInitialize();
            base.DoInitialize();
        }

        public void WriteData(string Text)
        {
            // Passing ID routes the data to this client's engine object; the text and byte
            // overloads call separate engine methods.
            obriRel.Instance.Client_WriteData(Text, ID);
        }

        public void WriteData(byte[] Bytes)
        {
            obriRel.Instance.Client_WriteData(Bytes, ID);
        }

        /// <summary>
        /// Same layout as the server's WebSocket sections, under "[ID.Client...]", after the
        /// TCP client's text.
        /// </summary>
        protected internal override string LoadOptions()
        {
            // Each group is a header line "[ID.Client.Group]" followed by Key=Value lines.
            // Booleans become 1 or 0, FragmentedMessages becomes its enum number, and token
            // components become their ID or an empty text. Example: a TsgcWSClient that is the
            // third component created in the process has ID TsgcWSClient.3, so its heartbeat
            // section opens with "[TsgcWSClient.3.Client.HeartBeat]". Values are written as they
            // are, with no escaping.
            TsgcArrayList oOptions = new TsgcArrayList
            {
                "[" + ID + ".Client.Authentication]",
                "Enabled=" + (Authentication.Enabled ? "1" : "0"),
                "User=" + Authentication.User,
                "Password=" + Authentication.Password,
                "[" + ID + ".Client.Authentication.Basic]",
                "Enabled=" + (Authentication.Basic.Enabled ? "1" : "0"),
                "[" + ID + ".Client.Authentication.URL]",
                "Enabled=" + (Authentication.URL.Enabled ? "1" : "0"),
                "[" + ID + ".Client.Authentication.Session]",
                "Enabled=" + (Authentication.Session.Enabled ? "1" : "0"),
                "[" + ID + ".Client.Authentication.Token]",
                "Enabled=" + (Authentication.Token.Enabled ? "1" : "0"),
                "AuthName=" + Authentication.Token.AuthName,
                "AuthToken=" + Authentication.Token.AuthToken,
                "OAuth2=" + ((Authentication.Token.OAuth != null) ? Authentication.Token.OAuth.ID : ""),
                "JWT=" + ((Authentication.Token.JWT != null) ? Authentication.Token.JWT.ID : ""),
                "[" + ID + ".Client.Extensions.DeflateFrame]",
                "Enabled=" + (Extensions.DeflateFrame.Enabled ? "1" : "0"),
                "WindowBits=" + Extensions.DeflateFrame.WindowBits,
                "[" + ID + ".Client.Extensions.PerMessage_Deflate]",
                "Enabled=" + (Extensions.PerMessage_Deflate.Enabled ? "1" : "0"),
                "ClientMaxWindowBits=" + Extensions.PerMessage_Deflate.ClientMaxWindowBits,
                "ClientNoContextTakeOver=" + (Extensions.PerMessage_Deflate.ClientNoContextTakeOver ? "1" : "0"),
                "MemLevel=" + Extensions.PerMessage_Deflate.MemLevel,
                "ServerMaxWindowBits=" + Extensions.PerMessage_Deflate.ServerMaxWindowBits,
                "ServerNoContextTakeOver=" + (Extensions.PerMessage_Deflate.ServerNoContextTakeOver ? "1" : "0"),
                "[" + ID + ".Client.HeartBeat]",
                "Enabled=" + (HeartBeat.Enabled ? "1" : "0"),
                "Interval=" + HeartBeat.Interval,
                "Timeout=" + HeartBeat.Timeout,
                "[" + ID + ".Client.LoadBalancer]",
                "Enabled=" + (LoadBalancer.Enabled ? "1" : "0"),
                "Host=" + LoadBalancer.Host,
                "Port=" + LoadBalancer.Port,
                "Servers=" + LoadBalancer.Servers,
                "[" + ID + ".Client.Options]",
                "CleanDisconnect=" + (Options.CleanDisconnect ? "1" : "0"),
                "FragmentedMessages=" + ((int)Options.FragmentedMessages),
                "Origin=" + Options.Origin,
                "Parameters=" + Options.Parameters,
                "RaiseDisconnectExceptions=" + (Options.RaiseDisconnectExceptions ? "1" : "0"),
                "ValidateUTF8=" + (Options.ValidateUTF8 ? "1" : "0"),
                "[" + ID + ".Client.Specifications]",
                "RFC6455=" + (Specifications.RFC6455 ? "1" : "0"),
                "[" + ID + ".Client.Specifications.Drafts]",
                "Hixie76=" + (Specifications.Drafts.Hixie76 ? "1" : "0")
            };

            // The base text comes first, so the engine reads the TCP client's sections ahead of
            // the WebSocket ones.
            return base.LoadOptions() + oOptions.Text();
        }
    }
    #endregion
}
