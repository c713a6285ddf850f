/*
 * Converts HTTP request, response, session and forward data to and from the engine's key/value
 * text. Each pair is a key, the key-pair delimiter and a value, and pairs are joined by the
 * delimiter character. Strings travel Base64-encoded so they cannot split that layout; only the
 * response number and the forward flag travel as plain text. Request and session objects are only
 * read. The response and forward objects are read and also written back with GetText, so a handler
 * can change them and return them.
 */
using System.Collections.Generic;

namespace ixveno.obriRel
{
    #region TsgcWSHTTPRequestInfo
    /// <summary>
    /// An HTTP request as the engine sends it: method, document and header lines, the strings
    /// Base64-encoded in a key/value text.
    /// </summary>
    public class TsgcWSHTTPRequestInfo
    {
        /// <summary>
        /// Defaults are empty strings, so a key the engine text lacks leaves a property empty
        /// rather than null.
        /// </summary>
        public string Method { get; set; } = "";
        public string Document { get; set; } = "";
        public string Headers { get; set; } = "";
        public string Content { get; set; } = "";

        /// <summary>
        /// Each of the four keys is optional and decoded on its own. A key the text lacks keeps the
        /// property's current value, so a second read only overwrites the keys it carries.
        /// </summary>
        protected internal void ReadText(string Text)
        {
            Dictionary<string, string> oValues = Helpers.GetDictionary(Text);
            string vValue;
            if (oValues.TryGetValue("HTTPRequestInfo.Method", out vValue)) Method = Helpers.Base64Decode(vValue);
            if (oValues.TryGetValue("HTTPRequestInfo.Document", out vValue)) Document = Helpers.Base64Decode(vValue);
            if (oValues.TryGetValue("HTTPRequestInfo.Headers", out vValue)) Headers = Helpers.Base64Decode(vValue);
            if (oValues.TryGetValue("HTTPRequestInfo.Content", out vValue)) Content = Helpers.Base64Decode(vValue);
        }
    }
    #endregion

    #region TsgcWSHTTPResponseInfo
    /// <summary>
    /// The response a handler fills in; GetText hands it to the engine, which writes it to the
    /// requester.
    /// </summary>
    public class TsgcWSHTTPResponseInfo
    {
        /// <summary>
        /// These defaults hold until a handler or ReadText changes them, so GetText on an untouched
        /// object writes 200, text/html and two empty strings.
        /// </summary>
        public int ResponseNo { get; set; } = 200;
        public string ContentType { get; set; } = "text/html";
        public string ContentText { get; set; } = "";
        public string CustomHeaders { get; set; } = "";

        protected internal void ReadText(string Text)
        {
            Dictionary<string, string> oValues = Helpers.GetDictionary(Text);
            string vValue;
            // The response number is a plain decimal, not Base64; int.Parse throws FormatException
            // if the value is not a number.
            if (oValues.TryGetValue("HTTPResponseInfo.ResponseNo", out vValue)) ResponseNo = int.Parse(vValue);
            if (oValues.TryGetValue("HTTPResponseInfo.ContentType", out vValue)) ContentType = Helpers.Base64Decode(vValue);
            if (oValues.TryGetValue("HTTPResponseInfo.ContentText", out vValue)) ContentText = Helpers.Base64Decode(vValue);
            if (oValues.TryGetValue("HTTPResponseInfo.CustomHeaders", out vValue)) CustomHeaders = Helpers.Base64Decode(vValue);
        }

        /// <summary>
        /// Writes all four keys in ReadText's order with no delimiter after the last pair, so
        /// ReadText on this text gives back the same values. For example, ResponseNo 404 becomes
        /// the key, the pair delimiter and "404".
        /// </summary>
        protected internal string GetText()
        {
            return "HTTPResponseInfo.ResponseNo" + Const.CS_DELIMITER_KEYPAIR + ResponseNo + Const.CS_DELIMITER_CHAR +
                "HTTPResponseInfo.ContentType" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ContentType) + Const.CS_DELIMITER_CHAR +
                "HTTPResponseInfo.ContentText" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(ContentText) + Const.CS_DELIMITER_CHAR +
                "HTTPResponseInfo.CustomHeaders" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(CustomHeaders);
        }
    }
    #endregion

    #region TsgcWSHTTPSession
    /// <summary>
    /// An HTTP session that the engine started or ended.
    /// </summary>
    public class TsgcWSHTTPSession
    {
        public string SessionID { get; set; } = "";

        protected internal void ReadText(string Text)
        {
            string vValue;
            if (Helpers.GetDictionary(Text).TryGetValue("HTTPSession.SessionID", out vValue)) SessionID = Helpers.Base64Decode(vValue);
        }
    }
    #endregion

    #region TsgcWSServerForwardHTTP
    /// <summary>
    /// Where the engine forwards an HTTP request; a handler sets Enabled and URL.
    /// </summary>
    public class TsgcWSServerForwardHTTP
    {
        public bool Enabled { get; set; } = false;
        public string URL { get; set; } = "";

        protected internal void ReadText(string Text)
        {
            Dictionary<string, string> oValues = Helpers.GetDictionary(Text);
            string vValue;
            // Only the exact text "1" enables forwarding; "0", "true" or an empty value all read
            // as false.
            if (oValues.TryGetValue("ForwardHTTP.Enabled", out vValue)) Enabled = vValue == "1";
            if (oValues.TryGetValue("ForwardHTTP.URL", out vValue)) URL = Helpers.Base64Decode(vValue);
        }

        protected internal string GetText()
        {
            // Writes "1" or "0", the forms ReadText maps back to true and false.
            return "ForwardHTTP.Enabled" + Const.CS_DELIMITER_KEYPAIR + (Enabled ? "1" : "0") + Const.CS_DELIMITER_CHAR +
                "ForwardHTTP.URL" + Const.CS_DELIMITER_KEYPAIR + Helpers.Base64Encode(URL);
        }
    }
    #endregion
}
