/*
 * Server side TCP component that holds listening settings, turns them into a sectioned options
 * text, and drives the server through calls on obriRel.Instance keyed by the component ID: start,
 * restart, stop, broadcast, and write to or close a connection. DoInitialize runs before every
 * start call and binds handler methods into callback delegates that it registers. Callbacks arrive
 * on the On*Event methods, which update the active flag or rebuild a connection object from text,
 * then pass on to the Do*Event methods. Those run the public events directly or through
 * MainThreadContext, depending on NotifyEvents. For the TCP connect, unknown protocol and ALPN
 * events, the handler's answer is sent back through a Server_Set call.
 */
using System;
using System.Runtime.InteropServices;

namespace ixveno.obriRel
{
    public class TsgcTCPComponent_Server
        : TsgcTCPComponent
    {

      public delegate void TsgcWSStartupEvent();
      
      public delegate void TsgcWSShutdownEvent();

      /// <summary>
      /// The ref parameters of the connect, unknown protocol and ALPN delegates carry the handler's
      /// answer. That answer is later sent back through Server_SetTCPConnect,
      /// Server_SetUnknownProtocol or Server_SetSSLALPNSelect.
      /// </summary>
      public delegate void TsgcWSTCPConnectEvent(TsgcWSConnection Connection, ref bool Accept);

      public delegate void TsgcWSUnknownProtocolEvent(TsgcWSConnection Connection, ref bool Accept);

      public delegate void TsgcWSSSLALPNSelectEvent(string Protocols, ref string Protocol);

      /// <summary>
      /// The five delegates are created in DoInitialize. Keeping them in fields keeps the instances
      /// passed to obriRel.Instance referenced by the component.
      /// </summary>
      protected OnStartup OnStartupCallback;

      protected OnShutdown OnShutdownCallback;

      protected OnTCPConnect OnTCPConnectCallback;


      protected OnUnknownProtocol OnUnknownProtocolCallback;

      protected OnSSLALPNSelect OnSSLALPNSelectCallback;
      
      public event TsgcWSStartupEvent OnStartup;

      public event TsgcWSShutdownEvent OnShutdown;

      public event TsgcWSTCPConnectEvent OnTCPConnect;

      public event TsgcWSUnknownProtocolEvent OnUnknownProtocol;

      public event TsgcWSSSLALPNSelectEvent OnSSLALPNSelect;
      
      //Connection      
      private bool active = false;
      private int port = 80;
      /// <summary>
      /// Null by default. LoadOptions then writes just Bindings=, because concatenating a null
      /// string adds nothing.
      /// </summary>
      private string bindings = null;
      /// <summary>
      /// Defaults to 0 and is passed through without checks.
      /// </summary>
      private int maxConnections = 0;
       
      //SSL
      private bool ssl = false;
      private TsgcTCPSSL_Options sslOptions;
      //SSL
     
      //WatchDog
      private TsgcTCPWatchDogServer_Options watchDog;
      //WatchDog
      
      public TsgcTCPComponent_Server()
            : base()
        {
            // Both option objects are created here so LoadOptions can read their members. Setting
            // SSLOptions or WatchDog to null later makes LoadOptions throw a
            // NullReferenceException.
            sslOptions = new TsgcTCPSSL_Options();
            watchDog = new TsgcTCPWatchDogServer_Options();
        }

  #region Base Events

      //events
      protected override void DoRegisterOnConnect()
        {
          // Each registration override runs the base step first. It then passes the inherited
          // callback field to the matching obriRel.Instance.Server_ method with this ID. The
          // overrides below repeat this pattern.
          base.DoRegisterOnConnect();
            obriRel.Instance.Server_OnConnect(OnConnectCallback, ID);
        }

        protected override void DoRegisterOnMessage()
        {
            base.DoRegisterOnMessage();
            obriRel.Instance.Server_OnMessage(OnMessageCallback, ID);
        }

      protected override void DoRegisterOnBinary()
        {
            base.DoRegisterOnBinary();
            obriRel.Instance.Server_OnBinary(OnBinaryCallback, ID);
        }

      protected override void DoRegisterOnFragmented()
        {
            base.DoRegisterOnFragmented();
            obriRel.Instance.Server_OnFragmented(OnFragmentedCallback, ID);
        }

      protected override void DoRegisterOnDisconnect()
        {
            base.DoRegisterOnDisconnect();
            obriRel.Instance.Server_OnDisconnect(OnDisconnectCallback, ID);
        }

      protected override void DoRegisterOnError()
        {
            base.DoRegisterOnError();
            obriRel.Instance.Server_OnError(OnErrorCallback, ID);
        }

      protected override void DoRegisterOnException()
        {
            base.DoRegisterOnException();
            obriRel.Instance.Server_OnException(OnExceptionCallback, ID);
        }

      protected override void DoRegisterOnHandshake()
        {
            base.DoRegisterOnHandshake();
            obriRel.Instance.Server_OnHandshake(OnHandshakeCallback, ID);
        }

      protected override void DoRegisterOnBeforeHeartBeat()
        {
            base.DoRegisterOnBeforeHeartBeat();
            obriRel.Instance.Server_OnBeforeHeartBeat(OnBeforeHeartBeatCallback, ID);
        }

    #endregion

        /* Connection */
        [System.ComponentModel.Description("Listening Port")]
        [System.ComponentModel.Category("Connection")]
        public int Port
        {
          get { return port; }
          set { port = value; }
        }
        
        [System.ComponentModel.Description("Bindings")]
        [System.ComponentModel.Category("Connection")]
        public string Bindings
        {
          get { return bindings; }
          set { bindings = value; }
        }

      [System.ComponentModel.Description("Max Connections")]
        [System.ComponentModel.Category("Connection")]
        public int MaxConnections
        {
          get { return maxConnections; }
          set { maxConnections = value; }
        }

      [System.ComponentModel.Description("Secure Connection")]
        [System.ComponentModel.Category("Options")]
        public bool SSL
        {
          get { return ssl; }
          set { ssl = value; }
        }

      [System.ComponentModel.Description("Secure connections")]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.Browsable(true)]
        public TsgcTCPSSL_Options SSLOptions
        {
          get { return sslOptions; }
          set { sslOptions = value; }
        }

        /// <summary>
        /// Backs the Active setter. True initializes and then calls Server_Start with 0; false
        /// calls Server_Stop with 0. Unlike the client, a failure here becomes an error event
        /// carrying only this ID and E.Message. The active field is not touched here; it follows
        /// OnStartupEvent and OnShutdownEvent.
        /// </summary>
        protected virtual void DoActive(bool OpenConn)
        {
            if (OpenConn)
            {
                try
                {
                    DoInitialize();
                    obriRel.Instance.Server_Start(0, this.ID);
                }
                catch (Exception E)
                {
                    this.OnErrorEvent(ID, E.Message);
                }
            }
            else
            {
                try
                {
                    obriRel.Instance.Server_Stop(0, this.ID);
                }
                catch (Exception E)
                {
                    this.OnErrorEvent(ID, E.Message);
                }
            }
        }

        [System.ComponentModel.Description("Indicates if connection is Active")]
        [System.ComponentModel.Category("Connection")]
        public bool Active
        {
          // Reads the flag set by the startup and shutdown callbacks, so it changes only when
          // obriRel.Instance calls them back.
          get { return active; }
          set { DoActive(value); }
        }

        /// <summary>
        /// Start passes 1 and ReStart 2 to Server_Start. Both run a fresh DoInitialize first, so
        /// the options text and event registrations reflect the current property values.
        /// </summary>
        public void Start()
        {
            DoInitialize();
            obriRel.Instance.Server_Start(1, ID);
        }
        
        public void ReStart()
        {
            DoInitialize();
            obriRel.Instance.Server_Start(2, ID);
        }

        public void Stop()
        {
            // Passes 1 to Server_Stop and does not re-initialize.
            obriRel.Instance.Server_Stop(1, ID);
        }

        public void Broadcast(string Message, string Channel = "", string Protocol = "", string Exclude = "", string Include = "")
        {
            // The text and byte overloads differ only in payload. Channel, Protocol, Exclude and
            // Include default to empty strings and are passed on unchanged.
            obriRel.Instance.Server_Broadcast(Message, Channel, Protocol, Exclude, Include, ID);
        }

        public void Broadcast(byte[] Bytes, string Channel = "", string Protocol = "", string Exclude = "", string Include = "")
        {
            obriRel.Instance.Server_Broadcast(Bytes, Channel, Protocol, Exclude, Include, ID);
        }

        public void WriteData(string Guid, string Message)
        {
            // Guid selects the connection. Text goes through Server_Connection_WriteData_Text and
            // bytes through Server_Connection_WriteData.
            obriRel.Instance.Server_Connection_WriteData_Text(Guid, Message, ID);
        }

        public void WriteData(string Guid, byte[] Bytes)
        {
            obriRel.Instance.Server_Connection_WriteData(Guid, Bytes, ID);
        }

        public void Disconnect(string Guid, int CloseCode = 0)
        {
            // Disconnect and Close take the same arguments, with CloseCode 0 by default, but go to
            // different calls: Server_Connection_Disconnect and Server_Connection_Close.
            obriRel.Instance.Server_Connection_Disconnect(Guid, CloseCode, ID);
        }
        
        public void Close(string Guid, int CloseCode = 0)
        {
            obriRel.Instance.Server_Connection_Close(Guid, CloseCode, ID);
        }

      /// <summary>
      /// Uses the same sectioned layout as the client, with sections headed by [ + ID +
      /// .Server...]. For an ID whose text is C1 and default settings, it starts [C1.Server],
      /// Port=80, MaxConnections=0, SSL=0, Bindings=. SSLOptions has its own Port entry under
      /// .Server.SSLOptions, separate from the listening Port. WatchDog.Monitor gets a section of
      /// its own.
      /// </summary>
      protected internal override string LoadOptions()
        {
          /* load object = options string */
          TsgcArrayList options = new TsgcArrayList
          {
            "[" + this.ID + ".Server]",
            "Port=" + this.Port.ToString(),
            "MaxConnections=" + this.MaxConnections.ToString(),
            "SSL=" + (this.SSL ? "1" : "0"),
            "Bindings=" + this.Bindings,

            "[" + this.ID + ".Server.LogFile]",
            "Enabled=" + (this.LogFile.Enabled ? "1" : "0"),
            "FileName=" + this.LogFile.FileName,

            "[" + this.ID + ".Server.WatchDog]",
            "Enabled=" + (this.WatchDog.Enabled ? "1" : "0"),
            "Interval=" + this.WatchDog.Interval.ToString(),
            "Attempts=" + this.WatchDog.Attempts.ToString(),

            "[" + this.ID + ".Server.WatchDog.Monitor]",
            "Enabled=" + (this.WatchDog.Monitor.Enabled ? "1" : "0"),
            "TimeOut=" + this.WatchDog.Monitor.TimeOut.ToString(),

            "[" + this.ID + ".Server.Throttle]",
            "Enabled=" + (this.Throttle.Enabled ? "1" : "0"),
            "BitsPerSec=" + this.Throttle.BitsPerSec.ToString(),

            "[" + this.ID + ".Server.SSLOptions]",
            "CertFile=" + this.SSLOptions.CertFile,
            "KeyFile=" + this.SSLOptions.KeyFile,
            "RootCertFile=" + this.SSLOptions.RootCertFile,
            "Password=" + this.SSLOptions.Password,
            "Port=" + this.SSLOptions.Port.ToString(),
            "VerifyCertificate=" + (this.SSLOptions.VerifyCertificate ? "1": "0"),
            "VerifyDepth=" + this.SSLOptions.VerifyDepth.ToString(),
            "Version=" + ((int)this.SSLOptions.Version).ToString(),

            "[" + this.ID + ".Server.SSLOptions.OpenSSL_Options]",
            "APIVersion=" + ((int)this.SSLOptions.OpenSSL_Options.APIVersion).ToString(),
            "LibPath=" + ((int)this.SSLOptions.OpenSSL_Options.LibPath).ToString(),
            "LibPathCustom=" + this.SSLOptions.OpenSSL_Options.LibPathCustom,
            "UnixSymLinks=" + this.SSLOptions.OpenSSL_Options.UnixSymLinks.ToString(),
            "ECDHE=" + (this.SSLOptions.OpenSSL_Options.ECDHE ? "1" : "0"),

            "[" + this.ID + ".Server.TCPKeepAlive]",
            "Enabled=" + (this.TCPKeepAlive.Enabled ? "1" : "0"),
            "Interval=" + this.TCPKeepAlive.Interval.ToString(),
            "Time=" + this.TCPKeepAlive.Time.ToString()
          };

          // Base options are placed before the server sections.
          return base.LoadOptions() + options.Text();
        }

      protected virtual void OnStartupEvent()
      {
        // Set before the early return in DoStartupEvent, so Active becomes true even when
        // OnStartup has no subscriber.
        this.active = true;
        this.DoStartupEvent();
      }
      
        /// <summary>
        /// Callback shape used for Post and Send; the state argument is ignored.
        /// </summary>
        private void DoStartupEvent(object state)
        {
            this.OnStartup?.Invoke();
        }

        /// <summary>
        /// The shutdown event uses the same dispatch rule. With neNoSync or a null
        /// MainThreadContext, the handler runs on the current thread. neAsynchronous posts it and
        /// neSynchronous sends it. Any other NotifyEvents value invokes nothing.
        /// </summary>
        protected virtual void DoStartupEvent()
        {
            if (this.OnStartup == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnStartup?.Invoke();
                }
                else
                {
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        this.MainThreadContext.Post(DoStartupEvent, null);
                    }
                    else
                    {
                        if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        {
                            this.MainThreadContext.Send(DoStartupEvent, null);
                        }
                    }
                }
            }
            catch (Exception E)
            {
                  // Exceptions that reach this point become exception events without a connection
                  // instead of propagating into the callback.
                  this.DoExceptionEvent(E);
            }
        }
        
      protected virtual void OnShutdownEvent()
      {
        // Mirrors OnStartupEvent: active turns false even when OnShutdown has no subscriber.
        this.active = false;
        this.DoShutdownEvent();
      }

        private void DoShutdownEvent(object state)
        {
            this.OnShutdown?.Invoke();
        }

        protected virtual void DoShutdownEvent()
        {
            if (this.OnShutdown == null) return;

            try
            {
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnShutdown?.Invoke();
                }
                else
                {
                    if (this.NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        this.MainThreadContext.Post(DoShutdownEvent, null);
                    }
                    else
                    {
                        if (this.NotifyEvents == TwsNotifyEvent.neSynchronous)
                        {
                            this.MainThreadContext.Send(DoShutdownEvent, null);
                        }
                    }
                }
            }
            catch (Exception E)
            {
                  this.DoExceptionEvent(E);
            } 
        }

        private void DoTCPConnectEvent(object state)
        {
          // State is the TsgcWSConnectionSync built in DoTCPConnectEvent. The handler's answer is
          // written back into it so the caller can read it after Send returns.
          bool accept = (state as TsgcWSConnectionSync).Accept;
          this.OnTCPConnect?.Invoke((state as TsgcWSConnectionSync).Connection, ref accept);          
          (state as TsgcWSConnectionSync).Accept = accept;
        }

        protected virtual void DoTCPConnectEvent(TsgcWSConnection Connection, bool Accept)
        {
            // With no handler or a null connection, the method returns before
            // Server_SetTCPConnect, so no answer is sent back for this event.
            if ((this.OnTCPConnect == null) || (Connection == null)) return;

            try
            {
                // ok starts as the incoming Accept and a handler can change it through ref. For
                // example, Accept is true and the handler sets false, so Server_SetTCPConnect
                // receives false.
                bool ok = Accept;
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnTCPConnect?.Invoke(Connection, ref ok);
                }
                else
                {
                    // Send takes a single object argument, so the connection and the answer travel
                    // in a TsgcWSConnectionSync. Send is used for both neAsynchronous and
                    // neSynchronous here, because the answer has to be read back just after.
                    TsgcWSConnectionSync syncEvent = new TsgcWSConnectionSync()
                    {
                        Connection = Connection, 
                        Accept = ok
                    };
                    this.MainThreadContext.Send(DoTCPConnectEvent, syncEvent);
                    ok = syncEvent.Accept;
                }
                obriRel.Instance.Server_SetTCPConnect(ok, ID);
            }
            catch (Exception E)
            {
                // If a handler throws, the exception becomes an exception event for this
                // connection and Server_SetTCPConnect is skipped.
                this.DoExceptionEvent(Connection, E);
            }
        }

        protected virtual void OnTCPConnectEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, bool Accept)
      {
        // The connection arrives as text. GetConnection turns it into a new object on each call.
        DoTCPConnectEvent(this.GetConnection(Connection), Accept);
      }

        private void DoUnknownProtocolEvent(object state)
        {
          // Same read, invoke and write-back pattern as the TCP connect callback above.
          bool accept = (state as TsgcWSConnectionSync).Accept;
          this.OnUnknownProtocol?.Invoke((state as TsgcWSConnectionSync).Connection, ref accept);          
          (state as TsgcWSConnectionSync).Accept = accept;
        }

        protected virtual void DoUnknownProtocolEvent(TsgcWSConnection Connection, bool Accept)
        {
            // Same flow as DoTCPConnectEvent, reporting through Server_SetUnknownProtocol. No
            // handler, or a null connection, means no answer is sent.
            if ((this.OnUnknownProtocol == null) || (Connection == null)) return;

            try
            {
                bool ok = Accept;
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnUnknownProtocol?.Invoke(Connection, ref ok);
                }
                else
                {
                    TsgcWSConnectionSync syncEvent = new TsgcWSConnectionSync()
                    {
                        Connection = Connection, 
                        Accept = ok
                    };
                    this.MainThreadContext.Send(DoUnknownProtocolEvent, syncEvent);
                    ok = syncEvent.Accept;
                }
                // Reached only when the handler returned normally; a thrown exception skips this
                // report.
                obriRel.Instance.Server_SetUnknownProtocol(ok, ID);
            }
            catch (Exception E)
            {
                this.DoExceptionEvent(Connection, E);
            }
        }

        protected virtual void OnUnknownProtocolEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, bool Accept)
      {
        DoUnknownProtocolEvent(this.GetConnection(Connection), Accept);
      }

        private void DoSSLALPNSelectEvent(object state)
        {
          // Protocol starts empty on every call. The handler reads the offered Protocols and
          // writes its choice back.
          string protocol = "";
          string protocols = (state as TsgcWSConnectionSync).Protocols;
          this.OnSSLALPNSelect?.Invoke(protocols, ref protocol);          
          (state as TsgcWSConnectionSync).Protocol = protocol;
        }

        protected virtual void DoSSLALPNSelectEvent(string Protocols)
        {
            // Only a subscriber is required, since there is no connection argument to check.
            if ((this.OnSSLALPNSelect == null)) return;

            try
            {
                // If the handler leaves protocol unchanged, an empty string is what
                // Server_SetSSLALPNSelect receives.
                string protocol = "";
                if ((this.NotifyEvents == TwsNotifyEvent.neNoSync) || (this.MainThreadContext == null))
                {
                    this.OnSSLALPNSelect?.Invoke(Protocols, ref protocol);
                }
                else
                {
                    TsgcWSConnectionSync syncEvent = new TsgcWSConnectionSync()
                    {
                        Protocols = Protocols, 
                      Protocol = protocol
                    };
                  // Always Send rather than Post, so the chosen protocol exists before it is
                  // reported on the next lines.
                  this.MainThreadContext.Send(DoSSLALPNSelectEvent, syncEvent);
                    protocol = syncEvent.Protocol;
                }
                obriRel.Instance.Server_SetSSLALPNSelect(protocol, ID);
            }
            catch (Exception E)
            {
                // Exceptions from ALPN selection are reported without a connection.
                this.DoExceptionEvent(E);
            }
        }

        protected virtual void OnSSLALPNSelectEvent([MarshalAs(UnmanagedType.LPWStr)] string Protocols)
      {
        DoSSLALPNSelectEvent(Protocols);
      }

        /// <summary>
        /// Connections of a server answer through the server's engine calls, keyed by their Guid.
        /// </summary>
        protected override TsgcWSConnection GetConnection(string Connection)
        {
            // A new TsgcWSConnectionServer is built from the text on every call, so event handlers
            // never share one instance between events. ServerID is assigned after ReadText, so it
            // holds this component's ID whatever the text contained.
            TsgcWSConnectionServer oInstance = new TsgcWSConnectionServer();
            oInstance.ReadText(Connection);
            oInstance.ServerID = ID;
            return oInstance;
        }

        /* Initialize */
        protected internal override void DoInitialize()
        {
            base.DoInitialize();
            //events
            OnStartupCallback = new OnStartup(this.OnStartupEvent);
            OnShutdownCallback = new OnShutdown(this.OnShutdownEvent);
            OnTCPConnectCallback = new OnTCPConnect(this.OnTCPConnectEvent);
            OnUnknownProtocolCallback = new OnUnknownProtocol(this.OnUnknownProtocolEvent);
            OnSSLALPNSelectCallback = new OnSSLALPNSelect(this.OnSSLALPNSelectEvent);
            // Startup and shutdown are always registered, as they set Active; each other server
            // event is registered with the library only when it has a subscriber at initialize
            // time.
            obriRel.Instance.Server_OnStartup(OnStartupCallback, ID);
            obriRel.Instance.Server_OnShutdown(OnShutdownCallback, ID);
            // Checked once per initialization, so a handler subscribed after Start or ReStart is
            // not registered until the next one.
            if (this.OnTCPConnect != null)
                obriRel.Instance.Server_OnTCPConnect(OnTCPConnectCallback, ID);
            if (this.OnUnknownProtocol != null)
                obriRel.Instance.Server_OnUnknownProtocol(OnUnknownProtocolCallback, ID);
            if (this.OnSSLALPNSelect != null)
                obriRel.Instance.Server_OnSSLALPNSelect(OnSSLALPNSelectCallback, ID);
        }

      [System.ComponentModel.Description("Automatic recovery connection")]
      [System.ComponentModel.Category("Options")]
      [System.ComponentModel.Browsable(true)]
      public TsgcTCPWatchDogServer_Options WatchDog
      {
        get { return watchDog; }
        set { watchDog = value; }
      }
    }
}
