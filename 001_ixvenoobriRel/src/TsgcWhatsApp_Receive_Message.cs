/*
 * Holds a received WhatsApp message's id, sender, recipient, text and raw payload. ReadText fills
 * it by parsing a key/value string with Helpers.GetDictionary and passing each looked-up entry
 * through Helpers.Base64Decode into the backing fields that the properties expose.
 */
using System;

namespace ixveno.obriRel
{
    public class TsgcWhatsApp_Receive_Message
    {
        /// <summary>
        /// Fields start as empty strings, so properties never return null unless a caller assigns
        /// null.
        /// </summary>
        private string id = "";
        private string text = "";
        private string from = "";
        private string to = "";
        private string rawMessage = "";

        #region Properties

        public string Id
        {
            get => id;
            set => id = value;
        }

        public string From
        {
            get => from;
            set => from = value;
        }

        public string To
        {
            get => to;
            set => to = value;
        }

        public string Text
        {
            get => text;
            set => text = value;
        }

        public string RawMessage
        {
            get => rawMessage;
            set => rawMessage = value;
        }

        #endregion

        #region Methods

        #region Overloads

        protected internal virtual void ReadText(string Text)
        {
            // Null or empty input returns early and leaves every field unchanged.
            if (String.IsNullOrEmpty(Text))
            {
                return;
            }

            var lDic = Helpers.GetDictionary(Text);
            // Id and RawMessage are indexed without a ContainsKey check, so the input is expected
            // to carry both keys.
            id = Helpers.Base64Decode(lDic["WhatsAppReceiveMessage.Id"]);
            rawMessage = Helpers.Base64Decode(lDic["WhatsAppReceiveMessage.RawMessage"]);
            // From, To and Text are optional; a missing key keeps the field's previous value,
            // which is "" on a fresh instance.
            if (lDic.ContainsKey("WhatsAppReceiveMessage.From"))
            {
                from = Helpers.Base64Decode(lDic["WhatsAppReceiveMessage.From"]);
            }

            if (lDic.ContainsKey("WhatsAppReceiveMessage.To"))
            {
                to = Helpers.Base64Decode(lDic["WhatsAppReceiveMessage.To"]);
            }

            if (lDic.ContainsKey("WhatsAppReceiveMessage.Text"))
            {
                text = Helpers.Base64Decode(lDic["WhatsAppReceiveMessage.Text"]);
            }
        }

        #endregion

        #endregion
    }
}
