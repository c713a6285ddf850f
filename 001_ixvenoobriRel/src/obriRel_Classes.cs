/*
 * Declares the settings objects for the WebSocket components: authentication, compression
 * extensions, heartbeat, client behaviour, message queues, protocol specifications, fallbacks, I/O
 * handler threads and load balancing. Each class here only stores values behind get/set pairs,
 * with defaults set at the fields, and no setter checks ranges or null. Container classes build
 * their direct child option objects in their constructors, so a new client or server options
 * object has non-null children that a property grid can expand through ExpandableObjectConverter.
 * The Category, Description and Browsable attributes only shape how a designer shows the values.
 */
using System.ComponentModel;

#region obriRel

namespace ixveno.obriRel
{
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0018 // Inlining variable declaration

    /// <summary>
    /// Uses the same component base as the protocol class and adds one switch, RawMessages, which
    /// starts false.
    /// </summary>
    public class TsgcWSAPI : TsgcTCPComponent_Base
    {
        // Properties

        #region Properties

        private bool rawMessages = false;

        [Category("RawMessages"), Description("Indicates if RawMessages are enabled.")]
        public bool RawMessages
        {
            get
            {
                return rawMessages;
            }
            set
            {
                rawMessages = value;
            }
        }

        #endregion
    }

	/// <summary>
	/// Base for the client and server Basic settings. It starts enabled, unlike the Session, Token
	/// and general Options bases, which start disabled.
	/// </summary>
	public class TsgcWSAuthentication_Basic
	{
		// Properties

		#region Properties

		private bool enabled = true;

		[Category("Enabled"), Description("Indicates if Authentication Basic is enabled.")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Base for the client and server URL settings. Like Basic it starts enabled, so Enabled must
	/// be set to false explicitly to turn it off.
	/// </summary>
	public class TsgcWSAuthentication_URL
    {
		// Properties

		#region Properties

		private bool enabled = true;

		[Category("Enabled"), Description("Indicates if Authentication URL is enabled.")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Base for the Session settings, disabled by default for both the client and the server
	/// subclass.
	/// </summary>
	public class TsgcWSAuthentication_Session
    {

		// Properties

		#region Properties

		private bool enabled = false;

		[Category("Enabled"), Description("Indicates if Authentication Session is enabled.")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Holds the token name and value for token authentication, together with optional OAuth2 and
	/// JWT client components. The two components start null and are never created in this class, so
	/// code that reads OAuth or JWT must allow for null until one is assigned.
	/// </summary>
	public class TsgcWSAuthentication_Token
    {
		// Components

		#region Components

		private TsgcHTTPComponentClient_OAuth2 oAuth = null;
		private TsgcHTTPComponentClient_JWT oJWT = null;

		#endregion

		// Properties

		#region Properties

		private bool enabled = false;
		/// <summary>
		/// AuthName defaults to Bearer and AuthToken to an empty string. Both are stored exactly as
		/// given, with no trimming or validation.
		/// </summary>
		private string authName = "Bearer";
        private string authToken = "";

		[Category("Enabled"), Description("Indicates if Authentication Token is enabled.")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		[Category("AuthName"), Description("Indicates Token Authentication Name.")]
		public string AuthName
		{
			get
			{
				return authName;
			}
			set
			{
				authName = value;
			}
		}

		[Category("AuthToken"), Description("Indicates Token Authentication.")]
		public string AuthToken
		{
			get
			{
				return authToken;
			}
			set
			{
				authToken = value;
			}
		}

		[Browsable(true)]
		[Description("OAuth")]
		public TsgcHTTPComponentClient_OAuth2 OAuth
		{
			get
			{
				return oAuth;
			}
			set
			{
				oAuth = value;
			}
		}

		[Browsable(true)]
		[Description("JWT")]
		public TsgcHTTPComponentClient_JWT JWT
		{
			get
			{
				return oJWT;
			}
			set
			{
				oJWT = value;
			}
		}

		#endregion
	}

	/// <summary>
	/// Holds the Enabled flag shared by the client and server option containers. It starts false,
	/// while the Basic and URL children these containers create start true.
	/// </summary>
	public class TsgcWSAuthentication_Options
    {
		// Properties

		#region Properties

		private bool enabled = false;

		[Category("Enabled"), Description("Indicates if Authentication is enabled.")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		#endregion
	}

    /// <summary>
    /// Adds ExpandableObjectConverter to the Basic settings so a property grid shows Enabled as a
    /// nested entry. The constructor adds nothing to the base.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationClient_Basic: TsgcWSAuthentication_Basic
    {
        public TsgcWSAuthenticationClient_Basic()
            : base()
        {
            // NP
        }
    }

    /// <summary>
    /// Client URL settings made expandable in the same way. Enabled is inherited and starts true.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationClient_URL: TsgcWSAuthentication_URL
    {
        public TsgcWSAuthenticationClient_URL()
            : base()
        {
            // NP
        }
    }

    /// <summary>
    /// Client Session settings made expandable. Enabled is inherited and starts false.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationClient_Session: TsgcWSAuthentication_Session
    {
        public TsgcWSAuthenticationClient_Session()
            : base()
        {
            // NP
        }
    }

    /// <summary>
    /// Client Token settings made expandable. AuthName, AuthToken and the null OAuth and JWT
    /// references all come from the base.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationClient_Token: TsgcWSAuthentication_Token
    {
        public TsgcWSAuthenticationClient_Token()
            : base()
        {
            // NP
        }
    }

    /// <summary>
    /// Client authentication tree: credentials in User and Password, plus one child object per
    /// method. The constructor creates all four children, so Basic, URL, Session and Token are
    /// non-null until a setter replaces them.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationClient_Options: TsgcWSAuthentication_Options
    {
        #region Components

        private TsgcWSAuthenticationClient_Basic basic;
        private TsgcWSAuthenticationClient_URL url;
        private TsgcWSAuthenticationClient_Session session;
        private TsgcWSAuthenticationClient_Token token;
        #endregion

        // Properties

        #region Properties

        private string user = "";
        /// <summary>
        /// User and Password both start as empty strings and are kept as plain strings.
        /// </summary>
        private string password = "";

        /// <summary>
        /// Each child is a new instance, so two client option objects never share child settings
        /// unless a setter assigns the same object to both.
        /// </summary>
        public TsgcWSAuthenticationClient_Options()
            : base()
        {
            basic = new TsgcWSAuthenticationClient_Basic();
            url = new TsgcWSAuthenticationClient_URL();
            session = new TsgcWSAuthenticationClient_Session();
            token = new TsgcWSAuthenticationClient_Token();
        }

        [Category("User"), Description("Indicates the username")]
        public string User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }

        [Category("Password"), Description("Indicates the password")]
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication Basic")]
        public TsgcWSAuthenticationClient_Basic Basic
        {
            get
            {
                return basic;
            }
            // Replaces the whole child object. A null value is accepted, and a later read such as
            // Basic.Enabled through it would then throw NullReferenceException.
            set
            {
                basic = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication URL")]
        public TsgcWSAuthenticationClient_URL URL
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication Session")]
        public TsgcWSAuthenticationClient_Session Session
        {
            get
            {
                return session;
            }
            set
            {
                session = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication Token")]
        public TsgcWSAuthenticationClient_Token Token
        {
            get
            {
                return token;
            }
            set
            {
                token = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Server Basic settings made expandable. Enabled is inherited and starts true.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationServer_Basic : TsgcWSAuthentication_Basic
    {
        public TsgcWSAuthenticationServer_Basic()
            : base()
        {
            // NP
        }
    }

    /// <summary>
    /// Server URL settings made expandable. Enabled is inherited and starts true.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationServer_URL : TsgcWSAuthentication_URL
    {
        public TsgcWSAuthenticationServer_URL()
            : base()
        {
            // NP
        }
    }


    /// <summary>
    /// Server Session settings made expandable. Enabled is inherited and starts false.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationServer_Session : TsgcWSAuthentication_Session
    {
        public TsgcWSAuthenticationServer_Session()
            : base()
        {
            // NP
        }
    }

    /// <summary>
    /// Wraps a server OAuth2 component reference so it can be expanded in a property grid. The
    /// reference starts null and changes only through the property setter.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationServer_OAuth
    {
        #region Components
        private TsgcHTTPComponentServer_OAuth2 oAuth2 = null;
        #endregion

        [Browsable(true)]
        [Description("OAuth2")]
        public TsgcHTTPComponentServer_OAuth2 OAuth2
        {
            get
            {
                return oAuth2;
            }
            set
            {
                oAuth2 = value;
            }
        }
    }

    /// <summary>
    /// Wraps a server JWT component reference in the same way. It starts null until a component is
    /// assigned.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSAuthenticationServer_JWT
    {
        #region Components
        private TsgcHTTPComponentServer_JWT oJWT = null;
        #endregion

        [Browsable(true)]
        [Description("JWT")]
        public TsgcHTTPComponentServer_JWT JWT
        {
            get
            {
                return oJWT;
            }
            set
            {
                oJWT = value;
            }
        }
    }

    /// <summary>
    /// Server authentication tree. Unlike the client side it has no Token child; instead it has
    /// separate OAuth and JWT wrappers, and it adds AllowNonAuth and AuthUsers.
    /// </summary>
    [TypeConverter(typeof (ExpandableObjectConverter))]
    public class TsgcWSAuthenticationServer_Options: TsgcWSAuthentication_Options
    {


		#region Components

		private TsgcWSAuthenticationServer_Basic basic;
		private TsgcWSAuthenticationServer_URL url;
		private TsgcWSAuthenticationServer_Session session;
		private TsgcWSAuthenticationServer_OAuth oAuth;
		private TsgcWSAuthenticationServer_JWT oJWT;
		#endregion

		// Properties

		#region Properties

		private bool allowNonAuth = false;
        /// <summary>
        /// AuthUsers has no initializer, so it starts as null rather than empty, unlike most string
        /// settings in this file. Readers must allow for null.
        /// </summary>
        private string authUsers;

		/// <summary>
		/// Creates all five children, so the wrappers are non-null. The OAuth2 and JWT components
		/// inside them stay null.
		/// </summary>
		public TsgcWSAuthenticationServer_Options()
			: base()
		{
			basic = new TsgcWSAuthenticationServer_Basic();
			url = new TsgcWSAuthenticationServer_URL();
			session = new TsgcWSAuthenticationServer_Session();
			oAuth = new TsgcWSAuthenticationServer_OAuth();
			oJWT = new TsgcWSAuthenticationServer_JWT();
		}

		/// <summary>
		/// AllowNonAuth starts false and is stored independently of the Enabled flag inherited from
		/// the base.
		/// </summary>
		[Category("AllowNonAuth"), Description("Indicates if none-authenticated users can login.")]
        public bool AllowNonAuth
        {
            get
            {
                return allowNonAuth;
            }
            set
            {
                allowNonAuth = value;
            }
        }

		[Category("AuthUsers"), Description("List of authenticated users.")]
        public string AuthUsers
        {
            get
            {
                return authUsers;
            }
            set
            {
                authUsers = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication Basic")]
        public TsgcWSAuthenticationServer_Basic Basic
        {
            get
            {
                return basic;
            }
            set
            {
                basic = value;
            }
        }
        [Browsable(true)]
        [Description("Authentication URL")]
        public TsgcWSAuthenticationServer_URL URL
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication Session")]
        public TsgcWSAuthenticationServer_Session Session
        {
            get
            {
                return session;
            }
            set
            {
                session = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication OAuth")]
        public TsgcWSAuthenticationServer_OAuth OAuth
        {
            get
            {
                return oAuth;
            }
            set
            {
                oAuth = value;
            }
        }

        [Browsable(true)]
        [Description("Authentication JWT")]
        public TsgcWSAuthenticationServer_JWT JWT
        {
            get
            {
                return oJWT;
            }
            set
            {
                oJWT = value;
            }
        }

        #endregion
    }


	/// <summary>
	/// DeflateFrame settings: disabled by default, with a window size of 15. Any int is stored,
	/// with no clamping.
	/// </summary>
	[Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class TsgcWSExtension_DeflateFrame
    {
		// Properties

		#region Properties

		private bool enabled = false;
		/// <summary>
		/// The backing field is spelled windowsBits while the property is WindowBits; both hold the
		/// same value.
		/// </summary>
		private int windowsBits = 15;

		[Category("Enabled"), Description("Indicates if DeflateFrame is enabled.")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		[Category("WindowBits"), Description("")]
		public int WindowBits
		{
			get
			{
				return windowsBits;
			}
			set
			{
				windowsBits = value;
			}
		}

		#endregion
	}

    /// <summary>
    /// Per-message deflate settings, stored without validation. Defaults: disabled, client and
    /// server maximum window bits 15, memory level 9, and both NoContextTakeOver flags false.
    /// </summary>
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSExtension_PerMessage_Deflate
    {
		// Properties

		#region Properties

		private bool enabled = false;
		private int clientMaxWindowBits = 15;
		private bool clientNoContextTakeOver = false;
		private int memLevel = 9;
		private int serverMaxWindowBits = 15;
		private bool serverNoContextTakeOver = false;

		[Category("Enabled"), Description("Indicates if DeflateFrame is enabled.")]
		public bool Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		[Category("ClientMaxWindowBits"), Description("")]
		public int ClientMaxWindowBits
		{
			get
			{
				return clientMaxWindowBits;
			}
			set
			{
				clientMaxWindowBits = value;
			}
		}

		[Category("ClientNoContextTakeOver"), Description("")]
		public bool ClientNoContextTakeOver
		{
			get
			{
				return clientNoContextTakeOver;
			}
			set
			{
				clientNoContextTakeOver = value;
			}
		}

		[Category("MemLevel"), Description("")]
		public int MemLevel
		{
			get
			{
				return memLevel;
			}
			set
			{
				memLevel = value;
			}
		}


		[Category("ServerMaxWindowBits"), Description("")]
		public int ServerMaxWindowBits
		{
			get
			{
				return serverMaxWindowBits;
			}
			set
			{
				serverMaxWindowBits = value;
			}
		}

		[Category("ServerNoContextTakeOver"), Description("")]
		public bool ServerNoContextTakeOver
		{
			get
			{
				return serverNoContextTakeOver;
			}
			set
			{
				serverNoContextTakeOver = value;
			}
		}

		#endregion
	}

    /// <summary>
    /// Groups the two compression extensions. Each is created in the constructor and starts
    /// disabled, so a new instance has every compression Enabled flag false until one is set.
    /// </summary>
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSExtensions
    {
		#region Components

		private TsgcWSExtension_DeflateFrame deflateFrame;
		private TsgcWSExtension_PerMessage_Deflate perMessage_Deflate;
		#endregion

		/// <summary>
		/// Both children are created here, so DeflateFrame and PerMessage_Deflate are non-null on a
		/// new instance; a setter may later replace either, including with null.
		/// </summary>
		public TsgcWSExtensions()
			: base()
		{
			deflateFrame = new TsgcWSExtension_DeflateFrame();
			perMessage_Deflate = new TsgcWSExtension_PerMessage_Deflate();
		}

        // Properties

        [Description("DeflateFrame Compression")]
        [Browsable(true)]
        public TsgcWSExtension_DeflateFrame DeflateFrame
        {
            get
            {
                return deflateFrame;
            }
            set
            {
                deflateFrame = value;
            }
        }

        [Description("PerMessage Deflate Compression")]
        [Browsable(true)]
        public TsgcWSExtension_PerMessage_Deflate PerMessage_Deflate
        {
            get
            {
                return perMessage_Deflate;
            }
            set
            {
                perMessage_Deflate = value;
            }
        }
    }

    /// <summary>
    /// Heartbeat defaults: disabled, Interval 300 and Timeout 0. The Description attributes give
    /// both values in seconds.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSHeartBeat_Options
    {
        // Properties

        #region Properties

        private bool enabled = false;
        private int interval = 300;
        private int timeout = 0;

        [Category("Enabled"), Description("Indicates if HeartBeat is enabled.")]
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        [Category("Interval"), Description("Interval in seconds.")]
        public int Interval
        {
            get
            {
                return interval;
            }
            set
            {
                interval = value;
            }
        }

        [Category("Timeout"), Description("Timeout in seconds.")]
        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        #endregion

    }

    /// <summary>
    /// Client connection defaults: CleanDisconnect off, fragmented messages set to frgOnlyBuffer,
    /// an empty Origin, Parameters set to "/", disconnect exceptions raised, and UTF-8 validation
    /// off.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSOptionsClient
    {
        // Properties

        #region Properties

        private bool cleanDisconnect = false;
        private TwsFragmentedMessages fragmentedMessages = TwsFragmentedMessages.frgOnlyBuffer;
        private string origin = "";
        /// <summary>
        /// Parameters starts as "/" rather than empty; an empty string is stored as given if a
        /// caller sets one.
        /// </summary>
        private string parameters = "/";
        private bool raiseDisconnectExceptions = true;
        private bool validateUTF8 = false;

        [Category("CleanDisconnect"), Description("Indicates if connection is clean closed.")]
        public bool CleanDisconnect
        {
            get
            {
                return cleanDisconnect;
            }
            set
            {
                cleanDisconnect = value;
            }
        }

        [Category("FragmentedMessages"), Description("Indicates how fragmented messages are handled.")]
        public TwsFragmentedMessages FragmentedMessages
        {
            get
            {
                return fragmentedMessages;
            }
            set
            {
                fragmentedMessages = value;
            }
        }

        [Category("Origin"), Description("Origin of websocket connection.")]
        public string Origin
        {
            get
            {
                return origin;
            }
            set
            {
                origin = value;
            }
        }

        [Category("Parameters"), Description("Parameters of websocket connection.")]
        public string Parameters
        {
            get
            {
                return parameters;
            }
            set
            {
                parameters = value;
            }
        }

        [Category("RaiseDisconnectExceptions"), Description("Indicates if disconnection exceptions are raised.")]
        public bool RaiseDisconnectExceptions
        {
            get
            {
                return raiseDisconnectExceptions;
            }
            set
            {
                raiseDisconnectExceptions = value;
            }
        }

        [Category("ValidateUTF8"), Description("Indicates if text message if validated.")]
        public bool ValidateUTF8
        {
            get
            {
                return validateUTF8;
            }
            set
            {
                validateUTF8 = value;
            }
        }

        #endregion

    }

    /// <summary>
    /// Holds one queue level setting. TsgcWSQueueOptions uses three independent instances of it,
    /// each starting at qmNone.
    /// </summary>
    [Description("WebSocket Queue")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSQueue
    {
        // Properties

        #region Properties

        private TwsQueueMsgLevels level = TwsQueueMsgLevels.qmNone;

        [Description("DeflateFrame Compression")]
        public TwsQueueMsgLevels Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }
        #endregion
    }

    [Description("WebSocket QueueOptions")]
    [Category("WebSocket Options")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSQueueOptions
    {
        #region Components

        private TsgcWSQueue binary;
        private TsgcWSQueue ping;
        private TsgcWSQueue text;
        #endregion

        /// <summary>
        /// Creates separate queue objects for binary, ping and text, so changing one level does not
        /// change the others. Assigning the same TsgcWSQueue to two properties would make them
        /// share one level.
        /// </summary>
        public TsgcWSQueueOptions()
            : base()
        {
            binary = new TsgcWSQueue();
            ping = new TsgcWSQueue();
            text = new TsgcWSQueue();
        }

        [Description("Binary Queue")]
        [Browsable(true)]
        public TsgcWSQueue Binary
        {
            get
            {
                return binary;
            }
            set
            {
                binary = value;
            }
        }

        [Description("Ping Queue")]
        [Browsable(true)]
        public TsgcWSQueue Ping
        {
            get
            {
                return ping;
            }
            set
            {
                ping = value;
            }
        }

        [Description("Text Queue")]
        [Browsable(true)]
        public TsgcWSQueue Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
    }

    /// <summary>
    /// Holds the draft protocol switches; the only one is Hixie76, which is off by default.
    /// </summary>
    [Description("WebSocket Drafts")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSDrafts
    {
        // Properties

        #region Properties
        private bool hixie76 = false;

        [Description("Hixie 76 Draft")]
        public bool Hixie76
        {
            get
            {
                return hixie76;
            }
            set
            {
                hixie76 = value;
            }
        }
        #endregion
    }

    [Description("WebSocket Specifications")]
    [Category("WebSocket Options")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSSpecifications
    {
        #region Components
        private TsgcWSDrafts drafts;
        #endregion

        // Properties

        #region Properties
        private bool rfc6455 = true;

        /// <summary>
        /// Creates the Drafts child. RFC6455 starts true and Hixie76 false, so on a new instance
        /// only the RFC6455 flag is set.
        /// </summary>
        public TsgcWSSpecifications()
            : base()
        {
            drafts = new TsgcWSDrafts();
        }

        [Description("Drafts")]
        [Browsable(true)]
        public TsgcWSDrafts Drafts
        {
            get
            {
                return drafts;
            }
            set
            {
                drafts = value;
            }
        }

        [Description("Indicates if WebSocket protocol is enabled.")]
        [Browsable(true)]
        public bool RFC6455
        {
            get
            {
                return rfc6455;
            }
            set
            {
                rfc6455 = value;
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Client load balancer settings: disabled, with an empty Host and Servers and Port 0. Servers
    /// is a single string, and this class does not split or parse it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSLoadBalancerClient_Options
    {
        // Properties

        #region Properties

        private bool enabled = false;
        private string host = "";
        private int port = 0;
        private string servers = "";

        [Category("Enabled"), Description("Indicates if LoadBalancer is enabled.")]
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        [Category("Host"), Description("Indicates LoadBalancer HostName.")]
        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }
        [Category("Port"), Description("Indicates LoadBalancer listening Port.")]
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        [Category("Servers"), Description("Indicates LoadBalancer Servers.")]
        public string Servers
        {
            get
            {
                return servers;
            }
            set
            {
                servers = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Flash fallback settings: disabled, with Domain and Ports both set to "*". The accessors are
    /// written as expression bodies but store the value like every other property here.
    /// </summary>
    [Description("FallBack Flash")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSFallBack_Flash
    {
        #region Properties

        private bool enabled = false;
        private string domain = "*";
        private string ports = "*";

        [Description("Enabled")]
        public bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        [Description("Domain")]
        public string Domain
        {
            get => domain;
            set => domain = value;
        }

        [Description("Ports")]
        public string Ports
        {
            get => ports;
            set => ports = value;
        }

        #endregion
    }

    /// <summary>
    /// Server-Sent Events fallback settings: disabled, with Retry starting at 3000 and stored as
    /// any int.
    /// </summary>
    [Description("FallBack ServerSentEvents")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSFallBack_SSE
    {
        #region Properties

        private bool enabled = false;
        private int retry = 3000;

        [Description("Enabled")]
        public bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        [Description("Retry")]
        public int Retry
        {
            get => retry;
            set => retry = value;
        }
        #endregion
    }

    [Description("WebSocket FallBack")]
    [Category("WebSocket Options")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSFallBack_Options
    {
        #region Components
        private TsgcWSFallBack_Flash flash;
        private TsgcWSFallBack_SSE serverSentEvents;
        #endregion

        /// <summary>
        /// Creates both fallback children, so Flash and ServerSentEvents are non-null on a new
        /// instance.
        /// </summary>
        public TsgcWSFallBack_Options()
            : base()
        {
            flash = new TsgcWSFallBack_Flash();
            serverSentEvents = new TsgcWSFallBack_SSE();
        }

        // Properties

        #region Properties

        [Description("FallBack Flash")]
        [Browsable(true)]
        public TsgcWSFallBack_Flash Flash
        {
            get
            {
                return flash;
            }
            set
            {
                flash = value;
            }
        }

        [Description("FallBack Server Sent Events.")]
        [Browsable(true)]
        public TsgcWSFallBack_SSE ServerSentEvents
        {
            get
            {
                return serverSentEvents;
            }
            set
            {
                serverSentEvents = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// IOCP thread and timeout settings. IOCPThreads starts at 8, WorkOpThreads at 32 and TimeOut
    /// at 1000, and all are stored without range checks, so zero or negative values are accepted.
    /// </summary>
    [Description("WebSocket IOCP")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSIOHandler_IOCP_Options
    {
        #region Properties
        private int iOCPThreads = 8;
        private int workOpThreads = 32;
        private int timeOut = 1000;

        [Description("IOCPThreads")]
        public int IOCPThreads
        {
            get
            {
                return iOCPThreads;
            }
            set
            {
                iOCPThreads = value;
            }
        }

        [Description("IOCPThreads")]
        public int WorkOpThreads
        {
            get
            {
                return workOpThreads;
            }
            set
            {
                workOpThreads = value;
            }
        }

        [Description("TimeOut")]
        public int TimeOut
        {
            get
            {
                return timeOut;
            }
            set
            {
                timeOut = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Selects the I/O handler type, iohDefault unless changed, and carries the IOCP options
    /// created in the constructor. The IOCP values stay stored whatever handler type is chosen.
    /// </summary>
    [Description("WebSocket IOHandlerOptions")]
    [Category("WebSocket Options")]
    [Browsable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSIOHandler_Options
    {
        #region Components
        private TsgcWSIOHandler_IOCP_Options iocp;
        #endregion

        // Properties

        #region Properties
        private TwsIOHandler iOHandlerType = TwsIOHandler.iohDefault;

        public TsgcWSIOHandler_Options()
            : base()
        {
            iocp = new TsgcWSIOHandler_IOCP_Options();
        }

        [Description("Drafts")]
        [Browsable(true)]
        public TwsIOHandler IOHandlerType
        {
            get
            {
                return iOHandlerType;
            }
            set
            {
                iOHandlerType = value;
            }
        }

        [Description("IOCP Options.")]
        [Browsable(true)]
        public TsgcWSIOHandler_IOCP_Options IOCP
        {
            get
            {
                return iocp;
            }
            set
            {
                iocp = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Server load balancer settings: disabled, no automatic binding registration, AutoRestart 0,
    /// empty Bindings, Guid and Host, and Port 0.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSLoadBalancerServer_Options
    {
        // Properties

        #region Properties

        private bool enabled = false;
        private bool autoRegisterBindings = false;
        private int autoRestart = 0;
        private string bindings = "";
        private string guid = "";
        private string host = "";
        private int port = 0;

        [Category("Enabled"), Description("Indicates if LoadBalancer is enabled.")]
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        [Category("AutoRegisterBindings"), Description("Indicates if server register bindings automatically.")]
        public bool AutoRegisterBindings
        {
            get
            {
                return autoRegisterBindings;
            }
            set
            {
                autoRegisterBindings = value;
            }
        }


        [Category("AutoRestart"), Description("Indicates Autorestart.")]
        public int AutoRestart
        {
            get
            {
                return autoRestart;
            }
            set
            {
                autoRestart = value;
            }
        }

        [Category("Bindings"), Description("Indicates LoadBalancer Bindings.")]
        public string Bindings
        {
            get
            {
                return bindings;
            }
            set
            {
                bindings = value;
            }
        }

        /// <summary>
        /// This Guid is separate from TsgcWSProtocol.Guid; each object keeps its own string, and
        /// both start empty.
        /// </summary>
        [Category("Guid"), Description("Indicates LoadBalancer GUID.")]
        public string Guid
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        [Category("Host"), Description("Indicates LoadBalancer Host.")]
        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }

        [Category("Port"), Description("Indicates LoadBalancer Host.")]
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        #endregion
    }

#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore IDE0018 // Inlining variable declaration
}

#endregion
