/*
 * Holds WebRTC options for a protocol server and passes them, together with the base options, to
 * the shared obriRel.Instance object. LoadOptions builds bracketed sections of key=value lines,
 * prefixed by this ID, and appends them to the base class's text. It then forwards the combined
 * string and returns it. Each DoRegister override first lets the base class register and then
 * registers the matching callback under this ID.
 */
using System;

namespace ixveno.obriRel
{
    public class TsgcWSProtocol_WebRTC_Server : TsgcWSProtocol_Server_Base
    {
        #region WebSocket

        /// <summary>
        /// Created in the constructor and replaceable through the WebRTC property.
        /// </summary>
        private TsgcWSProtocol_WebRTC_Server.TsgcWSWebRTC_Options webRTC;

        /// <summary>
        /// The expandable converter lets a property grid open the options object so that IceServers
        /// can be edited in place.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public class TsgcWSWebRTC_Options
        {
            private string iceServers = "";
            [System.ComponentModel.Category("IceServers"), System.ComponentModel.Description("Configure turn/stun servers for WebRTC connections")]
            public string IceServers
            {
                get { return iceServers; }
                set { iceServers = value; }
            }
        }

        #endregion

        public TsgcWSProtocol_WebRTC_Server()
            : base()
        {
            webRTC = new TsgcWSProtocol_WebRTC_Server.TsgcWSWebRTC_Options();
        }

        protected internal override string LoadOptions()
        {
            // With ID 3 and Server ID 1, the added lines are, in order, [3.WebRTCServer],
            // Server=1, Guid=..., [3.WebRTCServer.WebRTC] and IceServers=.... Because the base
            // text comes first, these sections follow it.
            var aOptions = new TsgcArrayList();
            aOptions.Add("[" + this.ID.ToString() + ".WebRTCServer]");
            aOptions.Add("Server=" + this.Server.ID.ToString());
            aOptions.Add("Guid=" + this.Guid);
            aOptions.Add("[" + this.ID.ToString() + ".WebRTCServer.WebRTC]");
            aOptions.Add("IceServers=" + this.WebRTC.IceServers);
            var aValue = base.LoadOptions() + aOptions.Text();
            
            // Every call forwards the combined options, so LoadOptions also pushes them out rather
            // than only building them.
            obriRel.Instance.Protocol_WebRTC_Server_LoadOptions(aValue, this.ID);

            return aValue;
        }

        #region DoRegister

        protected override void DoRegisterOnConnect()
        {
            base.DoRegisterOnConnect();
            obriRel.Instance.Protocol_WebRTC_Server_OnConnect(this.OnConnectCallback, this.ID);
        }

        protected override void DoRegisterOnMessage()
        {
            base.DoRegisterOnMessage();
            obriRel.Instance.Protocol_WebRTC_Server_OnMessage(this.OnMessageCallback, this.ID);
        }

        protected override void DoRegisterOnDisconnect()
        {
            base.DoRegisterOnDisconnect();
            obriRel.Instance.Protocol_WebRTC_Server_OnDisconnect(this.OnDisconnectCallback, this.ID);
        }

        protected override void DoRegisterOnError()
        {
            base.DoRegisterOnError();
            obriRel.Instance.Protocol_WebRTC_Server_OnError(this.OnErrorCallback, this.ID);
        }

        protected override void DoRegisterOnException()
        {
            base.DoRegisterOnException();
            obriRel.Instance.Protocol_WebRTC_Server_OnException(this.OnExceptionCallback, this.ID);
        }

        #endregion

        #region Properties
        [System.ComponentModel.Description("WebRTC Options"), System.ComponentModel.Category("WebRTC"), System.ComponentModel.Browsable(true)]
        public TsgcWSProtocol_WebRTC_Server.TsgcWSWebRTC_Options WebRTC
        {
            get { return webRTC; }
            set { webRTC = value; }
        }

        #endregion
    }
}
