/*
 * Client side TCP component that keeps connection settings in properties, turns them into a
 * sectioned options text, and connects and disconnects through calls on obriRel.Instance keyed by
 * the component ID. DoInitialize runs before every start call, from Active = true, Start and
 * Connect alike. It binds the component's handler methods into callback delegates and registers
 * them, so events subscribed after that point take effect only at the next initialization.
 * Callbacks come back through the On*Event methods. These forward to Do*Event methods, which run
 * the public event handlers and turn handler exceptions into exception events. The active flag is
 * changed only by the connect and disconnect events, never by the Active setter.
 */
using System;
using System.Runtime.InteropServices;

namespace ixveno.obriRel
{
    public class TsgcTCPComponent_Client
        : TsgcTCPComponent
    {
      /// <summary>
      /// Delegate instances created in DoInitialize and handed to obriRel.Instance. Holding them in
      /// fields keeps them referenced by the component after registration.
      /// </summary>
      protected OnBeforeWatchDog OnBeforeWatchDogCallback;
      protected OnBeforeConnect OnBeforeConnectCallback;

      //event
      public event TsgcWSBeforeWatchDogEvent OnBeforeWatchDog;
      //event
      public event TsgcWSBeforeConnectEvent OnBeforeConnect;
    
      //Connection
      private bool active = false;
      private string host = "127.0.0.1";
      private int port = 80;
      //Connection
      
      //connection options
      private int readtimeout = -1;
      private int writetimeout = 0;
      private int connecttimeout = 0;
      private int boundPortMin = 0;
      private int boundPortMax = 0;
      private int lingerState = -1;
      /// <summary>
      /// Written by LoadOptions as the enum's integer value, not its name.
      /// </summary>
      private TIdIPVersion ipVersion = TIdIPVersion.Id_IPv4; //ipv4 by default
      private string url = "";
      //connection options
      
      //WatchDog
      private TsgcTCPWatchDogClient_Options watchDog;
      //WatchDog

      //Proxy
      private TsgcTCPProxy_Options proxy;
      //Proxy

      //TLS
      private TsgcTCPTLS_Options tlsOptions;
      /// <summary>
      /// Sent as TLS=1 or TLS=0. The TLSOptions section is written whatever this flag holds.
      /// </summary>
      private bool tls = false;
      //TLS
    
      public TsgcTCPComponent_Client()
            : base()
      {
        // All three option objects are created here so LoadOptions can read their members without
        // null checks. Setting Proxy, TLSOptions or WatchDog to null later makes LoadOptions throw
        // a NullReferenceException.
        proxy = new TsgcTCPProxy_Options();
        tlsOptions = new TsgcTCPTLS_Options();
        watchDog = new TsgcTCPWatchDogClient_Options();
      }

      /* Initialize */
      protected internal override void DoInitialize()
            {
                // Base initialization runs first. The two client-only delegates are then created
                // anew, replacing any from an earlier call.
                base.DoInitialize();
                //events
                OnBeforeWatchDogCallback = new OnBeforeWatchDog(this.OnBeforeWatchDogEvent);
                OnBeforeConnectCallback = new OnBeforeConnect(this.OnBeforeConnectEvent);
                // Registration depends on a subscriber existing at this moment. A handler added to
                // OnBeforeWatchDog or OnBeforeConnect later reaches obriRel.Instance only after
                // the next DoInitialize, which Active = true, Start and Connect each run.
                if (this.OnBeforeWatchDog != null) this.DoRegisterOnBeforeWatchDog();
                if (this.OnBeforeConnect != null) this.DoRegisterOnBeforeConnect();
            }
      //events
      protected override void DoRegisterOnConnect()
        {
            // Each DoRegisterOn* override runs the base step first. It then passes the inherited
            // callback field to the matching obriRel.Instance.Client_ method with this component's
            // ID. The overrides below repeat this pattern for the other events.
            base.DoRegisterOnConnect();
            obriRel.Instance.Client_OnConnect(OnConnectCallback, ID);
        }

      protected override void DoRegisterOnMessage()
        {
            base.DoRegisterOnMessage();
            obriRel.Instance.Client_OnMessage(OnMessageCallback, ID);
        }

      protected override void DoRegisterOnBinary()
        {
            base.DoRegisterOnBinary();
            obriRel.Instance.Client_OnBinary(OnBinaryCallback, ID);
        }

      protected override void DoRegisterOnFragmented()
        {
            base.DoRegisterOnFragmented();
            obriRel.Instance.Client_OnFragmented(OnFragmentedCallback, ID);
        }


      protected override void DoRegisterOnDisconnect()
        {
            base.DoRegisterOnDisconnect();
            obriRel.Instance.Client_OnDisconnect(OnDisconnectCallback, ID);
        }

      protected override void DoRegisterOnError()
        {
            base.DoRegisterOnError();
            obriRel.Instance.Client_OnError(OnErrorCallback, ID);
        }

      protected override void DoRegisterOnException()
        {
            base.DoRegisterOnException();
            obriRel.Instance.Client_OnException(OnExceptionCallback, ID);
        }

      protected override void DoRegisterOnHandshake()
        {
            base.DoRegisterOnHandshake();
            obriRel.Instance.Client_OnHandshake(OnHandshakeCallback, ID);
        }

      protected override void DoRegisterOnBeforeHeartBeat()
        {
            base.DoRegisterOnBeforeHeartBeat();
            obriRel.Instance.Client_OnBeforeHeartBeat(OnBeforeHeartBeatCallback, ID);
        }

      /// <summary>
      /// Unlike the overrides above, this method and DoRegisterOnBeforeConnect have no base step.
      /// DoInitialize calls them only when their event has a subscriber.
      /// </summary>
      protected virtual void DoRegisterOnBeforeWatchDog()
      {
        obriRel.Instance.Client_OnBeforeWatchDog(OnBeforeWatchDogCallback, ID);
      }
      
      protected virtual void DoRegisterOnBeforeConnect()
      {
        obriRel.Instance.Client_OnBeforeConnect(OnBeforeConnectCallback, ID);
      }

      protected override void DoConnectEvent(TsgcWSConnection Connection)
      {
        // The flag is set before the base handling runs, so anything it calls that reads Active
        // already sees true.
        active = true;
        base.DoConnectEvent(Connection);
      }

      protected override void DoDisconnectEvent(TsgcWSConnection Connection, int aCode)
      {
        // Cleared before the base handling, so code it runs reads Active as false.
        active = false;
        base.DoDisconnectEvent(Connection, aCode);
      }
      
      protected virtual void DoBeforeWatchDogEvent(bool Handled)
      {
        // With no subscriber nothing is invoked and Client_SetBeforeWatchDogHandled is not called.
        if (this.OnBeforeWatchDog == null) return;

        try
        {
            // Sent keeps the incoming value so that only a change is reported. If called with
            // false and a handler sets true, true goes to Client_SetBeforeWatchDogHandled. If the
            // handler leaves it false, no call is made.
            bool Sent = Handled;

            this.OnBeforeWatchDog?.Invoke(this, ref Handled);

            if (Sent != Handled)
            {
              obriRel.Instance.Client_SetBeforeWatchDogHandled(Handled, this.ID);
            }
        }
        catch (Exception E)
        {
            // Handler exceptions become exception events with no connection instead of propagating
            // back into the callback.
            this.DoExceptionEvent((TsgcWSConnection)null, E);
        }
      }
      
      /// <summary>
      /// Target of OnBeforeWatchDogCallback; it forwards to the overridable DoBeforeWatchDogEvent.
      /// </summary>
      protected virtual void OnBeforeWatchDogEvent([MarshalAs(UnmanagedType.LPWStr)] bool Handled)
      {
        this.DoBeforeWatchDogEvent(Handled);
      }
      
      protected virtual void DoBeforeConnectEvent()
      {
        if (this.OnBeforeConnect == null) return;

        try
        {
            // OnBeforeConnect gets only the sender and returns nothing, so unlike the watchdog
            // event no result is passed back to obriRel.Instance.
            this.OnBeforeConnect?.Invoke(this);
        }
        catch (Exception E)
        {
            this.DoExceptionEvent((TsgcWSConnection)null, E);
        }
      }
      
        protected virtual void OnBeforeConnectEvent()
        {
            this.DoBeforeConnectEvent();
        }

        /* Connection */
        [System.ComponentModel.Description("Hostname to connect")]
        [System.ComponentModel.Category("Connection")]
        public string Host
        {
          get { return host; }
          set { host = value; }
        }
    
        [System.ComponentModel.Description("Port to connect")]
        [System.ComponentModel.Category("Connection")]
        public int Port
        {
          get { return port; }
          set { port = value; }
        }


         [System.ComponentModel.Description("IPVersion")]
         [System.ComponentModel.Category("Connection")]
         public TIdIPVersion IPVersion
        {
          get { return ipVersion; }
          set { ipVersion = value; }
        }

        public string URL
        {
          // Empty by default, in which case LoadOptions writes the entry as URL= with no value.
          get { return url; }
          set { url = value; }
        }
      
      /// <summary>
      /// Backs the Active setter. True initializes and then calls Client_Start with 0 and no
      /// timeout; false calls Client_Stop with 0. Failures from either call are reported through
      /// DoExceptionEvent rather than thrown. The active field itself is left for the connect and
      /// disconnect events to change.
      /// </summary>
      protected virtual void DoActive(bool OpenConn)
        {
            if (OpenConn)
            {
                try
                {
                    DoInitialize();
                    obriRel.Instance.Client_Start(0, 0, ID);
                }
                catch (Exception E)
                {
                    DoExceptionEvent(E);
                }
            }
            else
            {
                try
                {
                    obriRel.Instance.Client_Stop(0, 0, ID);
                }
                catch (Exception E)
                {
                    DoExceptionEvent(E);
                }
            }

        }

        [System.ComponentModel.Description("Indicates if connection is Active")]
        [System.ComponentModel.Category("Connection")]
        public bool Active
        {
          // Reads the flag maintained by DoConnectEvent and DoDisconnectEvent. After Active = true
          // it stays false until DoConnectEvent runs.
          get { return active; }
          set { DoActive(value); }
        }

        /// <summary>
        /// Start, Connect and the Active setter all initialize before calling Client_Start and
        /// differ only in the first argument: 0 from Active, 1 from Start, 2 from Connect. Only
        /// Connect passes a timeout, 10000 by default.
        /// </summary>
        public void Start()
        {
            DoInitialize();
            obriRel.Instance.Client_Start(1, 0, ID);
        }

        public void Stop()
        {
            // Stop and Disconnect mirror the start calls with Client_Stop: 1 from Stop, 2 from
            // Disconnect with its timeout. Neither of them re-initializes.
            obriRel.Instance.Client_Stop(1, 0, ID);
        }

        public void Connect(int aTimeout = 10000)
        {
            DoInitialize();
            obriRel.Instance.Client_Start(2, aTimeout, ID);
        }

        public void Disconnect(int aTimeout = 10000)
        {
            obriRel.Instance.Client_Stop(2, aTimeout, ID);
        }
        
        public void Ping(string aMessage = "")
        {
          // An empty message is the default and is passed on unchanged.
          obriRel.Instance.Client_Connection_Ping(aMessage, ID);
        }
        
        public void AddTCPEndOfFrame(byte aByte)
        {
          // Takes a single byte per call, so a multi-byte frame end needs one call per byte.
          obriRel.Instance.Client_Connection_AddTCPEndOfFrame(aByte, ID);
        }
        
        public void ClearTCPEndOfFrame()
        {
          obriRel.Instance.Client_Connection_ClearTCPEndOfFrame(ID);
        }
        
        
        [System.ComponentModel.Description("Read Timeout")]
    	    [System.ComponentModel.Category("Connection")]
        public int ReadTimeOut
        {
          // ReadTimeOut defaults to -1, while WriteTimeOut and ConnectTimeout default to 0. All
          // setters store any value without range checks, and LoadOptions writes them with
          // ToString().
          get { return readtimeout; }
          set { readtimeout = value; }
        }
    
      [System.ComponentModel.Description("Write Timeout")]
        [System.ComponentModel.Category("Connection")]
        public int WriteTimeOut
        {
          get { return writetimeout; }
          set { writetimeout = value; }
        }

      [System.ComponentModel.Description("Connect Timeout")]
        [System.ComponentModel.Category("Connection")]
        public int ConnectTimeout
        {
          get { return connecttimeout; }
          set { connecttimeout = value; }
        }

      [System.ComponentModel.Description("Bound Port Min")]
        [System.ComponentModel.Category("Connection")]
        public int BoundPortMin
        {
          // BoundPortMin and BoundPortMax both default to 0. They are stored without any check
          // that the minimum is not above the maximum.
          get { return boundPortMin; }
          set { boundPortMin = value; }
        }

      [System.ComponentModel.Description("Bound Port Max")]
        [System.ComponentModel.Category("Connection")]
        public int BoundPortMax
        {
          get { return boundPortMax; }
          set { boundPortMax = value; }
        }

      [System.ComponentModel.Description("Linger State")]
        [System.ComponentModel.Category("Connection")]
        public int LingerState
        {
          // Defaults to -1 and is passed through unchecked.
          get { return lingerState; }
          set { lingerState = value; }
        }

        [System.ComponentModel.Description("Automatic recovery connection")]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.Browsable(true)]
        public TsgcTCPWatchDogClient_Options WatchDog
        {
          get { return watchDog; }
          set { watchDog = value; }
        }
        
        [System.ComponentModel.Description("Proxy connection")]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.Browsable(true)]
        public TsgcTCPProxy_Options Proxy
        {
          get { return proxy; }
          set { proxy = value; }
        }

        [System.ComponentModel.Description("TLS")]
        [System.ComponentModel.Category("Options")]
        public bool TLS
        {
          get { return tls; }
          set { tls = value; }
        }

        [System.ComponentModel.Description("Secure connections")]
        [System.ComponentModel.Category("Options")]
        [System.ComponentModel.Browsable(true)]
        public TsgcTCPTLS_Options TLSOptions
        {
          get { return tlsOptions; }
          set { tlsOptions = value; }
        }

        protected internal override string LoadOptions()
        {
          /* load object = options string */
          TsgcArrayList options = new TsgcArrayList
          {
            "[" + this.ID + ".Client]",
            "Host=" + this.Host,
            "Port=" + this.Port.ToString(),
            "ReadTimeOut=" + this.ReadTimeOut.ToString(),
            "WriteTimeOut=" + this.WriteTimeOut.ToString(),
            "ConnectTimeout=" + this.ConnectTimeout.ToString(),
            "BoundPortMin=" + this.BoundPortMin.ToString(),
            "BoundPortMax=" + this.BoundPortMax.ToString(),
            "LingerState=" + this.LingerState.ToString(),
            "IPVersion=" + ((int)this.IPVersion).ToString(),
            "TLS=" + (this.TLS ? "1" : "0"),
            "URL=" + this.URL,

            "[" + this.ID + ".Client.LogFile]",
            "Enabled=" + (this.LogFile.Enabled ? "1" : "0"),
            "FileName=" + this.LogFile.FileName,

            "[" + this.ID + ".Client.Proxy]",
            "Enabled=" + (this.Proxy.Enabled ? "1" : "0"),
            "Host=" + this.Proxy.Host,
            "Port=" + this.Proxy.Port.ToString(),
            "Username=" + this.Proxy.Username,
            "Password=" + this.Proxy.Password,

            "[" + this.ID + ".Client.WatchDog]",
            "Enabled=" + (this.WatchDog.Enabled ? "1" : "0"),
            "Interval=" + this.WatchDog.Interval.ToString(),
            "Attempts=" + this.WatchDog.Attempts.ToString(),

            "[" + this.ID + ".Client.TLSOptions]",
            "ALPNProtocols=" + this.TLSOptions.ALPNProtocols,
            "IOHandler=" + ((int)this.TLSOptions.IOHandler).ToString(),
            "CertFile=" + this.TLSOptions.CertFile,
            "KeyFile=" + this.TLSOptions.KeyFile,
            "Password=" + this.TLSOptions.Password,
            "RootCertFile=" + this.TLSOptions.RootCertFile,
            "VerifyCertificate=" + (this.TLSOptions.VerifyCertificate ? "1" : "0"),
            "VerifyDepth=" + this.TLSOptions.VerifyDepth.ToString(),
            "Version=" + ((int)this.TLSOptions.Version).ToString(),

            "[" + this.ID + ".Client.TLSOptions.OpenSSL_Options]",
            "APIVersion=" + ((int)this.TLSOptions.OpenSSL_Options.APIVersion).ToString(),
            "LibPath=" + ((int)this.TLSOptions.OpenSSL_Options.LibPath).ToString(),
            "LibPathCustom=" + this.TLSOptions.OpenSSL_Options.LibPathCustom,
            "UnixSymLinks=" + this.TLSOptions.OpenSSL_Options.UnixSymLinks.ToString(),

            "[" + this.ID + ".Client.TLSOptions.SChannel_Options]",
            "CertHash=" + this.TLSOptions.SChannel_Options.CertHash,
            "CertStorePath=" + ((int)this.TLSOptions.SChannel_Options.CertStorePath).ToString(),
            "CertStoreName=" + ((int)this.TLSOptions.SChannel_Options.CertStoreName).ToString(),
            "CipherList=" + this.TLSOptions.SChannel_Options.CipherList,

            "[" + this.ID + ".Client.Throttle]",
            "Enabled=" + (this.Throttle.Enabled ? "1" : "0"),
            "BitsPerSec=" + this.Throttle.BitsPerSec.ToString(),

            "[" + this.ID + ".Client.TCPKeepAlive]",
            "Enabled=" + (this.TCPKeepAlive.Enabled ? "1" : "0"),
            "Interval=" + this.TCPKeepAlive.Interval.ToString(),
            "Time=" + this.TCPKeepAlive.Time.ToString()
          };

          // Base options come first and the client sections follow. How the entries are joined is
          // up to TsgcArrayList.Text().
          return base.LoadOptions() + options.Text();
        }
    }
}
