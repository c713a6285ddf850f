/*
 * Represents one server-side connection and delegates each of its operations to the shared
 * obriRel.Instance object. Every call is keyed by this connection's Guid and by ServerID. Sends,
 * disconnects, pings and channel subscriptions go straight to those calls. The end-of-frame
 * settings first update the base-class state and then forward the same change.
 */
using System;

using System.Text;


namespace ixveno.obriRel
{
    public class TsgcWSConnectionServer : TsgcWSConnection
    {
        /// <summary>
        /// Empty until it is set from inside the assembly; every forwarded call passes it unchanged
        /// as its last argument.
        /// </summary>
        internal string ServerID { get; set; } = "";

        public override void WriteData(string Text)
        {
            obriRel.Instance.Server_Connection_WriteData_Text(this.Guid, Text, ServerID);
        }
        public override string WriteAndWaitData(string Text, int aTimeOut = 10000)
        {
            // The reply is written into this builder, which starts with room for 1000 characters,
            // and the same 1000 is passed as the capacity. The method returns whatever text the
            // call leaves in the builder, or an empty string if nothing was written.
            StringBuilder aValue = new StringBuilder(1000);
            int aCapacity = 1000;
            obriRel.Instance.Server_Connection_WriteAndWaitData_Text(this.Guid, Text, aTimeOut, aValue, aCapacity, ServerID);
            return aValue.ToString();
        }
        public override void WriteData(byte[] Bytes)
        {
            obriRel.Instance.Server_Connection_WriteData(this.Guid, Bytes, ServerID);
        }
        public override void Disconnect(int aCloseCode = 0)
        {
            obriRel.Instance.Server_Connection_Disconnect(this.Guid, aCloseCode, ServerID);
        }
        public override void Close(int aCloseCode = 0)
        {
            obriRel.Instance.Server_Connection_Close(this.Guid, aCloseCode, ServerID);
        }
        public override void Ping(string aMessage = "")
        {
            obriRel.Instance.Server_Connection_Ping(this.Guid, aMessage, ServerID);
        }
        public override void Subscribe(string aChannels)
        {
            obriRel.Instance.Server_Connection_Subscribe(this.Guid, aChannels, ServerID);
        }
        public override void UnSubscribe(string aChannels)
        {
            obriRel.Instance.Server_Connection_UnSubscribe(this.Guid, aChannels, ServerID);
        }

        protected override void DoSetTCPEndOfFrameScanBuffer(ixveno.obriRel.TtcpEOFScanBuffer Value)
        {
            base.DoSetTCPEndOfFrameScanBuffer(Value);
            // The enum value is forwarded as its underlying int.
            obriRel.Instance.Server_Connection_SetTCPEndOfFrameScanBuffer(this.Guid, (int)Value, ServerID);
        }
        
        public override void AddTCPEndOfFrame(byte Value)
        {
            base.AddTCPEndOfFrame(Value);
            obriRel.Instance.Server_Connection_AddTCPEndOfFrame(this.Guid, Value, ServerID);
        }
        public override void ClearTCPEndOfFrame()
        {
            base.ClearTCPEndOfFrame();
            obriRel.Instance.Server_Connection_ClearTCPEndOfFrame(this.Guid, ServerID);
        }
    }
}
