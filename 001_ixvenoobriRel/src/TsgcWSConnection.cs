using System;
using System.Collections.Generic;
using System.Text;

namespace ixveno.obriRel
{
    #region TsgcWSConnection
    /// <summary>
    /// A connection as the engine describes it in its connection text: Guid, peer IP and port,
    /// and the ID of the component that owns it. The base methods keep local state only; the
    /// client and server connection classes forward them to the engine.
    /// </summary>
    public class TsgcWSConnection
    {
        private string guid = "";
        private string ip = "";
        private int port = 0;
        private string ownerID = "";
        private TtcpEOFScanBuffer tcpEndOfFrameScanBuffer;
        private List<byte> tcpEndOfFrame = new List<byte>();

        public string Guid
        {
            get { return guid; }
        }

        public string IP
        {
            get { return ip; }
        }

        public int Port
        {
            get { return port; }
        }

        /// <summary>
        /// ID of the client or server component that the connection belongs to.
        /// </summary>
        internal string OwnerID
        {
            get { return ownerID; }
        }

        /// <summary>
        /// Reads Connection.Guid, Connection.IP, Connection.Port and Connection.ID; a key that
        /// the text lacks leaves its value as it was.
        /// </summary>
        protected internal virtual void ReadText(string Text)
        {
            Dictionary<string, string> oValues = Helpers.GetDictionary(Text);
            string vValue;
            if (oValues.TryGetValue("Connection.Guid", out vValue)) guid = vValue;
            if (oValues.TryGetValue("Connection.IP", out vValue)) ip = vValue;
            if (oValues.TryGetValue("Connection.Port", out vValue)) int.TryParse(vValue, out port);
            if (oValues.TryGetValue("Connection.ID", out vValue)) ownerID = vValue;
        }

        public virtual void WriteData(string Text) { }

        public virtual string WriteAndWaitData(string Text, int aTimeOut = 10000)
        {
            return "";
        }

        public virtual void WriteData(byte[] Bytes) { }

        public virtual void Disconnect(int aCloseCode = 0) { }

        public virtual void Close(int aCloseCode = 0) { }

        public virtual void Ping(string aMessage = "") { }

        public virtual void Subscribe(string aChannels) { }

        public virtual void UnSubscribe(string aChannels) { }

        public TtcpEOFScanBuffer TCPEndOfFrameScanBuffer
        {
            get { return tcpEndOfFrameScanBuffer; }
            set { DoSetTCPEndOfFrameScanBuffer(value); }
        }

        protected virtual void DoSetTCPEndOfFrameScanBuffer(TtcpEOFScanBuffer Value)
        {
            tcpEndOfFrameScanBuffer = Value;
        }

        public virtual void AddTCPEndOfFrame(byte Value)
        {
            tcpEndOfFrame.Add(Value);
        }

        public virtual void ClearTCPEndOfFrame()
        {
            tcpEndOfFrame.Clear();
        }
    }
    #endregion

    #region TsgcWSConnectionClient
    /// <summary>
    /// Client-side connection; each call forwards to the engine under the owning client's ID.
    /// </summary>
    public class TsgcWSConnectionClient : TsgcWSConnection
    {
        public override void WriteData(string Text)
        {
            obriRel.Instance.Client_WriteData(Text, OwnerID);
        }

        /// <summary>
        /// The reply is written into a buffer of 1000 characters, as on the server side.
        /// </summary>
        public override string WriteAndWaitData(string Text, int aTimeOut = 10000)
        {
            StringBuilder aValue = new StringBuilder(1000);
            obriRel.Instance.Client_WriteAndWaitData(Text, aTimeOut, aValue, 1000, OwnerID);
            return aValue.ToString();
        }

        public override void WriteData(byte[] Bytes)
        {
            obriRel.Instance.Client_WriteData(Bytes, OwnerID);
        }

        public override void Disconnect(int aCloseCode = 0)
        {
            obriRel.Instance.Client_Connection_Disconnect(aCloseCode, OwnerID);
        }

        public override void Close(int aCloseCode = 0)
        {
            obriRel.Instance.Client_Connection_Close(aCloseCode, OwnerID);
        }

        public override void Ping(string aMessage = "")
        {
            obriRel.Instance.Client_Connection_Ping(aMessage, OwnerID);
        }

        public override void Subscribe(string aChannels)
        {
            obriRel.Instance.Client_Connection_Subscribe(aChannels, OwnerID);
        }

        public override void UnSubscribe(string aChannels)
        {
            obriRel.Instance.Client_Connection_UnSubscribe(aChannels, OwnerID);
        }

        protected override void DoSetTCPEndOfFrameScanBuffer(TtcpEOFScanBuffer Value)
        {
            base.DoSetTCPEndOfFrameScanBuffer(Value);
            obriRel.Instance.Client_Connection_SetTCPEndOfFrameScanBuffer((int)Value, OwnerID);
        }

        public override void AddTCPEndOfFrame(byte Value)
        {
            base.AddTCPEndOfFrame(Value);
            obriRel.Instance.Client_Connection_AddTCPEndOfFrame(Value, OwnerID);
        }

        public override void ClearTCPEndOfFrame()
        {
            base.ClearTCPEndOfFrame();
            obriRel.Instance.Client_Connection_ClearTCPEndOfFrame(OwnerID);
        }
    }
    #endregion
}
