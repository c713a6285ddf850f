/*
 * Socket.IO client API layered on the generic client API, plus a small reader for HTTP request
 * data reported by the engine. Options are serialized into sectioned key=value text and pushed to
 * the engine under this object's ID. During initialization two callback delegates are stored, and
 * each is registered with the engine only if its event already has a handler. When the engine
 * fires them, after-connect and HTTP-request notifications reach the public events either inline
 * or via MainThreadContext, according to NotifyEvents. Request text is parsed into a
 * TsgcWSSocketIOHTTPRequest before the handler sees it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Collections.Generic;
namespace ixveno.obriRel
{	
    /// <summary>
    /// Wraps the request text handed to OnHTTPRequest; Headers stays empty until ReadText parses
    /// non-empty input.
    /// </summary>
    public class TsgcWSSocketIOHTTPRequest
    {
        public string Headers { get { return headers; } }
        private String headers = "";

        /// <summary>
        /// Parses the text into a dictionary with Helpers.GetDictionary and stores the value of the
        /// SocketIO.Request.Headers key after passing it through Helpers.Base64Decode. Null or
        /// empty text leaves Headers as an empty string. Non-empty text without that key makes the
        /// dictionary indexer throw KeyNotFoundException.
        /// </summary>
        protected internal virtual void ReadText(String Text)
        {
            if (String.IsNullOrEmpty(Text))
                return;

            Dictionary<String, String> D = Helpers.GetDictionary(Text);

            headers = Helpers.Base64Decode(D["SocketIO.Request.Headers"]);
        }
    }

    /// <summary>
    ///  WebSockets Client API for SocketIO connections
    /// </summary>
    public class TsgcWS_API_SocketIO : TsgcWSAPI_Client_Base
    {
        /// <summary>
        /// Both delegates are kept in fields so they stay referenced for the lifetime of this
        /// object after being handed to the engine.
        /// </summary>
        protected OnSocketIOAfterConnect OnSocketIOAfterConnectCallback;
        protected OnSocketIOHTTPRequest OnSocketIOHTTPRequestCallback;

        protected internal override void DoClearAPIClient()
        {
            obriRel.Instance.Client_API_SocketIO_SetClient("", ID);
        }

        /// <summary>
        /// With ID "S" and Client.ID "C", the text starts "[S.SocketIO_API]", "Client=C",
        /// "[S.SocketIO_API.SocketIO]". API is written as its numeric enum value, flags as "1" or
        /// "0", and strings such as Namespace, Path and UserAgent verbatim. A client must be
        /// assigned, since Client.ID is read.
        /// </summary>
        protected internal override String LoadOptions()
        {
            TsgcArrayList L = new TsgcArrayList
            {
                "["+ ID +".SocketIO_API]",
                "Client="+ Client.ID,
                "["+ ID +".SocketIO_API.SocketIO]",
                "API="+ Math.Round(((double)SocketIO.API)).ToString(),
                "Base64="+ (SocketIO.Base64 ? "1" : "0"),
                "EncodeParameters="+ (SocketIO.EncodeParameters ? "1" : "0"),
                "HandShakeCustomURL="+ SocketIO.HandShakeCustomURL,
                "HandShakeTimeStamp="+ (SocketIO.HandShakeTimeStamp ? "1" : "0"),
                "Namespace="+ SocketIO.Namespace,
                "Parameters=" + SocketIO.Parameters,
                "Path="+ SocketIO.Path,
                "Polling="+ (SocketIO.Polling ? "1" : "0"),
                "UserAgent=" + SocketIO.UserAgent

            };
            // Base options come first; the same text is sent to the engine and returned.
            String sOptions = base.LoadOptions() + L.Text();

            obriRel.Instance.Client_API_SocketIO_LoadOptions(sOptions, ID);
            return sOptions;
        }

        protected internal override void DoInitialize()
        {
            base.DoInitialize();

            OnSocketIOAfterConnectCallback = OnSocketIOAfterConnectEvent;
            OnSocketIOHTTPRequestCallback = OnSocketIOHTTPRequestEvent;
            // Each event is registered only if it has a handler at this point, so handlers must be
            // attached before initialization.
            if (OnAfterConnect != null)
                obriRel.Instance.Client_API_SocketIO_OnAfterConnect(OnSocketIOAfterConnectCallback, ID);
            if (OnHTTPRequest != null)
                obriRel.Instance.Client_API_SocketIO_OnHTTPRequest(OnSocketIOHTTPRequestCallback, ID);
        }

        /// <summary>
        /// State object for MainThreadContext callbacks; Request is filled only for HTTP-request
        /// dispatch, and the after-connect path sends it empty.
        /// </summary>
        protected class TsgcWSConnectionSocketIOSync
        {
            public String Request { get; set; }
        }

        /// <summary> 
        /// SocketIO Options
        /// </summary> 
        [Description("SocketIO Options")]
        [Category("SocketIO Options")]
        [Browsable(true)]
        public TsgcWSSocketIO_Options SocketIO
        {
            set { socketIO = value; }
            get { return socketIO; }
        }
        private TsgcWSSocketIO_Options socketIO;

        public TsgcWS_API_SocketIO()
        {
            // Default options are API ioAPI2, Base64 off, polling off and a fixed UserAgent
            // string.
            socketIO = new TsgcWSSocketIO_Options();
        }

        /// <summary>
        /// Main-thread callback for after-connect; it does not read the state, and it checks the
        /// handler again in case it was removed while waiting.
        /// </summary>
        private void DoSocketIOAfterConnectEvent(Object state)
        {
            if (OnAfterConnect != null)
                OnAfterConnect();
        }

        protected virtual void DoSocketIOAfterConnectEvent()
        {
            if (OnAfterConnect != null)
            {
                try
                {
                    // Whenever NotifyEvents is not neNoSync and a context is available, this path
                    // uses Send, so the calling thread waits for the handler even under
                    // neAsynchronous.
                    if (NotifyEvents == TwsNotifyEvent.neNoSync || (MainThreadContext == null))
                    {
                        OnAfterConnect();
                    }
                    else
                    {
                        TsgcWSConnectionSocketIOSync c = new TsgcWSConnectionSocketIOSync();
                        MainThreadContext.Send(DoSocketIOAfterConnectEvent, c);
                    }
                }
                catch (Exception E)
                {
                    // Exceptions thrown here go to the general exception event instead of escaping
                    // into the engine callback.
                    DoExceptionEvent(null, E);
                }

            }
        }
        protected virtual void OnSocketIOAfterConnectEvent()
        {
            DoSocketIOAfterConnectEvent();
        }
        /// <summary>
        /// Main-thread callback: it builds and fills the request wrapper here, so parsing happens
        /// on the context thread, then raises OnHTTPRequest if it still has a handler.
        /// </summary>
        private void DoSocketIOHTTPRequestEvent(Object state)
        {
            TsgcWSSocketIOHTTPRequest c = new TsgcWSSocketIOHTTPRequest();
            c.ReadText((state as TsgcWSConnectionSocketIOSync).Request);
            if (OnHTTPRequest != null)
                OnHTTPRequest(c);
        }

        protected virtual void DoSocketIOHTTPRequestEvent(String Request)
        {
            if (OnHTTPRequest != null)
            {
                try
                {
                    // The inline path parses and raises on the calling thread. neAsynchronous
                    // posts and returns at once, while neSynchronous waits in Send; both copy
                    // Request into a state object. Any other value raises nothing.
                    if (NotifyEvents == TwsNotifyEvent.neNoSync || (MainThreadContext == null))
                    {
                        TsgcWSSocketIOHTTPRequest c = new TsgcWSSocketIOHTTPRequest();
                        c.ReadText(Request);
                        OnHTTPRequest(c);
                    }
                    else
                    {
                        if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                        {
                            TsgcWSConnectionSocketIOSync c = new TsgcWSConnectionSocketIOSync()
                            {
                                Request = Request
                            };
                            MainThreadContext.Post(DoSocketIOHTTPRequestEvent, c);
                        }
                        else
						if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                        {
                            TsgcWSConnectionSocketIOSync c = new TsgcWSConnectionSocketIOSync()
                            {
                                Request = Request
                            };
                            MainThreadContext.Send(DoSocketIOHTTPRequestEvent, c);
                        }
                    }
                }
                catch (Exception E)
                {
                    // On the inline path, parse failures such as a missing headers key and
                    // exceptions from the handler land here.
                    DoExceptionEvent(null, E);
                }

            }

        }

        /// <summary>
        /// Engine-facing entry stored in OnSocketIOHTTPRequestCallback; the string is passed
        /// unchanged to ReadText, which looks for the headers key inside it.
        /// </summary>
        protected virtual void OnSocketIOHTTPRequestEvent([MarshalAs(UnmanagedType.LPWStr)] String Headers)
        {
            DoSocketIOHTTPRequestEvent(Headers);
        }

        public event TsgcWSSocketIOAfterConnectEvent OnAfterConnect;
        public event TsgcWSSocketIOHTTPRequestEvent OnHTTPRequest;

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class TsgcWSSocketIO_Options
        {
             /// <summary>
             /// Indicates the SocketIO API Version
             /// </summary>
            [Category("API")]
            [Description("Indicates the SocketIO API Version.")]
            public TwsSocketIOAPI API { get { return api; } set { api = value; } }
            private TwsSocketIOAPI api = TwsSocketIOAPI.ioAPI2;

             /// <summary>
             /// Allows to send data in Base64.
             /// </summary>
            [Category("Base64")]
            [Description("Indicates is use Base64.")]
            public bool Base64 { get { return base64; } set { base64 = value; } }
            private bool base64 = false;

             /// <summary>
             /// Encodes Parameters
             /// </summary>
            [Category("EncodeParameters")]
            [Description("Indicates if parameters are encoded.")]
            public bool EncodeParameters { get { return encodeParameters; } set { encodeParameters = value; } }
            private bool encodeParameters = false;

             /// <summary>
             /// Sets a custom handshake URL.
             /// </summary>
            [Category("HandShakeCustomURL")]
            [Description("Allows to set a custom handshake URL.")]
            public string HandShakeCustomURL { get { return handShakeCustomURL; } set { handShakeCustomURL = value; } }
            private string handShakeCustomURL = "";

             /// <summary>
             /// Allows to send Timestamp in HandShake
             /// </summary>
            [Category("HandShakeTimeStamp")]
            [Description("Indicates if Timestamp is sent on HandShake.")]
            public bool HandShakeTimeStamp { get { return handShakeTimeStamp; } set { handShakeTimeStamp = value; } }
            private bool handShakeTimeStamp = false;

             /// <summary>
             /// Indicates SocketIO Namespace.
             /// </summary>
            [Category("Namespace")]
            [Description("Indicates the value of Namespace.")]
            public string Namespace
            {
              get { return _namespace; }
              set { _namespace = value; }
            }
            private string _namespace = "";

             /// <summary>
             /// Indicates the parameters user by polling.
             /// </summary>
            [Category("Parameters")]
            [Description("Indicates the value of Parameters.")]
            public string Parameters { get { return parameters; } set { parameters = value; } }
            private string parameters = "";

             /// <summary>
             /// Indicates the path for polling requests.
             /// </summary>
            [Category("Path")]
            [Description("Indicates the value of Path.")]
            public string Path { get { return path; } set { path = value; } }
            private string path = "";

             /// <summary>
             /// To use polling instead of websocket.
             /// </summary>
            [Category("Polling")]
            [Description("Indicates if polling is enabled.")]
            public bool Polling { get { return polling; } set { polling = value; } }
            private bool polling = false;

             /// <summary>
             /// UserAgent for Polling Requests.
             /// </summary>
            [Category("UserAgent")]
            [Description("Indicates the value of UserAgent.")]
            public string UserAgent { get { return userAgent; } set { userAgent = value; } }
            private string userAgent = "Mozilla/5.0 (obriRel)";

        }
 
    }
}
