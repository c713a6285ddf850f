using System;

namespace ixveno.obriRel
{
    /// <summary>
    /// Component that holds the JWT settings, sends them to the native engine and relays the
    /// engine's JWT callbacks to the On* events. Every call to the engine passes ID, so the engine
    /// can tell several instances apart.
    /// </summary>
    public class TsgcHTTPComponentServer_JWT : TsgcHTTPComponentServer_Base
    {
        private TsgcHTTP_JWT_Server_Options jwtOptions;
        public TsgcHTTPComponentServer_JWT()
            : base()
        {
            // The options tree is built here so that LoadOptions can read JWTOptions.Algorithms
            // and JWTOptions.Validations without null checks.
            jwtOptions = new TsgcHTTP_JWT_Server_Options();
        }

        [System.ComponentModel.Category("JWTOptions")]
        [System.ComponentModel.Description("Indicates the JWT Options.")]
        public TsgcHTTPComponentServer_JWT.TsgcHTTP_JWT_Server_Options JWTOptions
        {
            get { return jwtOptions; }
            // A replacement must carry non-null Algorithms and Validations (and ES, HS, RS inside
            // Algorithms), because LoadOptions reads through all of them.
            set { jwtOptions = value; }
        }

        /// <summary>
        /// Base for the per-algorithm settings. A new instance starts enabled, so an algorithm
        /// stays on unless Enabled is cleared.
        /// </summary>
        public class TsgcHTTP_JWT_Server_Algorithm_Options
        {
            /// <summary>Property Enabled of Public Visibility</summary>
			/// <remarks>
			/// This property indicates JWT Algorithm Enabled
			/// </remarks>
            [System.ComponentModel.Category("Enabled")]
            [System.ComponentModel.Description("JWT Algorithm Enabled")]
            public bool Enabled
            {
                set { enabled = value; }
                get { return enabled; }
            }
            /// <summary>
            /// Defaults to true, which LoadOptions writes as "Enabled=1".
            /// </summary>
            private bool enabled = true;

            public TsgcHTTP_JWT_Server_Algorithm_Options()
                : base()
            {
            }
        }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class TsgcHTTP_JWT_Server_ES_Options : TsgcHTTP_JWT_Server_Algorithm_Options
        {
            /// <summary>Property PublicKey of Public Visibility</summary>
			/// <remarks>
			/// This property indicates ES Algorithm PublicKey
			/// </remarks>
            [System.ComponentModel.Category("PublicKey")]
            [System.ComponentModel.Description("PublicKey ES Algorithm")]
            public string PublicKey
            {
                set { publicKey = value; }
                get { return publicKey; }
            }
            /// <summary>
            /// An empty key is still sent. Base64 of an empty string is empty, so the line reads
            /// "PublicKey=".
            /// </summary>
            private string publicKey = "";

            public TsgcHTTP_JWT_Server_ES_Options()
                : base()
            {
            }
        }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class TsgcHTTP_JWT_Server_RS_Options : TsgcHTTP_JWT_Server_Algorithm_Options
        {
            /// <summary>Property PublicKey of Public Visibility</summary>
			/// <remarks>
			/// This property indicates RS Algorithm PublicKey
			/// </remarks>
            [System.ComponentModel.Category("PublicKey")]
            [System.ComponentModel.Description("PublicKey RS Algorithm")]
            public string PublicKey
            {
                set { publicKey = value; }
                get { return publicKey; }
            }
            private string publicKey = "";

            public TsgcHTTP_JWT_Server_RS_Options()
                : base()
            {
            }
        }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class TsgcHTTP_JWT_Server_HS_Options : TsgcHTTP_JWT_Server_Algorithm_Options
        {
            /// <summary>Property Secret of Public Visibility</summary>
			/// <remarks>
			/// This property indicates HS Algorithm Secret
			/// </remarks>
            [System.ComponentModel.Category("Secret")]
            [System.ComponentModel.Description("Secret HS Algorithm")]
            public string Secret
            {
                set { secret = value; }
                get { return secret; }
            }
            /// <summary>
            /// Passed to the engine Base64-encoded, so a secret with line breaks or '=' cannot
            /// break the line-based text that LoadOptions builds.
            /// </summary>
            private string secret = "";

            public TsgcHTTP_JWT_Server_HS_Options()
                : base()
            {
            }
        }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class TsgcHTTP_JWT_Server_Algorithms_Options
        {
            /// <summary>Property ES of Public Visibility</summary>
			/// <remarks>
			/// This property indicates ES JWT Options.
			/// </remarks>
            [System.ComponentModel.Category("ES")]
            [System.ComponentModel.Description("JWT ES Options")]
            public TsgcHTTP_JWT_Server_ES_Options ES
            {
                set { es = value; }
                get { return es; }
            }
            private TsgcHTTP_JWT_Server_ES_Options es;


            /// <summary>Property HS of Public Visibility</summary>
			/// <remarks>
			/// This property indicates HS JWT Options.
			/// </remarks>
            [System.ComponentModel.Category("HS")]
            [System.ComponentModel.Description("JWT HS Options")]
            public TsgcHTTP_JWT_Server_HS_Options HS
            {
                set { hs = value; }
                get { return hs; }
            }
            private TsgcHTTP_JWT_Server_HS_Options hs;

            /// <summary>Property RS of Public Visibility</summary>
			/// <remarks>
			/// This property indicates RS JWT Options.
			/// </remarks>
            [System.ComponentModel.Category("RS")]
            [System.ComponentModel.Description("JWT RS Options")]
            public TsgcHTTP_JWT_Server_RS_Options RS
            {
                set { rs = value; }
                get { return rs; }
            }
            private TsgcHTTP_JWT_Server_RS_Options rs;

            /// <summary>
            /// All three algorithm objects exist from the start, so each section of LoadOptions
            /// always has an object to read.
            /// </summary>
            public TsgcHTTP_JWT_Server_Algorithms_Options()
                : base()
            {
                es = new TsgcHTTP_JWT_Server_ES_Options();
                hs = new TsgcHTTP_JWT_Server_HS_Options();
                rs = new TsgcHTTP_JWT_Server_RS_Options();
            }
        }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class TsgcHTTP_JWT_Server_Validations_Options
        {
            /// <summary>Property Expiration of Public Visibility</summary>
			/// <remarks>
			/// This property indicates validate JWT Expiration Token.
			/// </remarks>
            [System.ComponentModel.Category("Expiration")]
            [System.ComponentModel.Description("Validate Expiration")]
            public bool Expiration
            {
                set { expiration = value; }
                get { return expiration; }
            }
            /// <summary>
            /// Each of the three checks defaults to on and is written as 1 or 0 under the
            /// Validations section.
            /// </summary>
            private bool expiration = true;

            /// <summary>Property Issued of Public Visibility</summary>
			/// <remarks>
			/// This property indicates validate JWT Issued.
			/// </remarks>
            [System.ComponentModel.Category("Issued")]
            [System.ComponentModel.Description("Validate Expiration")]
            public bool Issued
            {
                set { issued = value; }
                get { return issued; }
            }
            private bool issued = true;

            /// <summary>Property NotBefore of Public Visibility</summary>
			/// <remarks>
			/// This property indicates validate JWT NotBefore.
			/// </remarks>
            [System.ComponentModel.Category("NotBefore")]
            [System.ComponentModel.Description("Validate NotBefore")]
            public bool NotBefore
            {
                set { notBefore = value; }
                get { return notBefore; }
            }
            private bool notBefore = true;

            public TsgcHTTP_JWT_Server_Validations_Options()
                : base()
            {
            }
        }

        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class TsgcHTTP_JWT_Server_Options
        {

            /// <summary>Property Algorithms of Public Visibility</summary>
			/// <remarks>
			/// This property indicates JWT Algorithms options.
			/// </remarks>
            [System.ComponentModel.Category("Algorithms")]
            [System.ComponentModel.Description("JWT Algorithms")]
            public TsgcHTTP_JWT_Server_Algorithms_Options Algorithms {
                set { algorithms = value; }
                get { return algorithms; }
            }
            private TsgcHTTP_JWT_Server_Algorithms_Options algorithms;

            /// <summary>Property Validations of Public Visibility</summary>
			/// <remarks>
			/// This property indicates JWT Validations options.
			/// </remarks>
            [System.ComponentModel.Category("Validations")]
            [System.ComponentModel.Description("JWT Validations")]
            public TsgcHTTP_JWT_Server_Validations_Options Validations
            {
                set { validations = value; }
                get { return validations; }
            }
            private TsgcHTTP_JWT_Server_Validations_Options validations;

            public TsgcHTTP_JWT_Server_Options()
                : base()
            {
                algorithms = new TsgcHTTP_JWT_Server_Algorithms_Options();
                validations = new TsgcHTTP_JWT_Server_Validations_Options();
            }
        }

        /// <summary>
        /// Order matters here: the callback fields are assigned before they are registered, and
        /// options are loaded last. A callback is registered only if its event already has a
        /// handler when this runs. A handler added later has no registered callback until this runs
        /// again.
        /// </summary>
        protected internal virtual void DoInitialize()
        {
            //callbacks assign
            OnJWTAfterValidateTokenCallback = OnJWTAfterValidateTokenEvent;
            // These delegates are kept in fields rather than passed as temporaries. The fields
            // keep them reachable for as long as the component exists, so the garbage collector
            // does not reclaim a delegate the native side still calls.
            OnJWTBeforeRequestCallback = OnJWTBeforeRequestEvent;
            OnJWTBeforeValidateSignatureCallback = OnJWTBeforeValidateSignatureEvent;
            OnJWTBeforeValidateTokenCallback = OnJWTBeforeValidateTokenEvent;
            OnJWTExceptionCallback = OnJWTExceptionEvent;

            // If no handler is attached, no callback is registered, and the engine is left without
            // this notification.
            if (OnJWTAfterValidateToken != null) obriRel.Instance.HTTP_JWT_Server_OnAfterValidateToken(OnJWTAfterValidateTokenCallback, ID);
            if (OnJWTBeforeRequest != null) obriRel.Instance.HTTP_JWT_Server_OnBeforeRequest(OnJWTBeforeRequestCallback, ID);
            if (OnJWTBeforeValidateSignature != null) obriRel.Instance.HTTP_JWT_Server_OnBeforeValidateSignature(OnJWTBeforeValidateSignatureCallback, ID);
            if (OnJWTBeforeValidateToken != null) obriRel.Instance.HTTP_JWT_Server_OnBeforeValidateToken(OnJWTBeforeValidateTokenCallback, ID);
            if (OnJWTException != null) obriRel.Instance.HTTP_JWT_Server_OnException(OnJWTExceptionCallback, ID);

            LoadOptions();
        }

        /// <summary>
        /// Builds the JWT part of the option text, appends it after the base class options, sends
        /// it to the engine under ID and returns the same text. For example, with ID "S1" and ES
        /// left at its defaults, the ES section reads "[S1.JWTOptions.Algorithms.ES]", then
        /// "Enabled=1", then "PublicKey=".
        /// </summary>
        protected internal override string LoadOptions()
        {

            TsgcArrayList l = new TsgcArrayList();
            //esAlgorithm
            l.Add("[" + ID + ".JWTOptions.Algorithms.ES]");
            // Booleans are written as "1" or "0", never "true" or "false".
            l.Add("Enabled=" + (JWTOptions.Algorithms.ES.Enabled ? "1" : "0"));
            // Keys are Base64-encoded before writing, so a multi-line PEM key stays on one
            // "PublicKey=" line.
            l.Add("PublicKey=" + Helpers.Base64Encode(JWTOptions.Algorithms.ES.PublicKey));
            //hsAlgorithm
            l.Add("[" + ID + ".JWTOptions.Algorithms.HS]");
            l.Add("Enabled=" + (JWTOptions.Algorithms.HS.Enabled ? "1" : "0"));
            l.Add("Secret=" + Helpers.Base64Encode(JWTOptions.Algorithms.HS.Secret));
            //rsAlgorithm
            l.Add("[" + ID + ".JWTOptions.Algorithms.RS]");
            l.Add("Enabled=" + (JWTOptions.Algorithms.RS.Enabled ? "1" : "0"));
            l.Add("PublicKey=" + Helpers.Base64Encode(JWTOptions.Algorithms.RS.PublicKey));
            //validations
            l.Add("[" + ID + ".JWTOptions.Validations]");
            l.Add("Expiration=" + (JWTOptions.Validations.Expiration ? "1" : "0"));
            l.Add("Issued=" + (JWTOptions.Validations.Issued ? "1" : "0"));
            l.Add("NotBefore=" + (JWTOptions.Validations.NotBefore ? "1" : "0"));

            // The base options come first and the JWT sections follow, so the engine receives one
            // combined block.
            string sData = base.LoadOptions() + l.Text();
            obriRel.Instance.HTTP_JWT_Server_LoadOptions(sData, ID);

            return sData;
        }

        /// <summary>
        /// Each call returns a new connection object, so handlers keep their own values.
        /// </summary>
        protected virtual TsgcWSConnection GetConnection(string Connection)
        {
            TsgcWSConnectionServer oConnection = new TsgcWSConnectionServer();
            oConnection.ReadText(Connection);
            return oConnection;
        }

        /// <summary>
        /// Valid is passed by ref. Whatever the handler leaves in it is sent back to the engine.
        /// </summary>
        public delegate void TsgcHTTPJWTAfterValidateTokenEvent(TsgcHTTP_JWT_Server Sender, TsgcWSConnection Connection, string Token, string Header, string Payload, string Error, ref bool Valid);
        /// <summary>Event AfterValidateToken</summary>
        /// <param name="Sender">Object that fires the event</param>
        /// <param name="Connection">Parameter Connection of type TsgcWSConnection</param>
        /// <param name="Token">Parameter Token of type String</param>
        /// <param name="Header">Parameter Header of type String</param>
        /// <param name="Payload">Parameter Payload of type String</param>
        /// <param name="Error">Parameter Error of type String</param>
        /// <param name="Valid">Parameter Valid of type boolean</param>
        /// <remarks>
        /// Event triggered after validate JWT Token.
        /// </remarks>
        public event TsgcHTTPJWTAfterValidateTokenEvent OnJWTAfterValidateToken;

        protected OnJWTAfterValidateToken OnJWTAfterValidateTokenCallback;
        /// <summary>
        /// Skips everything, including the reply to the engine, when there is no handler or no
        /// connection.
        /// </summary>
        protected virtual void DoAfterValidateToken(TsgcWSConnection Connection, string Token, string Header, string Payload, string Error, bool Valid)
        {
            if (OnJWTAfterValidateToken == null || Connection == null) return;

            // A local copy is needed because the incoming parameter is not a ref. The handler's
            // change is taken from this copy.
            bool vValid = Valid;
            OnJWTAfterValidateToken((TsgcHTTP_JWT_Server)this, Connection, Token, Header, Payload, Error, ref vValid);
            // The handler's result is sent back to the engine for the instance with this ID.
            obriRel.Instance.velrivexWSServer_HTTP_JWT_SetValid(vValid, ID);
        }

        /// <summary>
        /// Entry point called by the native engine, with LPWStr strings marshalled as UTF-16.
        /// </summary>
        protected virtual void OnJWTAfterValidateTokenEvent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Connection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Token, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Header, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Payload, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Error, bool Valid)
        {
            DoAfterValidateToken(GetConnection(Connection), Token, Header, Payload, Error, Valid);
        }

        public delegate void TsgcHTTPJWTBeforeRequestEvent(TsgcHTTP_JWT_Server Sender, TsgcWSConnection Connection, string Headers, ref bool Cancel);
        /// <summary>Event OnBeforeRequest</summary>
        /// <param name="Sender">Object that fires the event</param>
        /// <param name="Connection">Parameter Connection of type TsgcWSConnection</param>
        /// <param name="Headers">Parameter Headers of type Strings</param>
        /// <param name="Cancel">Parameter Cancel of type boolean</param>
        /// <remarks>
        /// Event triggered before validate JWT request.
        /// </remarks>
        public event TsgcHTTPJWTBeforeRequestEvent OnJWTBeforeRequest;

        protected OnJWTBeforeRequest OnJWTBeforeRequestCallback;
        protected virtual void DoBeforeRequest(TsgcWSConnection Connection, string Headers, bool Cancel)
        {
            if (OnJWTBeforeRequest == null || Connection == null) return;

            // Same pattern as in DoAfterValidateToken: the handler sets Cancel through the copy,
            // and the copy is reported back.
            bool bCancel = Cancel;
            OnJWTBeforeRequest((TsgcHTTP_JWT_Server)this, Connection, Headers, ref bCancel);
            // This uses the same SetCancel call as DoBeforeValidateToken. The two are told apart
            // only by which callback is running.
            obriRel.Instance.velrivexWSServer_HTTP_JWT_SetCancel(bCancel, ID);
        }

        protected virtual void OnJWTBeforeRequestEvent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Connection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Headers, bool Cancel)
        {
            DoBeforeRequest(GetConnection(Connection), Headers, Cancel);
        }

        public delegate void TsgcHTTPJWTBeforeValidateSignatureEvent(TsgcHTTP_JWT_Server Sender, TsgcWSConnection Connection, string Header, string Payload, ref string Secret);
        /// <summary>Event BeforeValidateSignature</summary>
        /// <param name="Sender">Object that fires the event</param>
        /// <param name="Connection">Parameter Connection of type TsgcWSConnection</param>
        /// <param name="Header">Parameter Header of type String</param>
        /// <param name="Payload">Parameter Payload of type String</param>
        /// <param name="Secret">Parameter Secret of type String</param>
        /// <remarks>
        /// Event triggered before validate JWT Signature.
        /// </remarks>
        public event TsgcHTTPJWTBeforeValidateSignatureEvent OnJWTBeforeValidateSignature;

        protected OnJWTBeforeValidateSignature OnJWTBeforeValidateSignatureCallback;
        /// <summary>
        /// Lets the handler supply or replace the secret for signature checking. The value the
        /// handler leaves is sent back, even if it is unchanged or null.
        /// </summary>
        protected virtual void DoBeforeValidateSignature(TsgcWSConnection Connection, string Header, string Payload, string Secret)
        {
            if (OnJWTBeforeValidateSignature == null || Connection == null) return;

            string sSecret = Secret;
            OnJWTBeforeValidateSignature((TsgcHTTP_JWT_Server)this, Connection, Header, Payload, ref sSecret);
            // The secret goes back to the engine as plain text, not Base64 as in LoadOptions.
            obriRel.Instance.velrivexWSServer_HTTP_JWT_SetSecret(sSecret, ID);
        }

        protected virtual void OnJWTBeforeValidateSignatureEvent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Connection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Header, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Payload, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Secret)
        {
            DoBeforeValidateSignature(GetConnection(Connection), Header, Payload, Secret);
        }

        public delegate void TsgcHTTPJWTBeforeValidateTokenEvent(TsgcHTTP_JWT_Server Sender, TsgcWSConnection Connection, string Token, ref bool Cancel);
        /// <summary>Event BeforeValidateToken</summary>
        /// <param name="Sender">Object that fires the event</param>
        /// <param name="Connection">Parameter Connection of type TsgcWSConnection</param>
        /// <param name="Token">Parameter Token of type String</param>
        /// <param name="Cancel">Parameter Cancel of type boolean</param>
        /// <remarks>
        /// Event triggered before validate JWT Token.
        /// </remarks>
        public event TsgcHTTPJWTBeforeValidateTokenEvent OnJWTBeforeValidateToken;

        protected OnJWTBeforeValidateToken OnJWTBeforeValidateTokenCallback;
        /// <summary>
        /// Gives the handler the raw token before validation, so it can cancel. With no handler or
        /// connection, no cancel value is sent.
        /// </summary>
        protected virtual void DoBeforeValidateToken(TsgcWSConnection Connection, string Token, bool Cancel)
        {
            if (OnJWTBeforeValidateToken == null || Connection == null) return;

            bool bCancel = Cancel;
            OnJWTBeforeValidateToken((TsgcHTTP_JWT_Server)this, Connection, Token, ref bCancel);
            obriRel.Instance.velrivexWSServer_HTTP_JWT_SetCancel(bCancel, ID);
        }

        protected virtual void OnJWTBeforeValidateTokenEvent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Connection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Token, bool Cancel)
        {
            DoBeforeValidateToken(GetConnection(Connection), Token, Cancel);
        }

        public delegate void TsgcHTTPJWTExceptionEvent(TsgcHTTP_JWT_Server Sender, TsgcWSConnection Connection, string Exception);
        /// <summary>Event Exception</summary>
        /// <param name="Sender">Object that fires the event</param>
        /// <param name="Connection">Parameter Connection of type TsgcWSConnection</param>
        /// <param name="Exception">Parameter Exception of type String</param>
        /// <remarks>
        /// Event triggered before exception.
        /// </remarks>
        public event TsgcHTTPJWTExceptionEvent OnJWTException;

        protected OnJWTException OnJWTExceptionCallback;
        /// <summary>
        /// Notification only: nothing is sent back to the engine.
        /// </summary>
        protected virtual void DoException(TsgcWSConnection Connection, string Exception)
        {
            if (OnJWTException == null || Connection == null) return;

            // The cast succeeds at run time only if this instance really is a TsgcHTTP_JWT_Server.
            OnJWTException((TsgcHTTP_JWT_Server)this, Connection, Exception);
        }

        protected virtual void OnJWTExceptionEvent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Connection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Exception)
        {
            DoException(GetConnection(Connection), Exception);
        }
    }
}
