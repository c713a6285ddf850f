/*
 * Plain option holders for a WebSocket server, covering general behaviour, allowed origins, HTTP/2
 * and file uploads; each property carries its own default. The ExpandableObjectConverter attribute
 * lets a property grid show each holder as an expandable node. The HTTP/2 holder creates its three
 * nested holders up front, so they are not null on a new instance.
 */
using System.ComponentModel;

namespace ixveno.obriRel
{
    #region TsgcWSOptionsServer
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSOptionsServer
    {
        public bool CleanDisconnect { get; set; } = false;
        /// <summary>
        /// With no initializer, this starts at the enum's default, the value 0.
        /// </summary>
        public TwsFragmentedMessages FragmentedMessages { get; set; }
        public bool HTMLFiles { get; set; } = true;
        public bool JavascriptFiles { get; set; } = true;
        public bool ValidateUTF8 { get; set; } = false;
        public bool RaiseDisconnectExceptions { get; set; } = true;
        public int ReadTimeOut { get; set; } = 10;
        public int WriteTimeOut { get; set; } = 0;
    }
    #endregion

    #region TsgcWSSecurity_Options
    /// <summary>
    /// Comma-separated origins accepted by the server; empty accepts every origin.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSSecurity_Options
    {
        public string OriginsAllowed { get; set; } = "";
    }
    #endregion

    #region TsgcWSHTTP2Server_Options
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSHTTP2Settings_Options
    {
        public bool EnablePush { get; set; } = true;
        /// <summary>
        /// 4096, 65535 and 16384 match the initial values the HTTP/2 protocol defines for these
        /// settings.
        /// </summary>
        public int HeaderTableSize { get; set; } = 4096;
        public int InitialWindowSize { get; set; } = 65535;
        /// <summary>
        /// 2147483647 is int.MaxValue, the largest value these two properties can hold.
        /// </summary>
        public int MaxConcurrentStreams { get; set; } = 2147483647;
        public int MaxFrameSize { get; set; } = 16384;
        public int MaxHeaderListSize { get; set; } = 2147483647;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSHTTP2Events_Options
    {
        public bool OnConnect { get; set; } = false;
        public bool OnDisconnect { get; set; } = false;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSHTTP2AltSvc_Options
    {
        public bool Enabled { get; set; } = false;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSHTTP2Server_Options
    {
        public bool Enabled { get; set; } = false;
        /// <summary>
        /// Left at the enum's default value 0, like FragmentedMessages.
        /// </summary>
        public Th2FragmentedData FragmentedData { get; set; }
        public TsgcWSHTTP2Settings_Options Settings { get; set; } = new TsgcWSHTTP2Settings_Options();
        public TsgcWSHTTP2Events_Options Events { get; set; } = new TsgcWSHTTP2Events_Options();
        public TsgcWSHTTP2AltSvc_Options AltSvc { get; set; } = new TsgcWSHTTP2AltSvc_Options();
    }
    #endregion

    #region TsgcWSHTTPUploadFiles
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSHTTPUploadFiles
    {
        public int MinSize { get; set; } = 0;
        public bool RemoveBoundaries { get; set; } = false;
        public string SaveDirectory { get; set; } = "";
        /// <summary>
        /// StreamType has no initializer and starts at the enum's value 0.
        /// </summary>
        public TwsPostStreamType StreamType { get; set; }
    }
    #endregion
}
