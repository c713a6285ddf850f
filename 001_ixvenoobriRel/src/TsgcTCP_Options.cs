/*
 * Option holders for the logging, throttling, proxy, watchdog and TLS settings of TCP clients and
 * servers. They hold values and defaults only and do no work themselves. Nested settings are
 * objects created together with their owner, so each holder has its own copy. Every class carries
 * ExpandableObjectConverter, so a property grid shows its members as an expandable node.
 */
using System.ComponentModel;

namespace ixveno.obriRel
{
    #region TsgcTCPLogFile_Options
    /// <summary>
    /// Log of the raw traffic, written by the engine to FileName when Enabled.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPLogFile_Options
    {
        public bool Enabled { get; set; } = false;
        public string FileName { get; set; } = "";
    }
    #endregion

    #region TsgcTCPThrottle
    /// <summary>
    /// Without this converter a property grid would show the nested object as one uneditable text
    /// instead of its Enabled and BitsPerSec members.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPThrottle
    {
        public bool Enabled { get; set; } = false;
        /// <summary>
        /// BitsPerSec starts at 0 and is not checked here, so setting Enabled alone does not supply
        /// a rate.
        /// </summary>
        public int BitsPerSec { get; set; } = 0;
    }
    #endregion

    #region TsgcTCPProxy_Options
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPProxy_Options
    {
        public bool Enabled { get; set; } = false;
        public string Host { get; set; } = "";
        /// <summary>
        /// Port defaults to 8080 even while Enabled is false; Host starts empty.
        /// </summary>
        public int Port { get; set; } = 8080;
        public string Username { get; set; } = "";
        public string Password { get; set; } = "";
    }
    #endregion

    #region TsgcTCPWatchDog
    /// <summary>
    /// Reconnects a client every Interval seconds, at most Attempts times (0 = no limit).
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPWatchDogClient_Options
    {
        public bool Enabled { get; set; } = false;
        public int Interval { get; set; } = 10;
        /// <summary>
        /// Example: Interval 10 with Attempts 3 means at most three reconnects, ten seconds apart.
        /// The default of 0 sets no limit.
        /// </summary>
        public int Attempts { get; set; } = 0;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPWatchDogMonitor_Options
    {
        public bool Enabled { get; set; } = false;
        public int TimeOut { get; set; } = 10;
    }

    /// <summary>
    /// Restarts a server that stopped; Monitor checks that it still answers.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPWatchDogServer_Options
    {
        public bool Enabled { get; set; } = false;
        /// <summary>
        /// The server watchdog defaults to an interval of 60, where the client's defaults to 10.
        /// </summary>
        public int Interval { get; set; } = 60;
        public int Attempts { get; set; } = 0;
        /// <summary>
        /// Monitor is created together with the server options, so Monitor.Enabled can be read
        /// without a null check unless a caller assigns null.
        /// </summary>
        public TsgcTCPWatchDogMonitor_Options Monitor { get; set; } = new TsgcTCPWatchDogMonitor_Options();
    }
    #endregion

    #region TsgcTCPTLS_Options
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPOpenSSL_Options
    {
        /// <summary>
        /// Enum properties without an initializer start at the value 0, which is the enum's
        /// zero-valued member if one is declared.
        /// </summary>
        public TwsOpenSSLAPI APIVersion { get; set; }
        public TwsOpenSSLLibPath LibPath { get; set; }
        public string LibPathCustom { get; set; } = "";
        public TwsOpenSSLSymLinks UnixSymLinks { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPOpenSSLServer_Options : TsgcTCPOpenSSL_Options
    {
        /// <summary>
        /// Adds only ECDHE to the OpenSSL settings, and only the server TLS options use this
        /// subclass.
        /// </summary>
        public bool ECDHE { get; set; } = false;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPSChannel_Options
    {
        public string CertHash { get; set; } = "";
        public TsgcSChannelCertStorePath CertStorePath { get; set; }
        public TsgcSChannelCertStoreName CertStoreName { get; set; }
        public string CipherList { get; set; } = "";
    }

    /// <summary>
    /// Client TLS settings; the IOHandler chooses OpenSSL or SChannel and their own options.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPTLS_Options
    {
        public string ALPNProtocols { get; set; } = "";
        public TwsTLSIOHandler IOHandler { get; set; }
        public string CertFile { get; set; } = "";
        public string KeyFile { get; set; } = "";
        public string Password { get; set; } = "";
        public string RootCertFile { get; set; } = "";
        public bool VerifyCertificate { get; set; } = false;
        public int VerifyDepth { get; set; } = 0;
        public TwsTLSVersions Version { get; set; }
        /// <summary>
        /// Both library option objects are created up front, so either one can be filled in before
        /// or after IOHandler is chosen.
        /// </summary>
        public TsgcTCPOpenSSL_Options OpenSSL_Options { get; set; } = new TsgcTCPOpenSSL_Options();
        public TsgcTCPSChannel_Options SChannel_Options { get; set; } = new TsgcTCPSChannel_Options();
    }
    #endregion

    #region TsgcTCPSSL_Options
    /// <summary>
    /// Server TLS settings; Port is the secure port when the server listens on two.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcTCPSSL_Options
    {
        public string CertFile { get; set; } = "";
        public string KeyFile { get; set; } = "";
        public string Password { get; set; } = "";
        public string RootCertFile { get; set; } = "";
        /// <summary>
        /// Port starts at 0, and VerifyCertificate is off by default here, as it is in the client
        /// TLS options.
        /// </summary>
        public int Port { get; set; } = 0;
        public bool VerifyCertificate { get; set; } = false;
        public int VerifyDepth { get; set; } = 0;
        public TwsTLSVersions Version { get; set; }
        public TsgcTCPOpenSSLServer_Options OpenSSL_Options { get; set; } = new TsgcTCPOpenSSLServer_Options();
    }
    #endregion
}
