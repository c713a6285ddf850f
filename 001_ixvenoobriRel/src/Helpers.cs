using System;
using System.Collections.Generic;
using System.Text;

namespace ixveno.obriRel
{
    #region Const
    /// <summary>
    /// Delimiters of the key/value texts exchanged with the engine:
    /// Key KEYPAIR Value CHAR Key KEYPAIR Value, with no trailing delimiter. Both are control
    /// characters, so neither Base64 output, nor keys, nor plain values (numbers, IPs, reason
    /// texts) can contain them.
    /// </summary>
    public static class Const
    {
        public const string CS_DELIMITER_KEYPAIR = "\u001F";
        public const string CS_DELIMITER_CHAR = "\u001E";
    }
    #endregion

    #region Helpers
    /// <summary>
    /// Key/value text and Base64 helpers shared by every ReadText and GetText.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Splits a key/value text into a dictionary. A later duplicate key replaces the earlier
        /// one; a missing key throws KeyNotFoundException on lookup, as the callers expect.
        /// </summary>
        public static Dictionary<string, string> GetDictionary(string Text)
        {
            Dictionary<string, string> oResult = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(Text)) return oResult;

            foreach (string vPair in Text.Split(new string[] { Const.CS_DELIMITER_CHAR }, StringSplitOptions.None))
            {
                int i = vPair.IndexOf(Const.CS_DELIMITER_KEYPAIR, StringComparison.Ordinal);
                if (i < 0) continue;
                oResult[vPair.Substring(0, i)] = vPair.Substring(i + Const.CS_DELIMITER_KEYPAIR.Length);
            }
            return oResult;
        }

        /// <summary>
        /// UTF-8 bytes of the text as Base64; null gives an empty text.
        /// </summary>
        public static string Base64Encode(string Text)
        {
            if (string.IsNullOrEmpty(Text)) return "";
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(Text));
        }

        /// <summary>
        /// Inverse of Base64Encode; null or empty gives an empty text.
        /// </summary>
        public static string Base64Decode(string Text)
        {
            if (string.IsNullOrEmpty(Text)) return "";
            return Encoding.UTF8.GetString(Convert.FromBase64String(Text));
        }

        /// <summary>
        /// Enum parse by name or number; on failure Result is default(T).
        /// </summary>
        public static bool TryParse<T>(string Value, out T Result) where T : struct
        {
            if (Enum.TryParse<T>(Value, true, out Result)) return true;
            Result = default(T);
            return false;
        }
    }
    #endregion

    #region TsgcArrayList
    /// <summary>
    /// List of option lines; Text() ends every line with a line break, so the text of a base class and
    /// the text of its subclass can be joined as they are.
    /// </summary>
    public class TsgcArrayList : List<string>
    {
        public string Text()
        {
            StringBuilder oText = new StringBuilder();
            foreach (string vLine in this) oText.Append(vLine).Append("\r\n");
            return oText.ToString();
        }
    }
    #endregion

    #region TNotifyEvents
    /// <summary>
    /// Older names of TwsNotifyEvent, used by the HTTP server and the protocol base.
    /// </summary>
    public static class TNotifyEvents
    {
        public const TwsNotifyEvent neAsynchronous = TwsNotifyEvent.neAsynchronous;
    }

    public static class TsgcNotifyEventMode
    {
        public const TwsNotifyEvent neAsynchronous = TwsNotifyEvent.neAsynchronous;
    }
    #endregion
}

namespace IdGlobal
{
    // Named by the STUN/TURN files' usings; they use nothing from it.
}
