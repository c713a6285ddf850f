/*
 * Wraps an OAuth2 client whose work is done through obriRel.Instance, keyed by the component's ID,
 * and exposes it as a .NET component with grouped option objects and events. Start runs
 * DoInitialize, which registers a callback for each event that already has a subscriber and then
 * sends every option through LoadOptions as sectioned key=value text, before the start call
 * itself. Each callback lands in an OnXxxEvent method, which forwards to DoXxxEvent. That method
 * raises the public event and, for events with ref arguments, sends the values the handler left
 * back through SetURL, SetParameters, SetHandled, SetCode or SetText.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace ixveno.obriRel
{

	#region TsgcHTTPComponentClient_OAuth2
	public class TsgcHTTPComponentClient_OAuth2 : TsgcHTTPComponentClient_Base {
		/// <summary>
		/// Event signatures raised by this component; each passes Sender as this object cast with
		/// as to TsgcHTTP_OAuth2_Client, so Sender is null unless the instance is of that type. The
		/// After events carry the response fields plus RawParams, and the ref Handled flag is sent
		/// back once the handler returns.
		/// </summary>
		public delegate void TsgcOnAuth2AfterAccessTokenEvent(TsgcHTTP_OAuth2_Client Sender, string Access_Token, string Token_Type, string Expires_In, string Refresh_Token, string Scope, string RawParams, ref Boolean Handled);
		public delegate void TsgcOnAuth2AfterAuthorizeCodeEvent(TsgcHTTP_OAuth2_Client Sender, string Code, string State, string Scope, string RawParams, ref Boolean Handled);
		public delegate void TsgcOnAuth2AfterRefreshTokenEvent(TsgcHTTP_OAuth2_Client Sender, string Access_Token, string Token_Type, string Expires_In, string Refresh_Token, string Scope, string RawParams, ref Boolean Handled);
		/// <summary>
		/// Before events let the handler rewrite the outgoing URL (and, for access-token and
		/// refresh requests, the Parameters) or set Handled; whatever is left in these ref
		/// arguments is sent back after the handler returns.
		/// </summary>
		public delegate void TsgcOnAuth2BeforeAccessTokenEvent(TsgcHTTP_OAuth2_Client Sender, ref string URL, ref string Parameters, ref Boolean Handled);
		public delegate void TsgcOnAuth2BeforeAuthorizeCodeEvent(TsgcHTTP_OAuth2_Client Sender, ref string URL, ref Boolean Handled);
		public delegate void TsgcOnAuth2BeforeRefreshTokenEvent(TsgcHTTP_OAuth2_Client Sender, ref string URL, ref string Parameters, ref Boolean Handled);
		/// <summary>
		/// Error and Exception events have no ref arguments, so nothing is sent back after them.
		/// </summary>
		public delegate void TsgcOnAuth2ErrorAccessTokenEvent(TsgcHTTP_OAuth2_Client Sender, string Error, string Error_Description, string Error_URI, string RawParams);
		public delegate void TsgcOnAuth2ErrorAuthorizeCodeEvent(TsgcHTTP_OAuth2_Client Sender, string Error, string Error_Description, string Error_URI, string State, string RawParams);
		public delegate void TsgcOnAuth2ErrorRefreshTokenEvent(TsgcHTTP_OAuth2_Client Sender, string Error, string Error_Description, string Error_URI, string RawParams);
		public delegate void TsgcOnAuth2ExceptionEvent(TsgcHTTP_OAuth2_Client Sender, string Exception);
		/// <summary>
		/// Code and Text are passed by ref so a handler can replace the HTTP status and text, which
		/// DoHTTPResponseEvent then sends back.
		/// </summary>
		public delegate void TsgcOnAuth2HTTPResponseEvent(TsgcHTTP_OAuth2_Client Sender, ref Int32 Code, ref string Text);

      #region TsgcHTTPOAuth2_Options
      /// <summary>
      /// ExpandableObjectConverter lets a property grid show these fields nested under the owning
      /// property. The values reach obriRel.Instance only as the OAuth2Options section that
      /// LoadOptions builds.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public class TsgcHTTPOAuth2_Options
      {
         #region Public variables
         [Category("ClientId")]
         [Description("Indicates the Client Id.")]
         public string ClientId
         {
            get { return clientId; }
            set { clientId = value; }
         }
         [Category("ClientSecret")]
         [Description("Indicates the Client Secret.")]
         public string ClientSecret
         {
            get { return clientSecret; }
            set { clientSecret = value; }
         }
         [Category("Username")]
         [Description("Indicates the Username.")]
         public string Username
         {
            get { return username; }
            set { username = value; }
         }
         [Category("Password")]
         [Description("Indicates the Password.")]
         public string Password
         {
            get { return password; }
            set { password = value; }
         }
         [Category("GrantType")]
         [Description("OAuth2 Grant Type.")]
         public TsgcOAuth2GrantTypes GrantType
         {
            get { return grantType; }
            set { grantType = value; }
         }
         #endregion

         #region Private variables
         private string clientId = "";
         private string clientSecret = "";
         private string username = "";
         private string password = "";
         /// <summary>
         /// Defaults are empty strings and the auth2Code grant type; LoadOptions writes the grant
         /// type as its integer enum value, not its name.
         /// </summary>
         private TsgcOAuth2GrantTypes grantType = TsgcOAuth2GrantTypes.auth2Code;
         #endregion
      }
      #endregion

      #region TsgcHTTPOAuth_AuthorizationServer
      /// <summary>
      /// Endpoint settings written as the AuthorizationServerOptions section; AuthURL, Scope and
      /// TokenURL are written unchanged, so an empty string goes out as an empty value.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public class TsgcHTTPOAuth_AuthorizationServer
      {
         #region Public variables
         [Category("AuthURL")]
         [Description("Indicates the Authentication URL.")]
         public string AuthURL
         {
            get { return authURL; }
            set { authURL = value; }
         }
         [Category("Scope")]
         [Description("Indicates the Scope.")]
         public string Scope
         {
            get { return scope; }
            set { scope = value; }
         }
         [Category("TokenURL")]
         [Description("Indicates the Token URL.")]
         public string TokenURL
         {
            get { return tokenURL; }
            set { tokenURL = value; }
         }
         #endregion

         #region Private variables
         private string authURL = "";
         private string scope = "";
         private string tokenURL = "";
         #endregion
      }
      #endregion

      #region TsgcHTTPClient_Options
      /// <summary>
      /// Holds only the log file name, written as the HTTPClientOptions.LogOptions section.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public class TsgcHttpLogFile
      {
         #region Public variables
         [Category("FileName")]
         [Description("Indicates the Full FileName.")]
         public string FileName
         {
            get { return fileName; }
            set { fileName = value; }
         }
         #endregion

         #region Private variables
         private string fileName = "";
         #endregion
      }
      /// <summary>
      /// Groups the HTTP client's log and TLS settings, written as the HTTPClientOptions.LogOptions
      /// and HTTPClientOptions.TLSOptions sections.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public class TsgcHTTPClient_Options
      {
         #region Public variables
         [Category("LogOptions")]
         [Description("Log File Options.")]
         public TsgcHttpLogFile LogOptions
         {
            get { return logOptions; }
            set { logOptions = value; }
         }
         [Category("TLSOptions")]
         [Description("TLS Options.")]
         public TsgcTCPTLS_Options TLSOptions
         {
            get { return tlsOptions; }
            set { tlsOptions = value; }
         }
         #endregion

         #region Private variables
         private TsgcHttpLogFile logOptions;
         private TsgcTCPTLS_Options tlsOptions;
         #endregion

         #region Constructor
         /// <summary>
         /// Both children are created here because LoadOptions reads their members without null
         /// checks; assigning null through either setter makes LoadOptions throw a
         /// NullReferenceException.
         /// </summary>
         public TsgcHTTPClient_Options() : base()
         {
            logOptions = new TsgcHttpLogFile();
            tlsOptions = new TsgcTCPTLS_Options();
         }
         #endregion
      }
      #endregion

      #region TsgcHTTPOAuth_LocalServerOptions
      /// <summary>
      /// Settings for the listener given by IP, Port and RedirectURL, written as the
      /// LocalServerOptions section, with SSLOptions and its OpenSSL_Options as two further
      /// sections.
      /// </summary>
      [TypeConverter(typeof(ExpandableObjectConverter))]
      public class TsgcHTTPOAuth_LocalServerOptions
      {
         #region Public Variables
         [Category("IP")]
         [Description("Indicates the IP of the Local Server.")]
         public string IP
         {
            get { return ip; }
            set { ip = value; }
         }
         [Category("Port")]
         [Description("Indicates the Port of the Local Server.")]
         public int Port
         {
            get { return port; }
            set { port = value; }
         }
         [Category("RedirectURL")]
         [Description("Indicates the Redirect URL of the Local Server.")]
         public string RedirectURL
         {
            get { return redirectURL; }
            set { redirectURL = value; }
         }
         [Category("SSL")]
         [Description("Indicates if Local Server listens on a secure port.")]
         public Boolean SSL
         {
            get { return ssl; }
            set { ssl = value; }
         }
         [Category("SSLOptions")]
         [Description("Indicates the SSL Options.")]
         public TsgcTCPSSL_Options SSLOptions
         {
            get { return sslOptions; }
            set { sslOptions = value; }
         }
         #endregion

         #region Private Variables
         private TsgcTCPSSL_Options sslOptions;
         private string ip = "127.0.0.1";
         private Int32 port = 8080;
         private string redirectURL = "";
         private Boolean ssl = false;
         #endregion

         #region Constructor
         public TsgcHTTPOAuth_LocalServerOptions() : base()
         {
            // Created here because LoadOptions reads SSLOptions and its OpenSSL_Options without
            // null checks.
            this.sslOptions = new TsgcTCPSSL_Options();
         }
         #endregion
      }
      #endregion

      #region Private Variables
      /// <summary>
      /// The four option groups are created in the constructor and read each time LoadOptions runs.
      /// </summary>
      private TsgcHTTPOAuth2_Options oAuth2Options;
		private TsgcHTTPOAuth_AuthorizationServer authorizationServerOptions;
		private TsgcHTTPClient_Options httpClientOptions;
		private TsgcHTTPOAuth_LocalServerOptions localServerOptions;
		#endregion

		#region Public Variables
		/// <summary>
		/// Setters replace the whole group; a replacement must be non-null for LoadOptions to read
		/// it.
		/// </summary>
		[Category("OAuth2Options")]
		[Description("Indicates the OAuth2 Options.")]
		public TsgcHTTPOAuth2_Options OAuth2Options
		{
			get { return  oAuth2Options; }
			set { oAuth2Options = value; }
		}
		[Category("AuthorizationServerOptions")]
		[Description("Indicates the Authorization Server Options.")]
		public TsgcHTTPOAuth_AuthorizationServer AuthorizationServerOptions
		{
			get { return  authorizationServerOptions; }
			set { authorizationServerOptions = value; }
		}
		[Category("HTTPClientOptions")]
		[Description("Indicates the HTTP Client Options.")]
		public TsgcHTTPClient_Options HTTPClientOptions
		{
			get { return  httpClientOptions; }
			set { httpClientOptions = value; }
		}
		[Category("LocalServerOptions")]
		[Description("Indicates the Local Server Options.")]
		public TsgcHTTPOAuth_LocalServerOptions LocalServerOptions
		{
			get { return  localServerOptions; }
			set { localServerOptions = value; }
		}
		#endregion

		#region Callbacks
		/// <summary>
		/// Delegates handed to obriRel.Instance in DoInitialize; holding them in fields keeps them
		/// reachable for as long as this component lives rather than only during the registration
		/// call.
		/// </summary>
		protected OnOAuth2ClientAfterAuthorizeCode OnAfterAuthorizeCodeCallback;
		protected OnOAuth2ClientBeforeAuthorizeCode OnBeforeAuthorizeCodeCallback;
		protected OnOAuth2ClientErrorAuthorizeCode OnErrorAuthorizeCodeCallback;
		protected OnOAuth2ClientAfterAccessToken OnAfterAccessTokenCallback;
		protected OnOAuth2ClientBeforeAccessToken OnBeforeAccessTokenCallback;
		protected OnOAuth2ClientErrorAccessToken OnErrorAccessTokenCallback;
		protected OnOAuth2ClientAfterRefreshToken OnAfterRefreshTokenCallback;
		protected OnOAuth2ClientBeforeRefreshToken OnBeforeRefreshTokenCallback;
		protected OnOAuth2ClientErrorRefreshToken OnErrorRefreshTokenCallback;
		protected OnOAuth2ClientHTTPResponse OnHTTPResponseCallback;
		protected OnOAuth2ClientException OnExceptionCallback;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates each option group with its defaults so LoadOptions can read them at once; no
		/// obriRel.Instance call happens until Start.
		/// </summary>
		public TsgcHTTPComponentClient_OAuth2() : base() {
         this.oAuth2Options = new TsgcHTTPOAuth2_Options();
         this.authorizationServerOptions = new TsgcHTTPOAuth_AuthorizationServer();
         this.httpClientOptions = new TsgcHTTPClient_Options();
         this.localServerOptions = new TsgcHTTPOAuth_LocalServerOptions();
      }
      #endregion
      #region Methods

      /// <summary>
      /// Builds one delegate per callback, each bound to its OnXxxEvent method. It then registers
      /// with obriRel.Instance only those whose public event has a subscriber at this moment, so a
      /// subscription added after Start is not registered unless DoInitialize runs again.
      /// </summary>
      protected internal virtual void DoInitialize()
		{
            this.OnAfterAuthorizeCodeCallback = new OnOAuth2ClientAfterAuthorizeCode(this.OnAfterAuthorizeCodeEvent);
            this.OnBeforeAuthorizeCodeCallback = new OnOAuth2ClientBeforeAuthorizeCode(this.OnBeforeAuthorizeCodeEvent);
            this.OnErrorAuthorizeCodeCallback = new OnOAuth2ClientErrorAuthorizeCode(this.OnErrorAuthorizeCodeEvent);
            this.OnAfterAccessTokenCallback = new OnOAuth2ClientAfterAccessToken(this.OnAfterAccessTokenEvent);
            this.OnBeforeAccessTokenCallback = new OnOAuth2ClientBeforeAccessToken(this.OnBeforeAccessTokenEvent);
            this.OnErrorAccessTokenCallback = new OnOAuth2ClientErrorAccessToken(this.OnErrorAccessTokenEvent);
            this.OnAfterRefreshTokenCallback = new OnOAuth2ClientAfterRefreshToken(this.OnAfterRefreshTokenEvent);
            this.OnBeforeRefreshTokenCallback = new OnOAuth2ClientBeforeRefreshToken(this.OnBeforeRefreshTokenEvent);
            this.OnErrorRefreshTokenCallback = new OnOAuth2ClientErrorRefreshToken(this.OnErrorRefreshTokenEvent);
            this.OnHTTPResponseCallback = new OnOAuth2ClientHTTPResponse(this.OnHTTPResponseEvent);
            this.OnExceptionCallback = new OnOAuth2ClientException(this.OnExceptionEvent);
            // Each registration is keyed by ID, as is every other obriRel.Instance call in this
            // class.
            if (OnAfterAuthorizeCode != null) obriRel.Instance.HTTP_OAuth2_Client_OnAfterAuthorizeCode(OnAfterAuthorizeCodeCallback, ID);
            if (OnBeforeAuthorizeCode != null) obriRel.Instance.HTTP_OAuth2_Client_OnBeforeAuthorizeCode(OnBeforeAuthorizeCodeCallback, ID);
            if (OnErrorAuthorizeCode != null) obriRel.Instance.HTTP_OAuth2_Client_OnErrorAuthorizeCode(OnErrorAuthorizeCodeCallback, ID);
            if (OnAfterAccessToken != null) obriRel.Instance.HTTP_OAuth2_Client_OnAfterAccessToken(OnAfterAccessTokenCallback, ID);
            if (OnBeforeAccessToken != null) obriRel.Instance.HTTP_OAuth2_Client_OnBeforeAccessToken(OnBeforeAccessTokenCallback, ID);
            if (OnErrorAccessToken != null) obriRel.Instance.HTTP_OAuth2_Client_OnErrorAccessToken(OnErrorAccessTokenCallback, ID);
            if (OnAfterRefreshToken != null) obriRel.Instance.HTTP_OAuth2_Client_OnAfterRefreshToken(OnAfterRefreshTokenCallback, ID);
            if (OnBeforeRefreshToken != null) obriRel.Instance.HTTP_OAuth2_Client_OnBeforeRefreshToken(OnBeforeRefreshTokenCallback, ID);
            if (OnErrorRefreshToken != null) obriRel.Instance.HTTP_OAuth2_Client_OnErrorRefreshToken(OnErrorRefreshTokenCallback, ID);
            if (OnHTTPResponse != null) obriRel.Instance.HTTP_OAuth2_Client_OnHTTPResponse(OnHTTPResponseCallback, ID);
            if (OnException != null) obriRel.Instance.HTTP_OAuth2_Client_OnException(OnExceptionCallback, ID);
            // Options are sent last, after the callbacks, so the configuration is in place before
            // Start issues its start call.
            LoadOptions();
		}

		protected internal override string LoadOptions()
		{
         // Sections appear in a fixed order: AuthorizationServerOptions,
         // HTTPClientOptions.LogOptions, HTTPClientOptions.TLSOptions, LocalServerOptions, its
         // SSLOptions and OpenSSL_Options, then OAuth2Options.
         string stringoptions = new TsgcArrayList{
            ("["+ID+".AuthorizationServerOptions]"),
            ("AuthURL="+AuthorizationServerOptions.AuthURL),
            ("Scope="+AuthorizationServerOptions.Scope),
            ("TokenURL="+AuthorizationServerOptions.TokenURL),
				("["+ID+".HTTPClientOptions.LogOptions]"),
            ("FileName="+HTTPClientOptions.LogOptions.FileName),
				("["+ID+".HTTPClientOptions.TLSOptions]"),
            ("ALPNProtocols="+HTTPClientOptions.TLSOptions.ALPNProtocols),
            ("IOHandler="+(int)HTTPClientOptions.TLSOptions.IOHandler),
            ("CertFile="+HTTPClientOptions.TLSOptions.CertFile),
            ("KeyFile="+HTTPClientOptions.TLSOptions.KeyFile),
            ("Password="+HTTPClientOptions.TLSOptions.Password),
            ("RootCertFile="+HTTPClientOptions.TLSOptions.RootCertFile),
            ("VerifyCertificate="+(HTTPClientOptions.TLSOptions.VerifyCertificate ? "1" : "0")),
            ("VerifyDepth="+HTTPClientOptions.TLSOptions.VerifyDepth),
            ("Version="+(int)HTTPClientOptions.TLSOptions.Version),
				("["+ID+".LocalServerOptions]"),
            ("IP="+LocalServerOptions.IP),
            ("Port="+LocalServerOptions.Port),
            ("RedirectURL="+LocalServerOptions.RedirectURL),
            ("SSL="+(LocalServerOptions.SSL ? "1" : "0")),
				("["+ID+".LocalServerOptions.SSLOptions]"),
            ("CertFile="+LocalServerOptions.SSLOptions.CertFile),
            ("KeyFile="+LocalServerOptions.SSLOptions.KeyFile),
            ("RootCertFile="+LocalServerOptions.SSLOptions.RootCertFile),
            ("Password="+LocalServerOptions.SSLOptions.Password),
            ("Port="+LocalServerOptions.SSLOptions.Port),
            ("VerifyCertificate="+(LocalServerOptions.SSLOptions.VerifyCertificate ? "1" : "0")),
            ("VerifyDepth="+LocalServerOptions.SSLOptions.VerifyDepth),
            ("Version="+(int)LocalServerOptions.SSLOptions.Version),
				("["+ID+".LocalServerOptions.SSLOptions.OpenSSL_Options]"),
            ("APIVersion="+(int)LocalServerOptions.SSLOptions.OpenSSL_Options.APIVersion),
            ("LibPath="+(int)LocalServerOptions.SSLOptions.OpenSSL_Options.LibPath),
            ("LibPathCustom="+LocalServerOptions.SSLOptions.OpenSSL_Options.LibPathCustom),
            ("UnixSymLinks="+(int)LocalServerOptions.SSLOptions.OpenSSL_Options.UnixSymLinks),
            ("ECDHE="+(LocalServerOptions.SSLOptions.OpenSSL_Options.ECDHE ? "1" : "0")),
				("["+ID+".OAuth2Options]"),
            ("ClientId="+OAuth2Options.ClientId),
            ("ClientSecret="+OAuth2Options.ClientSecret),
            ("Password="+OAuth2Options.Password),
            ("Username="+OAuth2Options.Username),
            ("GrantType="+(int)OAuth2Options.GrantType),
         }.Text();
         // The base class's options come first and this component's sections are appended
         // directly, with no separator added here.
         string result = base.LoadOptions() + stringoptions;
         // The combined text is both sent to obriRel.Instance and returned to the caller.
         obriRel.Instance.HTTP_OAuth2_Client_LoadOptions(result, ID);
         return result;
		}

		/// <summary>
		/// Order matters: DoInitialize registers callbacks and sends options before the start call,
		/// so event subscriptions and option values must be set before calling Start.
		/// </summary>
		public void Start()
		{
			DoInitialize();
			obriRel.Instance.HTTP_OAuth2_Client_Start(ID);
		}

		/// <summary>
		/// Passes the given refresh token to obriRel.Instance for this ID; no options are resent
		/// and no callbacks are registered here, so those come from the earlier Start.
		/// </summary>
		public void Refresh(string aRefresh_Token)
		{
			obriRel.Instance.HTTP_OAuth2_Client_Refresh(aRefresh_Token, ID);
		}

		/// <summary>
		/// Only forwards the stop call for this ID; the delegates stay held in their fields.
		/// </summary>
		public void Stop()
		{
			obriRel.Instance.HTTP_OAuth2_Client_Stop(ID);
		}
		#endregion

		#region Events

		#region OnAfterAuthorizeCode
		/// <summary>
		/// Each event below follows one pattern: the registered delegate calls the protected
		/// OnXxxEvent method, which forwards to DoXxxEvent, and overriding either one changes how
		/// that callback is handled.
		/// </summary>
		public event TsgcOnAuth2AfterAuthorizeCodeEvent OnAfterAuthorizeCode;
		protected virtual void DoAfterAuthorizeCodeEvent(string Code, string State, string Scope, string RawParams, Boolean Handled)
		{
			// With no subscriber the method returns before the SetHandled call, so nothing is sent
			// back.
			if (OnAfterAuthorizeCode == null) return;
			// Handled is a by-value parameter, so the ref passes this local copy; whatever the
			// handler assigns is read on the next line.
			OnAfterAuthorizeCode(this as TsgcHTTP_OAuth2_Client, Code, State, Scope, RawParams, ref Handled);
			obriRel.Instance.HTTP_OAuth2_Client_SetHandled(Handled, ID);
		}
		/// <summary>
		/// Target of OnAfterAuthorizeCodeCallback; LPWStr marshals each string as a UTF-16 string.
		/// </summary>
		protected virtual void OnAfterAuthorizeCodeEvent ([MarshalAs(UnmanagedType.LPWStr)] string Code, [MarshalAs(UnmanagedType.LPWStr)] string State, [MarshalAs(UnmanagedType.LPWStr)] string Scope, [MarshalAs(UnmanagedType.LPWStr)] string RawParams, Boolean Handled)
		{
			DoAfterAuthorizeCodeEvent(Code, State, Scope, RawParams, Handled);
		}
		#endregion

		#region OnBeforeAuthorizeCode
		public event TsgcOnAuth2BeforeAuthorizeCodeEvent OnBeforeAuthorizeCode;
		/// <summary>
		/// URL is sent back with SetURL before Handled with SetHandled; both calls run even if the
		/// handler changed neither.
		/// </summary>
		protected virtual void DoBeforeAuthorizeCodeEvent(string URL, Boolean Handled)
		{
			if (OnBeforeAuthorizeCode == null) return;
			OnBeforeAuthorizeCode(this as TsgcHTTP_OAuth2_Client, ref URL, ref Handled);
			obriRel.Instance.HTTP_OAuth2_Client_SetURL(URL, ID);
			obriRel.Instance.HTTP_OAuth2_Client_SetHandled(Handled, ID);
		}
		protected virtual void OnBeforeAuthorizeCodeEvent ([MarshalAs(UnmanagedType.LPWStr)] string URL, Boolean Handled)
		{
			DoBeforeAuthorizeCodeEvent(URL, Handled);
		}
		#endregion

		#region OnErrorAuthorizeCode
		public event TsgcOnAuth2ErrorAuthorizeCodeEvent OnErrorAuthorizeCode;
		protected virtual void DoErrorAuthorizeCodeEvent(string Error, string Error_Description, string Error_URI, string State, string RawParams)
		{
			if (OnErrorAuthorizeCode == null) return;
			// Error details go to the handler as received; nothing is sent back.
			OnErrorAuthorizeCode(this as TsgcHTTP_OAuth2_Client, Error, Error_Description, Error_URI, State, RawParams);
		}
		protected virtual void OnErrorAuthorizeCodeEvent ([MarshalAs(UnmanagedType.LPWStr)] string Error, [MarshalAs(UnmanagedType.LPWStr)] string Error_Description, [MarshalAs(UnmanagedType.LPWStr)] string Error_URI, [MarshalAs(UnmanagedType.LPWStr)] string State, [MarshalAs(UnmanagedType.LPWStr)] string RawParams)
		{
			DoErrorAuthorizeCodeEvent(Error, Error_Description, Error_URI, State, RawParams);
		}
		#endregion

		#region OnAfterAccessToken
		/// <summary>
		/// Token fields, including Expires_In, arrive as strings and are passed on unparsed.
		/// </summary>
		public event TsgcOnAuth2AfterAccessTokenEvent OnAfterAccessToken;
		protected virtual void DoAfterAccessTokenEvent(string Access_Token, string Token_Type, string Expires_In, string Refresh_Token, string Scope, string RawParams, Boolean Handled)
		{
			if (OnAfterAccessToken == null) return;
			OnAfterAccessToken(this as TsgcHTTP_OAuth2_Client, Access_Token, Token_Type, Expires_In, Refresh_Token, Scope, RawParams, ref Handled);
			obriRel.Instance.HTTP_OAuth2_Client_SetHandled(Handled, ID);
		}
		protected virtual void OnAfterAccessTokenEvent ([MarshalAs(UnmanagedType.LPWStr)] string Access_Token, [MarshalAs(UnmanagedType.LPWStr)] string Token_Type, [MarshalAs(UnmanagedType.LPWStr)] string Expires_In, [MarshalAs(UnmanagedType.LPWStr)] string Refresh_Token, [MarshalAs(UnmanagedType.LPWStr)] string Scope, [MarshalAs(UnmanagedType.LPWStr)] string RawParams, Boolean Handled)
		{
			DoAfterAccessTokenEvent(Access_Token, Token_Type, Expires_In, Refresh_Token, Scope, RawParams, Handled);
		}
		#endregion

		#region OnBeforeAccessToken
		public event TsgcOnAuth2BeforeAccessTokenEvent OnBeforeAccessToken;
		/// <summary>
		/// Sends URL, then Parameters, then Handled, in that order, after the handler has had the
		/// chance to change each of them.
		/// </summary>
		protected virtual void DoBeforeAccessTokenEvent(string URL, string Parameters, Boolean Handled)
		{
			if (OnBeforeAccessToken == null) return;
			OnBeforeAccessToken(this as TsgcHTTP_OAuth2_Client, ref URL, ref Parameters, ref Handled);
			obriRel.Instance.HTTP_OAuth2_Client_SetURL(URL, ID);
			obriRel.Instance.HTTP_OAuth2_Client_SetParameters(Parameters, ID);
			obriRel.Instance.HTTP_OAuth2_Client_SetHandled(Handled, ID);
		}
		protected virtual void OnBeforeAccessTokenEvent ([MarshalAs(UnmanagedType.LPWStr)] string URL, [MarshalAs(UnmanagedType.LPWStr)] string Parameters, Boolean Handled)
		{
			DoBeforeAccessTokenEvent(URL, Parameters, Handled);
		}
		#endregion

		#region OnErrorAccessToken
		/// <summary>
		/// Same shape as the authorize-code error event, without the State argument.
		/// </summary>
		public event TsgcOnAuth2ErrorAccessTokenEvent OnErrorAccessToken;
		protected virtual void DoErrorAccessTokenEvent(string Error, string Error_Description, string Error_URI, string RawParams)
		{
			if (OnErrorAccessToken == null) return;
			OnErrorAccessToken(this as TsgcHTTP_OAuth2_Client, Error, Error_Description, Error_URI, RawParams);
		}
		protected virtual void OnErrorAccessTokenEvent ([MarshalAs(UnmanagedType.LPWStr)] string Error, [MarshalAs(UnmanagedType.LPWStr)] string Error_Description, [MarshalAs(UnmanagedType.LPWStr)] string Error_URI, [MarshalAs(UnmanagedType.LPWStr)] string RawParams)
		{
			DoErrorAccessTokenEvent(Error, Error_Description, Error_URI, RawParams);
		}
		#endregion

		#region OnAfterRefreshToken
		/// <summary>
		/// Carries the same fields as OnAfterAccessToken and sends back only Handled.
		/// </summary>
		public event TsgcOnAuth2AfterRefreshTokenEvent OnAfterRefreshToken;
		protected virtual void DoAfterRefreshTokenEvent(string Access_Token, string Token_Type, string Expires_In, string Refresh_Token, string Scope, string RawParams, Boolean Handled)
		{
			if (OnAfterRefreshToken == null) return;
			OnAfterRefreshToken(this as TsgcHTTP_OAuth2_Client, Access_Token, Token_Type, Expires_In, Refresh_Token, Scope, RawParams, ref Handled);
			obriRel.Instance.HTTP_OAuth2_Client_SetHandled(Handled, ID);
		}
		protected virtual void OnAfterRefreshTokenEvent ([MarshalAs(UnmanagedType.LPWStr)] string Access_Token, [MarshalAs(UnmanagedType.LPWStr)] string Token_Type, [MarshalAs(UnmanagedType.LPWStr)] string Expires_In, [MarshalAs(UnmanagedType.LPWStr)] string Refresh_Token, [MarshalAs(UnmanagedType.LPWStr)] string Scope, [MarshalAs(UnmanagedType.LPWStr)] string RawParams, Boolean Handled)
		{
			DoAfterRefreshTokenEvent(Access_Token, Token_Type, Expires_In, Refresh_Token, Scope, RawParams, Handled);
		}
		#endregion

		#region OnBeforeRefreshToken
		public event TsgcOnAuth2BeforeRefreshTokenEvent OnBeforeRefreshToken;
		/// <summary>
		/// Mirrors DoBeforeAccessTokenEvent for the refresh request: URL, Parameters and Handled
		/// are each sent back after the handler runs.
		/// </summary>
		protected virtual void DoBeforeRefreshTokenEvent(string URL, string Parameters, Boolean Handled)
		{
			if (OnBeforeRefreshToken == null) return;
			OnBeforeRefreshToken(this as TsgcHTTP_OAuth2_Client, ref URL, ref Parameters, ref Handled);
			obriRel.Instance.HTTP_OAuth2_Client_SetURL(URL, ID);
			obriRel.Instance.HTTP_OAuth2_Client_SetParameters(Parameters, ID);
			obriRel.Instance.HTTP_OAuth2_Client_SetHandled(Handled, ID);
		}
		protected virtual void OnBeforeRefreshTokenEvent ([MarshalAs(UnmanagedType.LPWStr)] string URL, [MarshalAs(UnmanagedType.LPWStr)] string Parameters, Boolean Handled)
		{
			DoBeforeRefreshTokenEvent(URL, Parameters, Handled);
		}
		#endregion

		#region OnErrorRefreshToken
		/// <summary>
		/// Raises OnErrorRefreshToken with the error fields; nothing is sent back.
		/// </summary>
		public event TsgcOnAuth2ErrorRefreshTokenEvent OnErrorRefreshToken;
		protected virtual void DoErrorRefreshTokenEvent(string Error, string Error_Description, string Error_URI, string RawParams)
		{
			if (OnErrorRefreshToken == null) return;
			OnErrorRefreshToken(this as TsgcHTTP_OAuth2_Client, Error, Error_Description, Error_URI, RawParams);
		}
		protected virtual void OnErrorRefreshTokenEvent ([MarshalAs(UnmanagedType.LPWStr)] string Error, [MarshalAs(UnmanagedType.LPWStr)] string Error_Description, [MarshalAs(UnmanagedType.LPWStr)] string Error_URI, [MarshalAs(UnmanagedType.LPWStr)] string RawParams)
		{
			DoErrorRefreshTokenEvent(Error, Error_Description, Error_URI, RawParams);
		}
		#endregion

		#region OnHTTPResponse
		public event TsgcOnAuth2HTTPResponseEvent OnHTTPResponse;
		/// <summary>
		/// Code and Text are sent back with SetCode and SetText after the handler runs; with no
		/// subscriber neither call is made.
		/// </summary>
		protected virtual void DoHTTPResponseEvent(Int32 Code, string Text)
		{
			if (OnHTTPResponse == null) return;
			OnHTTPResponse(this as TsgcHTTP_OAuth2_Client, ref Code, ref Text);
			obriRel.Instance.HTTP_OAuth2_Client_SetCode(Code, ID);
			obriRel.Instance.HTTP_OAuth2_Client_SetText(Text, ID);
		}
		protected virtual void OnHTTPResponseEvent (Int32 Code, [MarshalAs(UnmanagedType.LPWStr)] string Text)
		{
			DoHTTPResponseEvent(Code, Text);
		}
		#endregion

		#region OnException
		/// <summary>
		/// The exception arrives as text only, not as an Exception object.
		/// </summary>
		public event TsgcOnAuth2ExceptionEvent OnException;
		protected virtual void DoExceptionEvent(string Exception)
		{
			if (OnException == null) return;
			OnException(this as TsgcHTTP_OAuth2_Client, Exception);
		}
		/// <summary>
		/// Target of OnExceptionCallback; forwards the marshalled message to DoExceptionEvent.
		/// </summary>
		protected virtual void OnExceptionEvent ([MarshalAs(UnmanagedType.LPWStr)] string Exception)
		{
			DoExceptionEvent(Exception);
		}
		#endregion

		#endregion
	}
   #endregion

}
