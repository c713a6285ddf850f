/*
 * Exposes a WhatsApp client component that keeps its settings in nested option objects and does
 * its work through obriRel.Instance, keyed by the component's ID. Every send or mark-read call
 * first runs LoadOptions, which flattens all option objects into sectioned key=value text and
 * hands it to obriRel.Instance. It then forwards its own arguments and returns the result
 * unchanged. Incoming notifications travel the other way: DoInitialize registers the protected
 * On...Event methods as callbacks, and each one forwards to a Do... method. That method builds a
 * typed argument, raises the public event directly or through MainThreadContext, and reports any
 * ref result back by ID. Handler exceptions reach OnWhatsAppException as a message-only exception.
 */
using System;
using System.Runtime.InteropServices;
namespace ixveno.obriRel
{
	/// <summary>
	/// Handlers receive the sender through an 'as' cast to TsgcWhatsApp_Client, so an instance of
	/// any other type passes null as Sender.
	/// </summary>
	public class TsgcWhatsApp_Client_Base : TsgcComponentSync_Base
	{
		/// <summary>
		/// Accept starts false before the handler runs and is reported back afterwards with
		/// Client_WhatsApp_SetAccept.
		/// </summary>
		public delegate void TsgcWhatsAppBeforeSubscribeEvent(TsgcWhatsApp_Client Sender, TsgcWSHTTPRequestInfo RequestInfo, ref Boolean Accept);
		public delegate void TsgcWhatsAppExceptionEvent(TsgcWhatsApp_Client Sender, System.Exception e);
		/// <summary>
		/// MarkAsRead starts false, and whatever the handler leaves in it is passed to
		/// Client_WhatsApp_SetMarkAsRead after the handler returns.
		/// </summary>
		public delegate void TsgcWhatsAppMessageReceivedEvent(TsgcWhatsApp_Client Sender, TsgcWhatsApp_Receive_Message Message, ref Boolean MarkAsRead);
		/// <summary>
		/// Status is mapped from text in DoWhatsAppMessageSent; any text other than sent, delivered
		/// and read arrives as wapsmstUnknown.
		/// </summary>
		public delegate void TsgcWhatsAppMessageSentEvent(TsgcWhatsApp_Client Sender, TsgcWhatsApp_Receive_Message Message, TsgcWhatsAppSendMessageStatusType Status);
		/// <summary>
		/// Handled starts false and is returned through Client_WhatsApp_SetHandled once the handler
		/// finishes.
		/// </summary>
		public delegate void TsgcWhatsAppRawMessageEvent(TsgcWhatsApp_Client Sender, string Message, ref Boolean Handled);

        /// <summary>
        /// ExpandableObjectConverter lets a property grid show PhoneNumberId and Token as
        /// expandable sub-properties of WhatsAppOptions.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsApp_Client_Options
		{
			/// <summary>
			/// Both default to empty, and LoadOptions writes them under the
			/// WhatsApp.WhatsAppOptions section as PhoneNumberId= and Token=, so an unset value is
			/// sent with an empty right-hand side.
			/// </summary>
			private string phoneNumberId = "";
			private string token = "";


			// Properties

			[System.ComponentModel.Category("PhoneNumberId")]
            [System.ComponentModel.Description("Phone Number Id.")]
			public string PhoneNumberId
			{
				get { return phoneNumberId; }
				set { phoneNumberId = value; }
			}


			[System.ComponentModel.Category("Token")]
            [System.ComponentModel.Description("OAuth Token")]
			public string Token
			{
				get { return token; }
				set { token = value; }
			}

		}

        /// <summary>
        /// Adds nothing to TsgcTCPTLS_Options except the expandable converter; LoadOptions reads
        /// its TLS, OpenSSL and SChannel settings through the inherited members.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsAppTLS_Options : TsgcTCPTLS_Options
		{
		}

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsApp_Server_Application_Options
		{
			/// <summary>
			/// Serialized under ServerOptions.ApplicationOptions, with Secret written verbatim and
			/// VerifySignature written as 1 or 0.
			/// </summary>
			private string secret = "";
			private Boolean verifySignature = false;


			// Properties

			[System.ComponentModel.Category("Secret")]
            [System.ComponentModel.Description("Application Secret used to verify the signature")]
			public string Secret
			{
				get { return secret; }
				set { secret = value; }
			}

			[System.ComponentModel.Category("VerifySignature")]
            [System.ComponentModel.Description("Enable the Signature Verification")]
			public Boolean VerifySignature
			{
				get { return verifySignature; }
				set { verifySignature = value; }
			}

		}

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsAppServerLogFile
		{
			/// <summary>
			/// Written to the ServerOptions.LogOptions section: Enabled as 1 or 0, FileName as
			/// given.
			/// </summary>
			private Boolean enabled = false;
			private string fileName = "";


			// Properties

			[System.ComponentModel.Category("Enabled")]
            [System.ComponentModel.Description("Set to True to enable log to file.")]
			public Boolean Enabled
			{
				get { return enabled; }
				set { enabled = value; }
			}


			[System.ComponentModel.Category("FileName")]
            [System.ComponentModel.Description("Full FileName of the log file")]
			public string FileName
			{
				get { return fileName; }
				set { fileName = value; }
			}

		}

        /// <summary>
        /// Empty subclass of TsgcTCPSSL_Options used for ServerOptions.SSLOptions; LoadOptions
        /// flattens its inherited port, certificate and OpenSSL settings.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsAppSSL_Options : TsgcTCPSSL_Options
		{
		}

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsApp_Server_Webhook_Options
		{
			/// <summary>
			/// Endpoint defaults to /webhook and Token to empty, and both are written verbatim
			/// under ServerOptions.WebhookOptions.
			/// </summary>
			private string endpoint = "/webhook";
			private string token = "";


			// Properties

			[System.ComponentModel.Category("Endpoint")]
            [System.ComponentModel.Description("WebHook Endpoint")]
			public string Endpoint
			{
				get { return endpoint; }
				set { endpoint = value; }
			}


			[System.ComponentModel.Category("Token")]
            [System.ComponentModel.Description("WebHook Token")]
			public string Token
			{
				get { return token; }
				set { token = value; }
			}

		}

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsApp_Server_Options
		{
			/// <summary>
			/// The four nested option objects are created in the constructor and dereferenced by
			/// LoadOptions without null checks, so assigning null to any of them makes the next
			/// LoadOptions throw NullReferenceException.
			/// </summary>
			private TsgcWhatsApp_Server_Application_Options applicationOptions;
			private TsgcWhatsAppServerLogFile logOptions;
			private TsgcWhatsAppSSL_Options sslOptions;
			private TsgcWhatsApp_Server_Webhook_Options webhookOptions;
			private string ip = "127.0.0.1";
			private int port = 1337;
			private Boolean ssl = false;


			public TsgcWhatsApp_Server_Options()
			{

				applicationOptions = new TsgcWhatsApp_Server_Application_Options();
				logOptions = new TsgcWhatsAppServerLogFile();
				sslOptions = new TsgcWhatsAppSSL_Options();
				webhookOptions = new TsgcWhatsApp_Server_Webhook_Options();
			}


			// Properties

			[System.ComponentModel.Category("IP")]
            [System.ComponentModel.Description("Server IP Address")]
			public string IP
			{
				get { return ip; }
				set { ip = value; }
			}


			[System.ComponentModel.Category("Port")]
            [System.ComponentModel.Description("OAuth Token")]
			public int Port
			{
				get { return port; }
				set { port = value; }
			}


			[System.ComponentModel.Category("SSL")]
            [System.ComponentModel.Description("OAuth Token")]
			public Boolean SSL
			{
				get { return ssl; }
				set { ssl = value; }
			}


			[System.ComponentModel.Category("SSL")]
            [System.ComponentModel.Description("OAuth Token")]
			public TsgcWhatsApp_Server_Application_Options ApplicationOptions
			{
				get { return applicationOptions; }
				set { applicationOptions = value; }
			}

			[System.ComponentModel.Category("LogOptions")]
            [System.ComponentModel.Description("Server Log Options")]
			public TsgcWhatsAppServerLogFile LogOptions
			{
				get { return logOptions; }
				set { logOptions = value; }
			}

			[System.ComponentModel.Category("SSLOptions")]
            [System.ComponentModel.Description("Server SSL Options")]
			public TsgcWhatsAppSSL_Options SSLOptions
			{
				get { return sslOptions; }
				set { sslOptions = value; }
			}

			[System.ComponentModel.Category("WebhookOptions")]
            [System.ComponentModel.Description("Server Webhook Options")]
			public TsgcWhatsApp_Server_Webhook_Options WebhookOptions
			{
				get { return webhookOptions; }
				set { webhookOptions = value; }
			}

		}

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public class TsgcWhatsAppLogFile
		{
			/// <summary>
			/// Client-side log file, written under WhatsApp.LogOptions as FileName=; the
			/// component's Log flag separately decides whether Log=1 or Log=0 is written.
			/// </summary>
			private string fileName = "";


			// Properties

			[System.ComponentModel.Category("FileName")]
            [System.ComponentModel.Description("Indicates the Full FileName.")]
			public string FileName
			{
				get { return fileName; }
				set { fileName = value; }
			}

		}

		#region TsgcWSWhatsAppSync

        /// <summary>
        /// Carries one event's arguments into the delegate run by MainThreadContext and, for ref
        /// results, carries the handler's answer back out. Each Do... method fills only the members
        /// its event uses (Message plus one of Handled, Accept, MarkAsRead or Status, or
        /// ExceptionMsg alone), so the rest keep their defaults.
        /// </summary>
        protected class TsgcWSWhatsAppSync
        {
			public bool Handled { get; set; }
			public bool Accept { get; set; }
			public bool MarkAsRead { get; set; }
			public string ExceptionMsg { get; set; }
			public string Message { get; set; }
			public TsgcWhatsAppSendMessageStatusType Status { get; set; }
			public TsgcWSWhatsAppSync()
            {
            }
        }
        #endregion
        
        #region events
        
		/// <summary>
		/// DoInitialize checks these events for subscribers; a handler attached after that call has
		/// its callback registered only at the next DoInitialize, which StartServer runs again.
		/// </summary>
		public event TsgcWhatsAppMessageReceivedEvent OnWhatsAppMessageReceived;
		public event TsgcWhatsAppMessageSentEvent OnWhatsAppMessageSent;
		public event TsgcWhatsAppRawMessageEvent OnWhatsAppRawMessage;
		public event TsgcWhatsAppBeforeSubscribeEvent OnWhatsAppBeforeSubscribe;
		public event TsgcWhatsAppExceptionEvent OnWhatsAppException;
		#endregion

		/// <summary>
		/// Component-level settings that LoadOptions serializes; the constructor creates all four
		/// option objects so the property getters never start out null.
		/// </summary>
		private Boolean log = false;
		private TsgcWhatsAppLogFile logOptions;
		private TsgcWhatsAppTLS_Options tlsOptions;
		private TsgcWhatsApp_Client_Options whatsAppOptions;
		private TsgcWhatsApp_Server_Options serverOptions;
		public TsgcWhatsApp_Client_Base()
        {
            logOptions = new TsgcWhatsAppLogFile();
            tlsOptions = new TsgcWhatsAppTLS_Options();
            whatsAppOptions = new TsgcWhatsApp_Client_Options();
            serverOptions = new TsgcWhatsApp_Server_Options();
        }


		/// <summary>
		/// These fields hold the delegates passed to obriRel.Instance, keeping each one reachable
		/// for as long as this component is; DoInitialize assigns them and replaces them on every
		/// later call.
		/// </summary>
		protected OnWhatsAppMessageReceived OnWhatsAppMessageReceivedCallback;
		protected OnWhatsAppMessageSent OnWhatsAppMessageSentCallback;
		protected OnWhatsAppRawMessage OnWhatsAppRawMessageCallback;
		protected OnWhatsAppBeforeSubscribe OnWhatsAppBeforeSubscribeCallback;
		protected OnWhatsAppException OnWhatsAppExceptionCallback;
		
		[System.ComponentModel.Category("Log")]
        [System.ComponentModel.Description("Indicates if the log client is enabled.")]
		public Boolean Log
		{
            get { return log; }
            set { log = value; }
		}

		[System.ComponentModel.Category("LogOptions")]
        [System.ComponentModel.Description("Log Client Options.")]
		public TsgcWhatsAppLogFile LogOptions
		{
			get { return logOptions; }
			set { logOptions = value; }
		}

        [System.ComponentModel.Category("TLSOptions")]
        [System.ComponentModel.Description("TLS Options WhatsApp Client.")]
        public TsgcWhatsAppTLS_Options TLSOptions
        {
            get { return tlsOptions; }
            set { tlsOptions = value; }
        }

        [System.ComponentModel.Category("WhatsAppOptions")]
        [System.ComponentModel.Description("WhatsApp Client Options.")]
        public TsgcWhatsApp_Client_Options WhatsAppOptions
        {
            get { return whatsAppOptions; }
            set { whatsAppOptions = value; }
        }

        [System.ComponentModel.Category("ServerOptions")]
        [System.ComponentModel.Description("WhatsApp Server Options.")]
        public TsgcWhatsApp_Server_Options ServerOptions
        {
            get { return serverOptions; }
            set { serverOptions = value; }
        }


        #region Do... Methods

        /// <summary>
        /// Runs the base initialization, binds the callback fields, registers only the callbacks
        /// whose public event currently has a handler, and finally pushes the current options. The
        /// fields must be set before registration because each registration call passes the field's
        /// delegate.
        /// </summary>
        protected internal override void DoInitialize()
        {
            base.DoInitialize();

            OnWhatsAppMessageReceivedCallback = OnWhatsAppMessageReceivedEvent;
            OnWhatsAppMessageSentCallback = OnWhatsAppMessageSentEvent;
            OnWhatsAppRawMessageCallback = OnWhatsAppRawMessageEvent;
            OnWhatsAppBeforeSubscribeCallback = OnWhatsAppBeforeSubscribeEvent;
            OnWhatsAppExceptionCallback = OnWhatsAppExceptionEvent;

            // Each registration is keyed by ID so notifications for this component come back to
            // these methods; an event with no handler is not registered.
            if (OnWhatsAppMessageReceived != null) obriRel.Instance.Client_WhatsApp_OnMessageReceived(OnWhatsAppMessageReceivedCallback, ID);
            if (OnWhatsAppMessageSent != null) obriRel.Instance.Client_WhatsApp_OnMessageSent(OnWhatsAppMessageSentCallback, ID);
            if (OnWhatsAppRawMessage != null) obriRel.Instance.Client_WhatsApp_OnRawMessage(OnWhatsAppRawMessageCallback, ID);
            if (OnWhatsAppBeforeSubscribe != null) obriRel.Instance.Client_WhatsApp_OnBeforeSubscribe(OnWhatsAppBeforeSubscribeCallback, ID);
            if (OnWhatsAppException != null) obriRel.Instance.Client_WhatsApp_OnException(OnWhatsAppExceptionCallback, ID);

            // Options are sent after registration so the configuration handed over reflects the
            // current property values; StartServer relies on this because it calls DoInitialize
            // right before Client_WhatsApp_StartServer.
            LoadOptions();
        }

		/// <summary>
		/// Builds sectioned key=value text with one header per option object, named
		/// [&lt;ID&gt;.WhatsApp...]; booleans become 1 or 0 and enums become their integer value.
		/// For an ID of 7 with Log off, the first entries are [7.WhatsApp] and Log=0. The base
		/// class text comes first, followed by this list's Text(). The combined string is sent to
		/// Client_WhatsApp_LoadOptions and also returned.
		/// </summary>
		protected internal override string LoadOptions()
		{
			// Keys repeat across sections (CertFile, Port, Token, Version, Password), so the
			// section header before each group is what tells them apart; new keys must go inside
			// their matching section.
			TsgcArrayList aOptions = new TsgcArrayList(){"["+ID+".WhatsApp]",
        		"Log=" + (log ? "1" : "0"),
        		"["+ID+".WhatsApp.LogOptions]",
        		"FileName=" + LogOptions.FileName,
        		"["+ID+".WhatsApp.TLSOptions]",
        		"ALPNProtocols=" + TLSOptions.ALPNProtocols,
        		"IOHandler=" + ((int)TLSOptions.IOHandler).ToString(),
        		"CertFile=" + TLSOptions.CertFile,
        		"KeyFile=" + TLSOptions.KeyFile,
        		"Password=" + TLSOptions.Password,
        		"RootCertFile=" + TLSOptions.RootCertFile,
        		"VerifyCertificate=" + (TLSOptions.VerifyCertificate ? "1" : "0"),
        		"VerifyDepth=" + TLSOptions.VerifyDepth.ToString(),
        		"Version=" + ((int)TLSOptions.Version).ToString(),
        		"["+ID+".WhatsApp.TLSOptions.OpenSSL_Options]",
        		"APIVersion=" + ((int)TLSOptions.OpenSSL_Options.APIVersion).ToString(),
        		"LibPath=" + ((int)TLSOptions.OpenSSL_Options.LibPath).ToString(),
        		"LibPathCustom=" + TLSOptions.OpenSSL_Options.LibPathCustom,
        		"UnixSymLinks=" + TLSOptions.OpenSSL_Options.UnixSymLinks.ToString(),
        		"["+ID+".WhatsApp.TLSOptions.SChannel_Options]",
        		"CertHash=" + TLSOptions.SChannel_Options.CertHash,
        		"CertStorePath=" + ((int)TLSOptions.SChannel_Options.CertStorePath).ToString(),
        		"CertStoreName=" + ((int)TLSOptions.SChannel_Options.CertStoreName).ToString(),
        		"CipherList=" + TLSOptions.SChannel_Options.CipherList,
        		"["+ID+".WhatsApp.ServerOptions]",
        		"IP=" + ServerOptions.IP,
        		"Port=" + ServerOptions.Port.ToString(),
        		"SSL=" + (ServerOptions.SSL ? "1" : "0"),
        		"["+ID+".WhatsApp.ServerOptions.SSLOptions]",
        		"CertFile=" + ServerOptions.SSLOptions.CertFile,
        		"KeyFile=" + ServerOptions.SSLOptions.KeyFile,
        		"RootCertFile=" + ServerOptions.SSLOptions.RootCertFile,
        		"Password=" + ServerOptions.SSLOptions.Password,
        		"Port=" + ServerOptions.SSLOptions.Port.ToString(),
        		"VerifyCertificate=" + (ServerOptions.SSLOptions.VerifyCertificate ? "1" : "0"),
        		"VerifyDepth=" + ServerOptions.SSLOptions.VerifyDepth.ToString(),
        		"Version=" + ((int)ServerOptions.SSLOptions.Version).ToString(),
        		"["+ID+".WhatsApp.ServerOptions.SSLOptions.OpenSSL_Options]",
        		"APIVersion=" + ((int)ServerOptions.SSLOptions.OpenSSL_Options.APIVersion).ToString(),
        		"LibPath=" + ((int)ServerOptions.SSLOptions.OpenSSL_Options.LibPath).ToString(),
        		"LibPathCustom=" + ServerOptions.SSLOptions.OpenSSL_Options.LibPathCustom,
        		"UnixSymLinks=" + ServerOptions.SSLOptions.OpenSSL_Options.UnixSymLinks.ToString(),
        		"ECDHE=" + (ServerOptions.SSLOptions.OpenSSL_Options.ECDHE ? "1" : "0"),
        		"["+ID+".WhatsApp.ServerOptions.ApplicationOptions]",
        		"Secret=" + ServerOptions.ApplicationOptions.Secret,
        		"VerifySignature=" + (ServerOptions.ApplicationOptions.VerifySignature ? "1" : "0"),
        		"["+ID+".WhatsApp.ServerOptions.LogOptions]",
        		"FileName=" + ServerOptions.LogOptions.FileName,
        		"Enabled=" + (ServerOptions.LogOptions.Enabled ? "1" : "0"),
        		"["+ID+".WhatsApp.ServerOptions.WebhookOptions]",
        		"Endpoint=" + ServerOptions.WebhookOptions.Endpoint,
        		"Token=" + ServerOptions.WebhookOptions.Token,
        		"["+ID+".WhatsApp.WhatsAppOptions]",
        		"PhoneNumberId=" + WhatsAppOptions.PhoneNumberId,
        		"Token=" + WhatsAppOptions.Token
			};

			// Base options are prefixed so that this component's sections follow them in one
			// payload.
			String sOptions = base.LoadOptions() + aOptions.Text();            
            obriRel.Instance.Client_WhatsApp_LoadOptions(sOptions, ID);
			            
            return sOptions;
		}

		/// <summary>
		/// Only the exception's message is forwarded, so its type and stack trace are dropped;
		/// DoWhatsAppException wraps the text in a new System.Exception.
		/// </summary>
		protected virtual void DoExceptionEvent(Exception e)
		{
			DoWhatsAppException(e.Message);
		}

		/// <summary>
		/// Each Send... method follows the same pattern: it refreshes options with LoadOptions so
		/// recent property changes apply, forwards its arguments plus ID, and returns the string
		/// result unchanged. An empty aPhoneNumberId is passed through as empty, and no fallback to
		/// WhatsAppOptions.PhoneNumberId happens here.
		/// </summary>
		public String SendTest(string aTo,
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendTest(aTo,
        			aPhoneNumberId, ID);
		}
		public String SendMessageText(string aTo,
			string aMessage,
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageText(aTo,
        			aMessage, 
        			aPhoneNumberId, ID);
		}
		public String SendMessageImage(string aTo,
			string aLink,
			string aCaption = "",
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageImage(aTo,
        			aLink, 
        			aCaption, 
        			aPhoneNumberId, ID);
		}
		public String SendMessageDocument(string aTo,
			string aLink,
			string aCaption = "",
			string aFileName = "",
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageDocument(aTo,
        			aLink, 
        			aCaption, 
        			aFileName, 
        			aPhoneNumberId, ID);
		}
		public String SendMessageAudio(string aTo,
			string aLink,
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageAudio(aTo,
        			aLink, 
        			aPhoneNumberId, ID);
		}
		public String SendMessageVideo(string aTo,
			string aLink,
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageVideo(aTo,
        			aLink, 
        			aPhoneNumberId, ID);
		}
		public String SendMessageSticker(string aTo,
			string aLink,
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageSticker(aTo,
        			aLink, 
        			aPhoneNumberId, ID);
		}
		/// <summary>
		/// Longitude comes before latitude in both this signature and the forwarded call, and both
		/// travel as strings with no parsing or range check here.
		/// </summary>
		public String SendMessageLocation(string aTo,
			string aLongitude,
			string aLatitude,
			string aName = "",
			string aAddress = "",
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageLocation(aTo,
        			aLongitude, 
        			aLatitude, 
        			aName, 
        			aAddress, 
        			aPhoneNumberId, ID);
		}
		public String SendMessageContact(string aTo,
			string aName,
			string aPhone,
			string aEmail = "",
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageContact(aTo,
        			aName, 
        			aPhone, 
        			aEmail, 
        			aPhoneNumberId, ID);
		}
		/// <summary>
		/// Only aRow1 is required; all ten row slots are forwarded in order, and unused rows go
		/// through as empty strings.
		/// </summary>
		public String SendMessageInteractiveList(string aTo,
			string aHeader,
			string aBody,
			string aFooter,
			string aButtonText,
			string aRow1,
			string aRow2 = "",
			string aRow3 = "",
			string aRow4 = "",
			string aRow5 = "",
			string aRow6 = "",
			string aRow7 = "",
			string aRow8 = "",
			string aRow9 = "",
			string aRow10 = "",
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageInteractiveList(aTo,
        			aHeader, 
        			aBody, 
        			aFooter, 
        			aButtonText, 
        			aRow1, 
        			aRow2, 
        			aRow3, 
        			aRow4, 
        			aRow5, 
        			aRow6, 
        			aRow7, 
        			aRow8, 
        			aRow9, 
        			aRow10, 
        			aPhoneNumberId, ID);
		}
		/// <summary>
		/// Accepts up to three buttons; aButton2 and aButton3 default to empty and are forwarded as
		/// empty.
		/// </summary>
		public String SendMessageInteractiveButtons(string aTo,
			string aHeader,
			string aBody,
			string aFooter,
			string aButtonText,
			string aButton1,
			string aButton2 = "",
			string aButton3 = "",
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageInteractiveButtons(aTo,
        			aHeader, 
        			aBody, 
        			aFooter, 
        			aButtonText, 
        			aButton1, 
        			aButton2, 
        			aButton3, 
        			aPhoneNumberId, ID);
		}
		public String SendMessageTemplate(string aTo,
			string aTemplate,
			string aLanguageCode,
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_SendMessageTemplate(aTo,
        			aTemplate, 
        			aLanguageCode, 
        			aPhoneNumberId, ID);
		}
		/// <summary>
		/// Unlike the Send methods, returns the Boolean from Client_WhatsApp_MarkMessageRead
		/// directly.
		/// </summary>
		public Boolean MarkMessageRead(string aMessageId,
			string aPhoneNumberId = "")
		{
			LoadOptions();

			return obriRel.Instance.Client_WhatsApp_MarkMessageRead(aMessageId,
        			aPhoneNumberId, ID);
		}
		/// <summary>
		/// Calls DoInitialize first, which registers callbacks for the events that have handlers
		/// and reloads options, so handlers should be attached before StartServer.
		/// </summary>
		public void StartServer()
		{
			DoInitialize();

			obriRel.Instance.Client_WhatsApp_StartServer(ID);
		}
		/// <summary>
		/// Neither reloads options nor touches callback registrations; it only forwards the ID.
		/// </summary>
		public void StopServer()
		{
			obriRel.Instance.Client_WhatsApp_StopServer(ID);
		}
        #endregion
        #region Events
        #region DoWhatsAppMessageReceived

        /// <summary>
        /// Runs on MainThreadContext: it rebuilds the message from the carried text, raises the
        /// event, and writes the handler's MarkAsRead back into the state object, which the caller
        /// reads after Send returns.
        /// </summary>
        private void DoWhatsAppMessageReceivedEvent(Object state)
        {
        	TsgcWhatsApp_Receive_Message aMessage = null;
            if ((state as TsgcWSWhatsAppSync).Message != null)
            {
            	aMessage = new TsgcWhatsApp_Receive_Message();
            	aMessage.ReadText((state as TsgcWSWhatsAppSync).Message);
            }
            
			Boolean aMarkAsRead = (state as TsgcWSWhatsAppSync).MarkAsRead;
			if (OnWhatsAppMessageReceived != null) OnWhatsAppMessageReceived(this as TsgcWhatsApp_Client, aMessage, ref aMarkAsRead);
			(state as TsgcWSWhatsAppSync).MarkAsRead = aMarkAsRead;
        }

        /// <summary>
        /// Parses Message into a TsgcWhatsApp_Receive_Message when it is not null, so a null text
        /// gives the handler a null message. It then raises the event and passes the resulting
        /// MarkAsRead flag to Client_WhatsApp_SetMarkAsRead. With no handler it returns at once and
        /// SetMarkAsRead is never called.
        /// </summary>
        protected virtual void DoWhatsAppMessageReceived(string Message)
        {
            if (OnWhatsAppMessageReceived == null) return;

            try
            {
        		Boolean aMarkAsRead = false;

                // A direct call is made when notifications are unsynchronised or no context was
                // captured; parsing and the handler then run on the calling thread.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
					TsgcWhatsApp_Receive_Message aMessage = null;
		            if (Message != null)
		            {
		            	aMessage = new TsgcWhatsApp_Receive_Message();
		            	aMessage.ReadText(Message);
		            }
		            
					OnWhatsAppMessageReceived(this as TsgcWhatsApp_Client, aMessage, ref aMarkAsRead);
        			obriRel.Instance.Client_WhatsApp_SetMarkAsRead(aMarkAsRead, ID);
                }
                else
                {
                    // Both synchronous and asynchronous modes use Send here, because the ref
                    // MarkAsRead answer must be known before SetMarkAsRead is called; Post would
                    // return before the handler had set it.
                    var aSync = new TsgcWSWhatsAppSync()
                    {
                        Message = Message,
                        MarkAsRead = aMarkAsRead
                    };
                    MainThreadContext.Send(DoWhatsAppMessageReceivedEvent, aSync);
        			obriRel.Instance.Client_WhatsApp_SetMarkAsRead(aSync.MarkAsRead, ID);
                }
            }
            catch (Exception e)
            {
                // Any exception from parsing or the handler that propagates here is reported
                // through OnWhatsAppException, and SetMarkAsRead is skipped when the failure comes
                // before it.
                DoExceptionEvent(e);
            }
        }

        /// <summary>
        /// Registered in DoInitialize as the received-message callback; it only forwards to the
        /// overridable DoWhatsAppMessageReceived.
        /// </summary>
        protected virtual void OnWhatsAppMessageReceivedEvent([MarshalAs(UnmanagedType.LPWStr)] string Message)
        {
        	DoWhatsAppMessageReceived(Message);
        }
        #endregion

        #region DoWhatsAppMessageSent

        /// <summary>
        /// Context-side half of the sent notification: it parses the carried text and raises the
        /// event with the status the caller already mapped.
        /// </summary>
        private void DoWhatsAppMessageSentEvent(Object state)
        {
        	TsgcWhatsApp_Receive_Message aMessage = null;
            if ((state as TsgcWSWhatsAppSync).Message != null)
            {
            	aMessage = new TsgcWhatsApp_Receive_Message();
            	aMessage.ReadText((state as TsgcWSWhatsAppSync).Message);
            }
            
			if (OnWhatsAppMessageSent != null) OnWhatsAppMessageSent(this as TsgcWhatsApp_Client, aMessage, (state as TsgcWSWhatsAppSync).Status);
        }

        /// <summary>
        /// Maps the status text with exact, case-sensitive comparisons, so "delivered" gives
        /// wapsmstDelivered while "Delivered" or any other string gives wapsmstUnknown. Because no
        /// value flows back, neAsynchronous can Post and return at once, while neSynchronous uses
        /// Send and waits for the handler.
        /// </summary>
        protected virtual void DoWhatsAppMessageSent(string Message, string Status)
        {
            if (OnWhatsAppMessageSent == null) return;

            try
            {
        		TsgcWhatsAppSendMessageStatusType aStatus;
        		if (Status == "sent") aStatus = TsgcWhatsAppSendMessageStatusType.wapsmstSent;
				else if (Status == "delivered") aStatus = TsgcWhatsAppSendMessageStatusType.wapsmstDelivered;
				else if (Status == "read") aStatus = TsgcWhatsAppSendMessageStatusType.wapsmstRead;
				else aStatus = TsgcWhatsAppSendMessageStatusType.wapsmstUnknown;

                // In the direct path the message is parsed on the calling thread; in the context
                // paths it is parsed inside DoWhatsAppMessageSentEvent instead.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
					TsgcWhatsApp_Receive_Message aMessage = null;
		            if (Message != null)
		            {
		            	aMessage = new TsgcWhatsApp_Receive_Message();
		            	aMessage.ReadText(Message);
		            }
		            
					OnWhatsAppMessageSent(this as TsgcWhatsApp_Client, aMessage, aStatus);
                }
                else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                {
                    var aSync = new TsgcWSWhatsAppSync()
                    {
                        Message = Message,
                        Status = aStatus
                    };
                    // Post queues the handler and returns, so an exception the handler throws
                    // later cannot reach this method's catch.
                    MainThreadContext.Post(DoWhatsAppMessageSentEvent, aSync);
                }
                else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                {
                    var aSync = new TsgcWSWhatsAppSync()
                    {
                        Message = Message,
                        Status = aStatus
                    };
                    MainThreadContext.Send(DoWhatsAppMessageSentEvent, aSync);
                }
            }
            catch (Exception e)
            {
                DoExceptionEvent(e);
            }
        }

        protected virtual void OnWhatsAppMessageSentEvent([MarshalAs(UnmanagedType.LPWStr)] string Message, [MarshalAs(UnmanagedType.LPWStr)] string Status)
        {
        	DoWhatsAppMessageSent(Message, Status);
        }
        #endregion

        #region DoWhatsAppRawMessage

        /// <summary>
        /// Copies Handled in, lets the handler change it, and stores it back so that
        /// DoWhatsAppRawMessage can read it after Send.
        /// </summary>
        private void DoWhatsAppRawMessageEvent(Object state)
        {
        	Boolean aHandled = (state as TsgcWSWhatsAppSync).Handled;
			if (OnWhatsAppRawMessage != null) OnWhatsAppRawMessage(this as TsgcWhatsApp_Client, (state as TsgcWSWhatsAppSync).Message, ref aHandled);
			(state as TsgcWSWhatsAppSync).Handled = aHandled;
        }

        /// <summary>
        /// Passes the raw text unparsed, and sends the handler's Handled flag, false unless the
        /// handler sets it, to Client_WhatsApp_SetHandled. As in the received path, every context
        /// mode uses Send because the flag must be read back.
        /// </summary>
        protected virtual void DoWhatsAppRawMessage(string Message)
        {
            if (OnWhatsAppRawMessage == null) return;

            try
            {
        		Boolean aHandled = false;

                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
					OnWhatsAppRawMessage(this as TsgcWhatsApp_Client, Message, ref aHandled);
        			obriRel.Instance.Client_WhatsApp_SetHandled(aHandled, ID);
                }
                else
                {
                    var aSync = new TsgcWSWhatsAppSync()
                    {
                        Message = Message,
                        Handled = aHandled
                    };
                    MainThreadContext.Send(DoWhatsAppRawMessageEvent, aSync);
        			obriRel.Instance.Client_WhatsApp_SetHandled(aSync.Handled, ID);
                }
            }
            catch (Exception e)
            {
                DoExceptionEvent(e);
            }
        }

        protected virtual void OnWhatsAppRawMessageEvent([MarshalAs(UnmanagedType.LPWStr)] string Message)
        {
        	DoWhatsAppRawMessage(Message);
        }
        #endregion

        #region DoWhatsAppBeforeSubscribe

        /// <summary>
        /// Parses the carried text into a TsgcWSHTTPRequestInfo and round-trips Accept through the
        /// state object.
        /// </summary>
        private void DoWhatsAppBeforeSubscribeEvent(Object state)
        {
        	TsgcWSHTTPRequestInfo aMessage = null;
            if ((state as TsgcWSWhatsAppSync).Message != null)
            {
            	aMessage = new TsgcWSHTTPRequestInfo();
            	aMessage.ReadText((state as TsgcWSWhatsAppSync).Message);
            }
            
			Boolean aAccept = (state as TsgcWSWhatsAppSync).Accept;
			if (OnWhatsAppBeforeSubscribe != null) OnWhatsAppBeforeSubscribe(this as TsgcWhatsApp_Client, aMessage, ref aAccept);
			(state as TsgcWSWhatsAppSync).Accept = aAccept;
        }

        /// <summary>
        /// A handler that leaves aAccept unchanged results in Client_WhatsApp_SetAccept(false, ID).
        /// A null RequestInfo reaches the handler as a null request object.
        /// </summary>
        protected virtual void DoWhatsAppBeforeSubscribe(string RequestInfo)
        {
            if (OnWhatsAppBeforeSubscribe == null) return;

            try
            {
        		Boolean aAccept = false;

                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
					TsgcWSHTTPRequestInfo aMessage = null;
		            if (RequestInfo != null)
		            {
		            	aMessage = new TsgcWSHTTPRequestInfo();
		            	aMessage.ReadText(RequestInfo);
		            }
		            
					OnWhatsAppBeforeSubscribe(this as TsgcWhatsApp_Client, aMessage, ref aAccept);
        			obriRel.Instance.Client_WhatsApp_SetAccept(aAccept, ID);
                }
                else
                {
                    var aSync = new TsgcWSWhatsAppSync()
                    {
                        Message = RequestInfo,
                        Accept = aAccept
                    };
                    MainThreadContext.Send(DoWhatsAppBeforeSubscribeEvent, aSync);
        			obriRel.Instance.Client_WhatsApp_SetAccept(aSync.Accept, ID);
                }
            }
            catch (Exception e)
            {
                DoExceptionEvent(e);
            }
        }

        protected virtual void OnWhatsAppBeforeSubscribeEvent([MarshalAs(UnmanagedType.LPWStr)] string RequestInfo)
        {
        	DoWhatsAppBeforeSubscribe(RequestInfo);
        }
        #endregion

        #region DoWhatsAppException

        /// <summary>
        /// Builds a fresh System.Exception from the carried message, so handlers see only the text.
        /// </summary>
        private void DoWhatsAppExceptionEvent(Object state)
        {
			if (OnWhatsAppException != null) OnWhatsAppException(this as TsgcWhatsApp_Client, new System.Exception((state as TsgcWSWhatsAppSync).ExceptionMsg));
        }

        /// <summary>
        /// Delivery mirrors DoWhatsAppMessageSent: a direct call, Post for neAsynchronous, or Send
        /// for neSynchronous. It is reached both from the registered callback and from
        /// DoExceptionEvent when another handler throws.
        /// </summary>
        protected virtual void DoWhatsAppException(string ExceptionMsg)
        {
            if (OnWhatsAppException == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
					OnWhatsAppException(this as TsgcWhatsApp_Client, new System.Exception(ExceptionMsg));
                }
                else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                {
                    var aSync = new TsgcWSWhatsAppSync()
                    {
                        ExceptionMsg = ExceptionMsg
                    };
                    MainThreadContext.Post(DoWhatsAppExceptionEvent, aSync);
                }
                else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                {
                    var aSync = new TsgcWSWhatsAppSync()
                    {
                        ExceptionMsg = ExceptionMsg
                    };
                    MainThreadContext.Send(DoWhatsAppExceptionEvent, aSync);
                }
            }
            catch (Exception)
            {
                // A failure inside the exception handler itself is not reported again, so the
                // handler is not re-entered.
            }
        }

        /// <summary>
        /// Registered callback for exceptions reported through obriRel.Instance; only the message
        /// text arrives.
        /// </summary>
        protected virtual void OnWhatsAppExceptionEvent([MarshalAs(UnmanagedType.LPWStr)] string ExceptionMsg)
        {
        	DoWhatsAppException(ExceptionMsg);
        }
        #endregion

        #endregion
	}


}
