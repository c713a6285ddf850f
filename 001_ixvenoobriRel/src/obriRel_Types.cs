using System.Runtime.InteropServices;
using System;

namespace ixveno.obriRel
{
	/// <summary>
	/// Delegate for event Shutdown
	/// </summary>
	public delegate void OnShutdown();
	/// <summary>
	/// Delegate for event Startup
	/// </summary>
	public delegate void OnStartup();
	/// <summary>
	/// Delegate for event MQTTBeforeConnect
	/// </summary>
	public delegate void OnMQTTBeforeConnect([MarshalAs(UnmanagedType.LPWStr)] string Connection, bool CleanSession, [MarshalAs(UnmanagedType.LPWStr)] string ClientIdentifier);
	/// <summary>
	/// Delegate for event MQTTConnect
	/// </summary>
	public delegate void OnMQTTConnect([MarshalAs(UnmanagedType.LPWStr)] string Connection, bool Session, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string ConnectProperties);
	/// <summary>
	/// Delegate for event MQTTDisconnect
	/// </summary>
	public delegate void OnMQTTDisconnect([MarshalAs(UnmanagedType.LPWStr)] string Connection, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string DisconnectProperties);
	/// <summary>
	/// Delegate for event MQTTPing
	/// </summary>
	public delegate void OnMQTTPing([MarshalAs(UnmanagedType.LPWStr)] string Connection);
	/// <summary>
	/// Delegate for event MQTTPubAck
	/// </summary>
	public delegate void OnMQTTPubAck([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubAckProperties);
	/// <summary>
	/// Delegate for event MQTTPubComp
	/// </summary>
	public delegate void OnMQTTPubComp([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubCompProperties);
	/// <summary>
	/// Delegate for event MQTTPubRec
	/// </summary>
	public delegate void OnMQTTPubRec([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubRecProperties);
	/// <summary>
	/// Delegate for event MQTTPubRel
	/// </summary>
	public delegate void OnMQTTPubRel([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string PubRelProperties);
	/// <summary>
	/// Delegate for event MQTTPublish
	/// </summary>
	public delegate void OnMQTTPublish([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Topic, [MarshalAs(UnmanagedType.LPWStr)] string Text, [MarshalAs(UnmanagedType.LPWStr)] string PublishProperties);
	/// <summary>
	/// Delegate for event MQTTSubscribe
	/// </summary>
	public delegate void OnMQTTSubscribe([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, [MarshalAs(UnmanagedType.LPWStr)] string Codes, [MarshalAs(UnmanagedType.LPWStr)] string SubscribeProperties);
	/// <summary>
	/// Delegate for event MQTTUnSubscribe
	/// </summary>
	public delegate void OnMQTTUnSubscribe([MarshalAs(UnmanagedType.LPWStr)] string Connection, int PacketIdentifier, [MarshalAs(UnmanagedType.LPWStr)] string Codes, [MarshalAs(UnmanagedType.LPWStr)] string UnsubscribeProperties);
	/// <summary>
	/// Delegate for event Message
	/// </summary>
	public delegate void OnMessage([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Text);
	/// <summary>
	/// Delegate for event MessageACK
	/// </summary>
	public delegate void OnMessageACK([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, [MarshalAs(UnmanagedType.LPWStr)] string MsgData);
	/// <summary>
	/// Delegate for event MessageConnect
	/// </summary>
	public delegate void OnMessageConnect([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, [MarshalAs(UnmanagedType.LPWStr)] string EndPoint);
	/// <summary>
	/// Delegate for event MessageDisconnect
	/// </summary>
	public delegate void OnMessageDisconnect([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, ref bool Handled);
	/// <summary>
	/// Delegate for event MessageError
	/// </summary>
	public delegate void OnMessageError([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, [MarshalAs(UnmanagedType.LPWStr)] string MsgEndPoint, [MarshalAs(UnmanagedType.LPWStr)] string MsgError);
	/// <summary>
	/// Delegate for event MessageEvent
	/// </summary>
	public delegate void OnMessageEvent([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, [MarshalAs(UnmanagedType.LPWStr)] string MsgId, [MarshalAs(UnmanagedType.LPWStr)] string MsgEndPoint, [MarshalAs(UnmanagedType.LPWStr)] string EventName, [MarshalAs(UnmanagedType.LPWStr)] string EventArgs, [MarshalAs(UnmanagedType.LPWStr)] string JSON);
	/// <summary>
	/// Delegate for event MessageHeartBeat
	/// </summary>
	public delegate void OnMessageHeartBeat([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, ref bool Handled);
	/// <summary>
	/// Delegate for event MessageJSON
	/// </summary>
	public delegate void OnMessageJSON([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, [MarshalAs(UnmanagedType.LPWStr)] string MsgId, [MarshalAs(UnmanagedType.LPWStr)] string MsgEndPoint, [MarshalAs(UnmanagedType.LPWStr)] string JSON);
	/// <summary>
	/// Delegate for event MessageNoop
	/// </summary>
	public delegate void OnMessageNoop([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text);
	/// <summary>
	/// Delegate for event MessageText
	/// </summary>
	public delegate void OnMessageText([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Text, [MarshalAs(UnmanagedType.LPWStr)] string MsgId, [MarshalAs(UnmanagedType.LPWStr)] string MsgEndPoint, [MarshalAs(UnmanagedType.LPWStr)] string MsgText);
	/// <summary>
	/// Delegate for event Notification
	/// </summary>
	public delegate void OnNotification([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Method, [MarshalAs(UnmanagedType.LPWStr)] string Params);
	/// <summary>
	/// Delegate for event OAuth2AfterAccessToken
	/// </summary>
	public delegate void OnOAuth2AfterAccessToken([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string Response);
	/// <summary>
	/// Delegate for event OAuth2AfterRefreshToken
	/// </summary>
	public delegate void OnOAuth2AfterRefreshToken([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string Response);
	/// <summary>
	/// Delegate for event OAuth2AfterValidateAccessToken
	/// </summary>
	public delegate void OnOAuth2AfterValidateAccessToken([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, bool IsValid);
	/// <summary>
	/// Delegate for event OAuth2Authentication
	/// </summary>
	public delegate void OnOAuth2Authentication([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string User, [MarshalAs(UnmanagedType.LPWStr)] string Password, bool Authenticated);
	/// <summary>
	/// Delegate for event OAuth2BeforeDispatchPage
	/// </summary>
	public delegate void OnOAuth2BeforeDispatchPage([MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string HTML);
	/// <summary>
	/// Delegate for event OAuth2BeforeRequest
	/// </summary>
	public delegate void OnOAuth2BeforeRequest([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Headers, bool Cancel);
	/// <summary>
	/// Delegate for event OAuth2ClientAfterAccessToken
	/// </summary>
	public delegate void OnOAuth2ClientAfterAccessToken([MarshalAs(UnmanagedType.LPWStr)] string Access_Token, [MarshalAs(UnmanagedType.LPWStr)] string Token_Type, [MarshalAs(UnmanagedType.LPWStr)] string Expires_In, [MarshalAs(UnmanagedType.LPWStr)] string Refresh_Token, [MarshalAs(UnmanagedType.LPWStr)] string Scope, [MarshalAs(UnmanagedType.LPWStr)] string RawParams, bool Handled);
	/// <summary>
	/// Delegate for event OAuth2ClientAfterAuthorizeCode
	/// </summary>
	public delegate void OnOAuth2ClientAfterAuthorizeCode([MarshalAs(UnmanagedType.LPWStr)] string Code, [MarshalAs(UnmanagedType.LPWStr)] string State, [MarshalAs(UnmanagedType.LPWStr)] string Scope, [MarshalAs(UnmanagedType.LPWStr)] string RawParams, bool Handled);
	/// <summary>
	/// Delegate for event OAuth2ClientAfterRefreshToken
	/// </summary>
	public delegate void OnOAuth2ClientAfterRefreshToken([MarshalAs(UnmanagedType.LPWStr)] string Access_Token, [MarshalAs(UnmanagedType.LPWStr)] string Token_Type, [MarshalAs(UnmanagedType.LPWStr)] string Expires_In, [MarshalAs(UnmanagedType.LPWStr)] string Refresh_Token, [MarshalAs(UnmanagedType.LPWStr)] string Scope, [MarshalAs(UnmanagedType.LPWStr)] string RawParams, bool Handled);
	/// <summary>
	/// Delegate for event OAuth2ClientBeforeAccessToken
	/// </summary>
	public delegate void OnOAuth2ClientBeforeAccessToken([MarshalAs(UnmanagedType.LPWStr)] string URL, [MarshalAs(UnmanagedType.LPWStr)] string Parameters, bool Handled);
	/// <summary>
	/// Delegate for event OAuth2ClientBeforeAuthorizeCode
	/// </summary>
	public delegate void OnOAuth2ClientBeforeAuthorizeCode([MarshalAs(UnmanagedType.LPWStr)] string URL, bool Handled);
	/// <summary>
	/// Delegate for event OAuth2ClientBeforeRefreshToken
	/// </summary>
	public delegate void OnOAuth2ClientBeforeRefreshToken([MarshalAs(UnmanagedType.LPWStr)] string URL, [MarshalAs(UnmanagedType.LPWStr)] string Parameters, bool Handled);
	/// <summary>
	/// Delegate for event OAuth2ClientErrorAccessToken
	/// </summary>
	public delegate void OnOAuth2ClientErrorAccessToken([MarshalAs(UnmanagedType.LPWStr)] string Error, [MarshalAs(UnmanagedType.LPWStr)] string Error_Description, [MarshalAs(UnmanagedType.LPWStr)] string Error_URI, [MarshalAs(UnmanagedType.LPWStr)] string RawParams);
	/// <summary>
	/// Delegate for event OAuth2ClientErrorAuthorizeCode
	/// </summary>
	public delegate void OnOAuth2ClientErrorAuthorizeCode([MarshalAs(UnmanagedType.LPWStr)] string Error, [MarshalAs(UnmanagedType.LPWStr)] string Error_Description, [MarshalAs(UnmanagedType.LPWStr)] string Error_URI, [MarshalAs(UnmanagedType.LPWStr)] string State, [MarshalAs(UnmanagedType.LPWStr)] string RawParams);
	/// <summary>
	/// Delegate for event OAuth2ClientErrorRefreshToken
	/// </summary>
	public delegate void OnOAuth2ClientErrorRefreshToken([MarshalAs(UnmanagedType.LPWStr)] string Error, [MarshalAs(UnmanagedType.LPWStr)] string Error_Description, [MarshalAs(UnmanagedType.LPWStr)] string Error_URI, [MarshalAs(UnmanagedType.LPWStr)] string RawParams);
	/// <summary>
	/// Delegate for event OAuth2ClientException
	/// </summary>
	public delegate void OnOAuth2ClientException([MarshalAs(UnmanagedType.LPWStr)] string Exception);
	/// <summary>
	/// Delegate for event OAuth2ClientHTTPResponse
	/// </summary>
	public delegate void OnOAuth2ClientHTTPResponse(int Code, [MarshalAs(UnmanagedType.LPWStr)] string Text);
	/// <summary>
	/// Delegate for event RawMessage
	/// </summary>
	public delegate void OnRawMessage([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Text, bool Handled);
	/// <summary>
	/// Delegate for event RPC
	/// </summary>
	public delegate void OnRPC([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string RPC_ID, [MarshalAs(UnmanagedType.LPWStr)] string Method, [MarshalAs(UnmanagedType.LPWStr)] string Params);
	/// <summary>
	/// Delegate for event RPCAuthentication
	/// </summary>
	public delegate void OnRPCAuthentication([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Method, [MarshalAs(UnmanagedType.LPWStr)] string User, [MarshalAs(UnmanagedType.LPWStr)] string Password, ref bool Authenticated);
	/// <summary>
	/// Delegate for event RPCError
	/// </summary>
	public delegate void OnRPCError([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string RPC_ID, int ErrorCode, [MarshalAs(UnmanagedType.LPWStr)] string ErrorMessage, [MarshalAs(UnmanagedType.LPWStr)] string ErrorData);
	/// <summary>
	/// Delegate for event RPCResult
	/// </summary>
	public delegate void OnRPCResult([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string RPC_ID, [MarshalAs(UnmanagedType.LPWStr)] string Result);
	/// <summary>
	/// Delegate for event SocketIOAfterConnect
	/// </summary>
	public delegate void OnSocketIOAfterConnect();
	/// <summary>
	/// Delegate for event SocketIOHTTPRequest
	/// </summary>
	public delegate void OnSocketIOHTTPRequest([MarshalAs(UnmanagedType.LPWStr)] string Request);
	/// <summary>
	/// Delegate for event Subscription
	/// </summary>
	public delegate void OnSubscription([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Channel);
	/// <summary>
	/// Delegate for event SSLALPNSelect
	/// </summary>
	public delegate void OnSSLALPNSelect([MarshalAs(UnmanagedType.LPWStr)] string Protocols);
	/// <summary>
	/// Delegate for event STUNBeforeSend
	/// </summary>
	public delegate void OnSTUNBeforeSend([MarshalAs(UnmanagedType.LPWStr)] string aMessage);
	/// <summary>
	/// Delegate for event STUNException
	/// </summary>
	public delegate void OnSTUNException([MarshalAs(UnmanagedType.LPWStr)] string Exception);
	/// <summary>
	/// Delegate for event STUNRequestAuthorization
	/// </summary>
	public delegate void OnSTUNRequestAuthorization([MarshalAs(UnmanagedType.LPWStr)] string aRequest, [MarshalAs(UnmanagedType.LPWStr)] string aUsername, [MarshalAs(UnmanagedType.LPWStr)] string aRealm, [MarshalAs(UnmanagedType.LPWStr)] string aPassword);
	/// <summary>
	/// Delegate for event STUNRequestError
	/// </summary>
	public delegate void OnSTUNRequestError([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aRequest, [MarshalAs(UnmanagedType.LPWStr)] string aResponse, bool Accept);
	/// <summary>
	/// Delegate for event STUNRequestSuccess
	/// </summary>
	public delegate void OnSTUNRequestSuccess([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aRequest, [MarshalAs(UnmanagedType.LPWStr)] string aResponse, bool Accept);
	/// <summary>
	/// Delegate for event STUNResponseError
	/// </summary>
	public delegate void OnSTUNResponseError([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aError);
	/// <summary>
	/// Delegate for event STUNResponseSuccess
	/// </summary>
	public delegate void OnSTUNResponseSuccess([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aBinding);
	/// <summary>
	/// Delegate for event Session
	/// </summary>
	public delegate void OnSession([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string aGuid);
	/// <summary>
	/// Delegate for event SessionEnd
	/// </summary>
	public delegate void OnSessionEnd([MarshalAs(UnmanagedType.LPWStr)] string Session);
	/// <summary>
	/// Delegate for event SessionStart
	/// </summary>
	public delegate void OnSessionStart([MarshalAs(UnmanagedType.LPWStr)] string Session);
	/// <summary>
	/// Delegate for event TCPConnect
	/// </summary>
	public delegate void OnTCPConnect([MarshalAs(UnmanagedType.LPWStr)] string Connection, bool Accept);
	/// <summary>
	/// Delegate for event TelegramAuthenticationCode
	/// </summary>
	public delegate void OnTelegramAuthenticationCode([MarshalAs(UnmanagedType.LPWStr)] string Code);
	/// <summary>
	/// Delegate for event TelegramAuthenticationPassword
	/// </summary>
	public delegate void OnTelegramAuthenticationPassword([MarshalAs(UnmanagedType.LPWStr)] string Password);
	/// <summary>
	/// Delegate for event TelegramAuthorizationStatus
	/// </summary>
	public delegate void OnTelegramAuthorizationStatus([MarshalAs(UnmanagedType.LPWStr)] string Status);
	/// <summary>
	/// Delegate for event TelegramBeforeReadEvent
	/// </summary>
	public delegate void OnTelegramBeforeReadEvent([MarshalAs(UnmanagedType.LPWStr)] string Text, bool Handled);
	/// <summary>
	/// Delegate for event TelegramConnectionStatus
	/// </summary>
	public delegate void OnTelegramConnectionStatus([MarshalAs(UnmanagedType.LPWStr)] string Status);
	/// <summary>
	/// Delegate for event TelegramEvent
	/// </summary>
	public delegate void OnTelegramEvent([MarshalAs(UnmanagedType.LPWStr)] string Event, [MarshalAs(UnmanagedType.LPWStr)] string Text);
	/// <summary>
	/// Delegate for event TelegramException
	/// </summary>
	public delegate void OnTelegramException([MarshalAs(UnmanagedType.LPWStr)] string Exception);
	/// <summary>
	/// Delegate for event TelegramMessageDocument
	/// </summary>
	public delegate void OnTelegramMessageDocument([MarshalAs(UnmanagedType.LPWStr)] string MessageDocument);
	/// <summary>
	/// Delegate for event TelegramMessagePhoto
	/// </summary>
	public delegate void OnTelegramMessagePhoto([MarshalAs(UnmanagedType.LPWStr)] string MessagePhoto);
	/// <summary>
	/// Delegate for event TelegramMessageSponsored
	/// </summary>
	public delegate void OnTelegramMessageSponsored([MarshalAs(UnmanagedType.LPWStr)] string MessageSponsored);
	/// <summary>
	/// Delegate for event TelegramMessageText
	/// </summary>
	public delegate void OnTelegramMessageText([MarshalAs(UnmanagedType.LPWStr)] string MessageText);
	/// <summary>
	/// Delegate for event TURNAllocate
	/// </summary>
	public delegate void OnTURNAllocate([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aAllocation);
	/// <summary>
	/// Delegate for event TURNBeforeAllocate
	/// </summary>
	public delegate void OnTURNBeforeAllocate([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aIP, int aPort, bool Reject);
	/// <summary>
	/// Delegate for event TURNChannelBind
	/// </summary>
	public delegate void OnTURNChannelBind([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aChannelBind);
	/// <summary>
	/// Delegate for event TURNChannelData
	/// </summary>
	public delegate void OnTURNChannelData([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aChannelData);
	/// <summary>
	/// Delegate for event TURNChannelDataDiscarded
	/// </summary>
	public delegate void OnTURNChannelDataDiscarded([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aChannelData, [MarshalAs(UnmanagedType.LPWStr)] string aReason);
	/// <summary>
	/// Delegate for event TURNCreateAllocation
	/// </summary>
	public delegate void OnTURNCreateAllocation([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aAllocation);
	/// <summary>
	/// Delegate for event TURNCreatePermission
	/// </summary>
	public delegate void OnTURNCreatePermission([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aCreatePermission);
	/// <summary>
	/// Delegate for event TURNDataIndication
	/// </summary>
	public delegate void OnTURNDataIndication([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aDataIndication);
	/// <summary>
	/// Delegate for event TURNDeleteAllocation
	/// </summary>
	public delegate void OnTURNDeleteAllocation([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aAllocation);
	/// <summary>
	/// Delegate for event TURNICMPIndication
	/// </summary>
	public delegate void OnTURNICMPIndication([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aICMPIndication);
	/// <summary>
	/// Delegate for event TURNMessageDiscarded
	/// </summary>
	public delegate void OnTURNMessageDiscarded([MarshalAs(UnmanagedType.LPWStr)] string aSocket, int aMethod, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aReason);
	/// <summary>
	/// Delegate for event TURNRefresh
	/// </summary>
	public delegate void OnTURNRefresh([MarshalAs(UnmanagedType.LPWStr)] string aSocket, [MarshalAs(UnmanagedType.LPWStr)] string aMessage, [MarshalAs(UnmanagedType.LPWStr)] string aRefresh);
}
