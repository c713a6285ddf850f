/*
 * Holds the JWT signing settings for an HTTP client component and turns them into text. Nested
 * option classes hold the per-algorithm keys and secret, the header fields, the payload claims and
 * the refresh interval. Each one carries ExpandableObjectConverter, so a property grid shows it as
 * an expandable node. The constructors build the whole tree, so a new component starts with no
 * null branches. LoadOptions, also reached through DoInitialize, writes that tree as section and
 * key lines after the base class's text. It passes the combined string and the component ID to
 * obriRel.Instance.HTTP_JWT_Client_LoadOptions, then returns it.
 */
using System.ComponentModel;

namespace ixveno.obriRel
{
    /// <summary>
    /// This object represents a HTTP client for using JWT Built-In Authentication.
    /// </summary>
    public class TsgcHTTPComponentClient_JWT : TsgcHTTPComponentClient_Base
    {
        #region HTTP JWT Client Options
        /// <summary>
        /// Holds the private key text for the ES algorithm family. LoadOptions writes it under the
        /// Algorithms.ES section after passing it through Helpers.Base64Encode.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHTTP_JWT_Client_ES_Options
        {
            /// <summary>
            /// Starts as an empty string rather than null, so the property holds a string even when
            /// it was never assigned.
            /// </summary>
            private string privateKey = "";

            #region Properties

            [Category("PrivateKey"), Description("PrivateKey ES Algorithm")]
            public string PrivateKey
            {
                get { return this.privateKey; }
                set { this.privateKey = value; }
            }

            #endregion
        }

        /// <summary>
        /// Holds the RS private key. It is serialized the same way as ES, under its own
        /// Algorithms.RS section and the same key name PrivateKey.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHTTP_JWT_Client_RS_Options
        {
            private string privateKey = "";

            #region Properties

            [Category("PrivateKey"), Description("PrivateKey RS Algorithm")]
            public string PrivateKey
            {
                get { return this.privateKey; }
                set { this.privateKey = value; }
            }

            #endregion
        }

        /// <summary>
        /// Holds the shared secret for the HS family. Unlike ES and RS, it is written under the key
        /// name Secret rather than PrivateKey.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHTTP_JWT_Client_HS_Options
        {
            private string secret = "";

            #region Properties

            [Category("Secret"), Description("Secret HS Algorithm")]
            public string Secret
            {
                get { return this.secret; }
                set { this.secret = value; }
            }

            #endregion
        }

        /// <summary>
        /// Groups the three algorithm option sets. LoadOptions reads ES, HS and RS unconditionally,
        /// so all three are serialized whichever algorithm the header selects.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHTTP_JWT_Client_Algorithms_Options
        {
            private TsgcHTTP_JWT_Client_ES_Options es;
            private TsgcHTTP_JWT_Client_HS_Options hs;
            private TsgcHTTP_JWT_Client_RS_Options rs;

            #region Properties

            /// <summary>
            /// Creates every branch up front because LoadOptions dereferences ES, HS and RS without
            /// null checks. Setting one of them to null through its setter makes LoadOptions throw
            /// NullReferenceException.
            /// </summary>
            public TsgcHTTP_JWT_Client_Algorithms_Options()
            {
                this.es = new TsgcHTTP_JWT_Client_ES_Options();
                this.hs = new TsgcHTTP_JWT_Client_HS_Options();
                this.rs = new TsgcHTTP_JWT_Client_RS_Options();
            }

            [Category("ES"), Description("JWT ES Options")]
            public TsgcHTTP_JWT_Client_ES_Options ES
            {
                get { return this.es; }
                set { this.es = value; }
            }

            [Category("HS"), Description("JWT HS Options")]
            public TsgcHTTP_JWT_Client_HS_Options HS
            {
                get { return this.hs; }
                set { this.hs = value; }
            }

            [Category("RS"), Description("JWT RS Options")]
            public TsgcHTTP_JWT_Client_RS_Options RS
            {
                get { return this.rs; }
                set { this.rs = value; }
            }

            #endregion
        }

        /// <summary>
        /// JWT header fields. alg picks the algorithm, while kid and typ are free text that
        /// LoadOptions writes verbatim.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHTTP_JWTHeader
        {
            #region Properties

            [Category("alg"), Description("JWT Header alg")]
            public TsgcHTTP_JWT_Algorithm alg
            {
                get { return this._alg; }
                set { this._alg = value; }
            }

            [Category("kid"), Description("JWT Header kid")]
            public string kid
            {
                get { return this._kid; }
                set { this._kid = value; }
            }

            [Category("typ"), Description("JWT Header typ")]
            public string typ
            {
                get { return this._typ; }
                set { this._typ = value; }
            }

            #endregion

            /// <summary>
            /// Defaults to jwtNone. LoadOptions writes the enum's numeric value rather than its
            /// name, so renumbering or reordering TsgcHTTP_JWT_Algorithm changes the serialized
            /// alg.
            /// </summary>
            private TsgcHTTP_JWT_Algorithm _alg = TsgcHTTP_JWT_Algorithm.jwtNone;
            private string _kid = "";
            private string _typ = "";
        }

        /// <summary>
        /// Holds one full file path for logging, exposed as an expandable property like the other
        /// option classes.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHttpLogFile
        {
            private string fileName = "";

            #region Properties

            [Category("FileName"), Description("Indicates the Full FileName.")]
            public string FileName
            {
                get { return this.fileName; }
                set { this.fileName = value; }
            }

            #endregion
        }

        /// <summary>
        /// Claims that default to empty strings or zero. LoadOptions writes every claim, including
        /// unset ones, so an empty aud still produces the line aud= with no value.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHTTP_JWTPayload
        {
            #region Properties
            private string _aud = "";
            /// <summary>
            /// exp, iat and nbf are plain longs written as decimal numbers. No conversion happens
            /// here, so whatever time unit the caller stores is passed along unchanged.
            /// </summary>
            private long _exp = 0;
            private long _iat = 0;
            private long _nbf = 0;
            private string _iss = "";
            private string _jti = "";
            private string _sub = "";

            [Category("aud"), Description("JWT Payload aud")]
            public string aud
            {
                get { return this._aud; }
                set { this._aud = value; }
            }

            [Category("exp"), Description("JWT Payload exp")]
            public long exp
            {
                get { return this._exp; }
                set { this._exp = value; }
            }

            [Category("iat"), Description("JWT Payload iat")]
            public long iat
            {
                get { return this._iat; }
                set { this._iat = value; }
            }

            [Category("nbf"), Description("JWT Payload nbf")]
            public long nbf
            {
                get { return this._nbf; }
                set { this._nbf = value; }
            }

            [Category("iss"), Description("JWT Payload iss")]
            public string iss
            {
                get { return this._iss; }
                set { this._iss = value; }
            }

            [Category("jti"), Description("JWT Payload jti")]
            public string jti
            {
                get { return this._jti; }
                set { this._jti = value; }
            }

            [Category("sub"), Description("JWT Payload sub")]
            public string sub
            {
                get { return this._sub;}
                set { this._sub = value; }
            }

            #endregion
        }

        /// <summary>
        /// Root of the option tree that LoadOptions walks: algorithms, header, payload and the
        /// refresh interval.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter)), Description("")]
        public class TsgcHTTP_JWT_Client_Options
        {
            private TsgcHTTP_JWT_Client_Algorithms_Options algorithms;
            private TsgcHTTP_JWTHeader header;
            private TsgcHTTP_JWTPayload payload;
            /// <summary>
            /// Zero by default, which serializes as RefreshTokenAfter=0. This class only stores and
            /// writes the number and never acts on it.
            /// </summary>
            private int refreshTokenAfter = 0;

            /// <summary>
            /// Builds algorithms, header and payload eagerly. Because the algorithms object builds
            /// its own three children, the full tree exists after construction.
            /// </summary>
            public TsgcHTTP_JWT_Client_Options()
            {
                this.algorithms = new TsgcHTTP_JWT_Client_Algorithms_Options();
                this.header = new TsgcHTTP_JWTHeader();
                this.payload = new TsgcHTTP_JWTPayload();
            }

            #region Properties

            [Category("Algorithms"), Description("Indicates the JWT Algorithm.")]
            public TsgcHTTP_JWT_Client_Algorithms_Options Algorithms
            {
                get { return this.algorithms; }
                set { this.algorithms = value; }
            }

            [Category("Header"), Description("JWT Header Properties.")]
            public TsgcHTTP_JWTHeader Header
            {
                get { return this.header; }
                set { this.header = value; }
            }

            [Category("Payload"), Description("JWT Payload Properties.")]
            public TsgcHTTP_JWTPayload Payload
            {
                get { return this.payload; }
                set { this.payload = value; }
            }

            [Category("RefreshTokenAfter"), Description("The time in seconds after the JWT Token will be refreshed.")]
            public int RefreshTokenAfter
            {
                get { return this.refreshTokenAfter; }
                set { this.refreshTokenAfter = value; }
            }

            #endregion
        }
        #endregion
        #region Properties
        /// <summary>
        /// Read on every LoadOptions call, so it must not be set to null before that method runs.
        /// </summary>
        private TsgcHTTP_JWT_Client_Options oJWTOptions;

        [Category("JWTOptions"), Description("JWT Options.")]
        public TsgcHTTP_JWT_Client_Options JWTOptions
        {
            get { return oJWTOptions; }
            set { oJWTOptions = value; }
        }
        #endregion
        #region Constructors/Destructors
        /// <summary>
        /// Runs the base constructor first and then creates the option tree, so JWTOptions is
        /// populated before any caller can reach it.
        /// </summary>
        public TsgcHTTPComponentClient_JWT() : base()
        {
            this.oJWTOptions = new TsgcHTTP_JWT_Client_Options();
        }

        #endregion
        #region Methods
        /// <summary>
        /// Only re-serializes the options. The returned string is discarded here; the useful effect
        /// is the hand-off made inside LoadOptions.
        /// </summary>
        protected internal virtual void DoInitialize()
        {
            this.LoadOptions();
        }

        protected internal override string LoadOptions()
       {
            // Each branch gets a section header followed by its key lines, and every section name
            // is prefixed with ID. With ID c1 and RefreshTokenAfter 30, the first two lines are
            // [c1.JWTOptions] and RefreshTokenAfter=30. Only the two private keys and the secret
            // go through Helpers.Base64Encode; header and payload values are concatenated as they
            // are.
            var slJWT = new TsgcArrayList {
                "[" + ID + ".JWTOptions]",
                "RefreshTokenAfter=" + this.JWTOptions.RefreshTokenAfter,

                "[" + ID + ".JWTOptions.Algorithms.ES]",
                "PrivateKey=" + Helpers.Base64Encode(this.JWTOptions.Algorithms.ES.PrivateKey),
                "[" + ID + ".JWTOptions.Algorithms.HS]",
                "Secret=" + Helpers.Base64Encode(this.JWTOptions.Algorithms.HS.Secret),
                "[" + ID + ".JWTOptions.Algorithms.RS]",
                "PrivateKey=" + Helpers.Base64Encode(this.JWTOptions.Algorithms.RS.PrivateKey),

                "[" + ID + ".JWTOptions.Header]",
                "alg=" + (int)this.JWTOptions.Header.alg,
                "kid=" + this.JWTOptions.Header.kid,
                "typ=" + this.JWTOptions.Header.typ,

                "[" + ID + ".JWTOptions.Payload]",
                "aud=" + this.JWTOptions.Payload.aud,
                "exp=" + this.JWTOptions.Payload.exp,
                "iat=" + this.JWTOptions.Payload.iat,
                "iss=" + this.JWTOptions.Payload.iss,
                "jti=" + this.JWTOptions.Payload.jti,
                "nbf=" + this.JWTOptions.Payload.nbf,
                "sub=" + this.JWTOptions.Payload.sub
            };

            // The base options come first and the JWT lines follow, so the base sections always
            // precede the JWT sections in the combined text.
            var res = base.LoadOptions() + slJWT.Text();
            // Hands over the full combined text, not just the JWT part, together with this
            // component's ID. The same string is then returned to the caller.
            obriRel.Instance.HTTP_JWT_Client_LoadOptions(res, ID);
            return res;
        }
        #endregion
    }
}
