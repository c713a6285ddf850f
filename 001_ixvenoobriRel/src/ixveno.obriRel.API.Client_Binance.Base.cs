/*
 * Adds the shared Binance settings and the HTTP-exception event used by the spot and futures
 * Binance client APIs. During initialization a callback delegate is stored and, if a handler is
 * already attached, registered with the engine through a virtual method that the futures class
 * overrides. When the engine reports an error string, it is wrapped in an Exception and delivered
 * to OnBinanceHTTPException either directly or through MainThreadContext, depending on
 * NotifyEvents. The nested option classes form a tree (Binance, its HTTPLogOptions and their REST
 * part) that subclasses flatten into option text.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace ixveno.obriRel
{
    /// <summary>
    ///  WebSockets Client API for Binance connections
    /// </summary>
    public class TsgcWS_API_Binance_Base : TsgcWSAPI_Client_Base
    {	
        /// <summary>
        /// Holds the delegate handed to the engine, so it stays referenced for as long as this
        /// object does.
        /// </summary>
        protected OnBinanceHTTPException OnBinanceHTTPExceptionCallback;

        protected internal override void DoInitialize()
        {
            base.DoInitialize();

            OnBinanceHTTPExceptionCallback = OnBinanceHTTPExceptionEvent;
            // Registration happens only if a handler is attached before initialization; this
            // method does not register handlers added afterwards.
            if (OnBinanceHTTPException != null)
                DoRegisterOnBinanceHTTPException();
        }

        /// <summary>
        /// Registers the callback with this market's engine entry point; futures overrides it.
        /// </summary>
        protected virtual void DoRegisterOnBinanceHTTPException()
        {
            obriRel.Instance.Client_API_Binance_OnBinanceHTTPException(OnBinanceHTTPExceptionCallback, ID);
        }

        /// <summary>
        /// Carries the exception across MainThreadContext.Post or Send, whose callbacks take a
        /// single object state.
        /// </summary>
        protected class TsgcWSAPIBinanceSync
        {
            public Exception E { get; set; }
        }

        [Description("Binance Options")]
        [Category("Binance Options")]
        [Browsable(true)]
        public TsgcWSBinance_Options Binance
        {
            set { binance = value; }
            get { return binance; }
        }

        private TsgcWSBinance_Options binance;

        /// <summary>
        /// Every instance starts with its own default option tree, so Binance is non-null unless a
        /// caller assigns null.
        /// </summary>
        public TsgcWS_API_Binance_Base()
        {
            binance = new TsgcWSBinance_Options();
        }

        /// <summary>
        /// Main-thread callback used by DoBinanceHTTPExceptionEvent: it reads the exception from
        /// the TsgcWSAPIBinanceSync state and raises the event. The handler is checked again
        /// because it may have been removed between queuing and running.
        /// </summary>
        private void DoSocketIOAfterConnectEvent(Object state)
        {
            TsgcWSAPIBinanceSync c = (state as TsgcWSAPIBinanceSync);

            if (OnBinanceHTTPException != null)
                OnBinanceHTTPException(this, c.E);
        }

        protected virtual void DoBinanceHTTPExceptionEvent(Exception E)
        {
            if (OnBinanceHTTPException != null)
            {
                try
                {
                    // With neNoSync, or with no captured context, the handler runs on the calling
                    // thread. With neAsynchronous it is queued with Post and the call returns at
                    // once. With neSynchronous the call blocks in Send until the handler has run.
                    // Any other NotifyEvents value raises nothing.
                    if (NotifyEvents == TwsNotifyEvent.neNoSync || (MainThreadContext == null))
                    {
                        OnBinanceHTTPException(this, E);
                    }
                    else
                    {
                        TsgcWSAPIBinanceSync c = new TsgcWSAPIBinanceSync
                        {
                            E = E
                        };
                        if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                            MainThreadContext.Post(DoSocketIOAfterConnectEvent, c);
                        else
						if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                            MainThreadContext.Send(DoSocketIOAfterConnectEvent, c);
                    }
                }
                catch (Exception EE)
                {
                    // A failure thrown inside this try, including one from a handler run inline,
                    // goes to the general exception event instead of propagating to the caller.
                    DoExceptionEvent(null, EE);
                }

            }
        }

        /// <summary>
        /// Entry point stored in OnBinanceHTTPExceptionCallback; when invoked through interop the
        /// parameter is marshalled as a null-terminated UTF-16 string, and that text becomes the
        /// message of a new Exception.
        /// </summary>
        protected virtual void OnBinanceHTTPExceptionEvent([MarshalAs(UnmanagedType.LPWStr)] string Exception)
        {
            DoBinanceHTTPExceptionEvent(new Exception(Exception));
        }

        public event TsgcWSBinanceHTTPExceptionEvent OnBinanceHTTPException;

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TsgcWSBinanceRestLog_Options
        {
             /// <summary> 
             /// Enables Rest Log File
             /// </summary> 
            [Category("Enabled")]
            [Description("Enables Log File.")]
            public bool Enabled { get { return enabled; } set { enabled = value; } }
            /// <summary>
            /// Logging is off by default and the file name is empty.
            /// </summary>
            private bool enabled = false;
             /// <summary> 
             /// File name of the Rest Log file.
             /// </summary> 
            [Category("FileName")]
            [Description("Full FileName of the Log.")]
            public string FileName { get { return fileName; } set { fileName = value; } }
            private string fileName = "";
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TsgcWSBinanceLog_Options
        {
             /// <summary> 
             /// Enables Log File
             /// </summary> 
            [Category("Enabled")]
            [Description("Enables Log File.")]
            public bool Enabled { get { return enabled; } set { enabled = value; } }
            private bool enabled = false;
             /// <summary> 
             /// File name of the Log file.
             /// </summary> 
            [Category("FileName")]
            [Description("Full FileName of the Log.")]
            public string FileName { get { return fileName; } set { fileName = value; } }
            private string fileName = "";
            /// <summary>
            /// Created in the constructor, so REST is never null on a freshly built options object.
            /// </summary>
            private TsgcWSBinanceRestLog_Options rest;

            public TsgcWSBinanceLog_Options()
            {
                rest = new TsgcWSBinanceRestLog_Options();
            }

             /// <summary> 
             /// Options of the Rest Log.
             /// </summary> 
            [Category("REST")]
            [Description("REST Log File.")]
            public TsgcWSBinanceRestLog_Options REST { get { return rest; } set { rest = value; } }
        }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TsgcWSBinance_Options
        {
             /// <summary> 
             /// Binance API Public Key
             /// </summary> 
            [Category("ApiKey")]
            [Description("Binance API Public Key")]
            public string ApiKey { get { return apiKey; } set { apiKey = value; } }
            /// <summary>
            /// Keys default to empty strings, and subclasses write them into option text as they
            /// stand.
            /// </summary>
            private string apiKey = "";

            /// <summary> 
            /// Binance API Secret Key
            /// </summary> 
            [Category("ApiSecret")]
            [Description("Binance API Secret Key.")]
            public string ApiSecret
            {
                get { return apiSecret; }
                set { apiSecret = value; }
            }
            private string apiSecret = "";

            /// <summary> 
            /// Indicates if connects to TestNet Binance Server Demo or not
            /// </summary> 
            [Category("TestNet")]
            [Description("Indicates if connects to TestNet Binance Server Demo or not.")]
            public bool TestNet { get { return testNet; } set { testNet = value; } }
            private bool testNet = false;

            /// <summary> 
            /// Indicates if connects to WebSocket User Stream or not
            /// </summary> 
            [Category("UserStream")]
            [Description("Indicates if connects to WebSocket User Stream or not.")]
            public bool UserStream { get { return userStream; } set { userStream = value; } }
            /// <summary>
            /// UserStream is the only flag here that defaults to true.
            /// </summary>
            private bool userStream = true;

            /// <summary> 
            /// Indicates if connects to Binance.us server.
            /// </summary> 
            [Category("BinanceUS")]
            [Description("Indicates if connects to Binance.us servers or not.")]
            public bool BinanceUS { get { return binanceUS; } set { binanceUS = value; } }
            private bool binanceUS = false;

            /// <summary> 
            /// Indicates if use Combined Streams or not
            /// </summary> 
            [Category("UseCombinedStreams")]
            [Description("Indicates if events are received as combined streams.")]
            public bool UseCombinedStreams { get { return useCombinedStreams; } set { useCombinedStreams = value; } }
            private bool useCombinedStreams = false;

            /// <summary> 
            /// Indicates if the ListenKey is deleted from the servers on Disconnect or not
            /// </summary> 
            [Category("ListenKeyOnDisconnect")]
            [Description("Indicates if the ListenKey is deleted from Binance Servers when Disconnect or not.")]
            public TsgcWSBinanceListenKeyOnDisconnect ListenKeyOnDisconnect
            {
                get { return listenKeyOnDisconnect; }
                set { listenKeyOnDisconnect = value; }
            }
            /// <summary>
            /// Defaults to blkodDeleteListenKey; subclasses serialize it as its numeric enum value.
            /// </summary>
            private TsgcWSBinanceListenKeyOnDisconnect listenKeyOnDisconnect = TsgcWSBinanceListenKeyOnDisconnect.blkodDeleteListenKey;

            public TsgcWSBinance_Options()
            {
                // Creating the log options here means Binance.HTTPLogOptions.REST can be read
                // without null checks on default objects.
                httpLogOptions = new TsgcWSBinanceLog_Options();
            }

             /// <summary> 
             /// Options of the HTTP Log.
             /// </summary> 
            [Category("HTTPLogOptions")]
            [Description("Options of the HTTP Log.")]
            public TsgcWSBinanceLog_Options HTTPLogOptions
            {
                set { httpLogOptions = value; }
                get { return httpLogOptions; }
            }
            private TsgcWSBinanceLog_Options httpLogOptions;
        }

    }
}
