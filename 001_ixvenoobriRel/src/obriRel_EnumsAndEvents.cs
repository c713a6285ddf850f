using System;
namespace ixveno.obriRel
{
	/// <summary>
	/// Strings here are marshalled as null-terminated UTF-16 pointers (LPWStr), so a native caller
	/// must pass wide-character text that stays valid for the whole call.
	/// </summary>
	public delegate void OnTelegramMessageVideo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string MessageVideo);
	public delegate void OnTelegramNewChat([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Chat);
	/// <summary>
	/// FirstName and LastName are two separate LPWStr arguments and must be passed in that order.
	/// </summary>
	public delegate void OnTelegramRegisterUser([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string FirstName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string LastName);
	public delegate void OnTelegramNewCallbackQuery([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string CallbackQuery);
	/// <summary>
	/// Accept is passed by value, unlike the ref flags later in this file, so a value assigned
	/// inside the handler is not seen by the caller.
	/// </summary>
	public delegate void OnUnknownProtocol([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Connection, bool Accept);
	/// <summary>
	/// Authenticated is passed by value, so setting it inside the handler changes only the
	/// handler's local copy; all five strings are marshalled as LPWStr.
	/// </summary>
	public delegate void OnUnknownAuthentication([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Connection, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string AuthType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string AuthData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string User, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Password, bool Authenticated);
	/// <summary>
	/// ID comes before Channel; both are LPWStr, and swapping them at a call site still compiles.
	/// </summary>
	public delegate void OnUnSubscription([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string ID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Channel);
	public delegate void OnWhatsAppBeforeSubscribe([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string RequestInfo);
	public delegate void OnWhatsAppException([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Exception);
	public delegate void OnWhatsAppMessageReceived([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Message);
	/// <summary>
	/// Message comes before Status; both are UTF-16 strings.
	/// </summary>
	public delegate void OnWhatsAppMessageSent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Message, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Status);
	public delegate void OnWhatsAppRawMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Message);
	/// <summary>
	/// The ordinals 0 for IPv4 and 1 for IPv6 match TwsIPVersion, but the two are separate types
	/// and need an explicit cast between them.
	/// </summary>
	public enum TIdIPVersion
	{
		Id_IPv4 = 0,
		Id_IPv6 = 1
	}
	
	/// The TOpcode enumeration defines the possible websocket message type.
	public enum TOpcode
	{
		/// Continuation frame
		opContinuation = 0,
		/// Text frame
		opText = 1,
		/// Binary frame
		opBinary = 2,
		/// Connection Close frame
		opClose = 3,
		/// Ping frame
		opPing = 4,
		/// Pong frame
		opPong = 5,
		/// Dont exist or its an unknown
		opNone = 6
	}
	
	/// This enumeration defines the possible fragmented data received by HTTP/2.
	public enum Th2FragmentedData
	{
		/// Buffer only
		h2fdOnlyBuffer = 0,
		/// OnFragmented event only
		h2fdOnlyFragmented = 1,
		/// Buffer + OnFragmented event
		h2fdAll = 2
	}
	
	/// An enumeration representing the QoS (Quality of Service) levels for MQTT
	public enum TmqttQoS
	{
		/// Fire and Forget
		mtqsAtMostOnce = 0,
		/// <summary>
		/// The ordinals equal the MQTT QoS numbers carried on the wire, so a level can be cast
		/// straight to its protocol value; keep 0 to 2 in this order.
		/// </summary>
		mtqsAtLeastOnce = 1,
		/// <summary>
		/// Exactly-once delivery is QoS 2, which uses the PUBREC, PUBREL and PUBCOMP exchange seen
		/// in the delegates below.
		/// </summary>
		mtqsExactlyOnce = 2,
		/// Reserved value, not used
		mtqsReserved = 3
	}
	
	/// Chart intervals
	public enum TsgcHTTPBinanceChartIntervals
	{
		/// <summary>
		/// one minute
		/// </summary>
		bcih1m = 0,
		/// <summary>
		/// three minutes
		/// </summary>
		bcih3m = 1,
		/// <summary>
		/// five minutes
		/// </summary>
		bcih5m = 2,
		/// <summary>
		/// fifteen minutes
		/// </summary>
		bcih15m = 3,
		/// <summary>
		/// thirty minutes
		/// </summary>
		bcih30m = 4,
		/// <summary>
		/// one hour
		/// </summary>
		bcih1h = 5,
		/// <summary>
		/// two hours
		/// </summary>
		bcih2h = 6,
		/// <summary>
		/// four hours
		/// </summary>
		bcih4h = 7,
		/// <summary>
		/// six hours
		/// </summary>
		bcih6h = 8,
		/// <summary>
		/// eight hours
		/// </summary>
		bcih8h = 9,
		/// <summary>
		/// twelve hours
		/// </summary>
		bcih12h = 10,
		/// <summary>
		/// one day
		/// </summary>
		bcih1d = 11,
		/// <summary>
		/// three days
		/// </summary>
		bcih3d = 12,
		/// <summary>
		/// one week
		/// </summary>
		bcih1w = 13,
		/// <summary>
		/// one month
		/// </summary>
		bcih1Mo = 14
	}
	
	/// <summary>
	/// The ordinals here are not the chart-interval ordinals: oip5m is 0 while bcih5m is 2, so
	/// never cast between the two enums.
	/// </summary>
	public enum TsgcHTTPBinanceFutOpenInterestPeriods
	{
		/// <summary>
		/// five minutes
		/// </summary>
		oip5m = 0,
		/// <summary>
		/// fifteen minutes
		/// </summary>
		oip15m = 1,
		/// <summary>
		/// thirty minutes
		/// </summary>
		oip30m = 2,
		/// <summary>
		/// one hour
		/// </summary>
		oip1h = 3,
		/// <summary>
		/// two hours
		/// </summary>
		oip2h = 4,
		/// <summary>
		/// four hours
		/// </summary>
		oip4h = 5,
		/// <summary>
		/// six hours
		/// </summary>
		oip6h = 6,
		/// <summary>
		/// twelve hours
		/// </summary>
		oip12h = 7,
		/// <summary>
		/// one day
		/// </summary>
		oip1d = 8
	}
	
	/// Order Sides - buy or sell    
	public enum TsgcHTTPBinanceOrderSide
	{
		/// <summary>
		/// None
		/// </summary>
		bosNone = 0,
		/// <summary>
		/// Buy
		/// </summary>
		bosBuy = 1,
		/// <summary>
		/// Sell
		/// </summary>
		bosSell = 2
	}
	
	/// JSON Web Token Algorithms
	public enum TsgcHTTP_JWT_Algorithm
	{
		/// JWA algorithm = none
		jwtNone = 0,
		/// JWA algorithm = HS256
		jwtHS256 = 1,
		/// JWA algorithm = HS384
		jwtHS384 = 2,
		/// JWA algorithm = HS512
		jwtHS512 = 3,
		/// JWA algorithm = RS256
		jwtRS256 = 4,
		/// JWA algorithm = RS384
		jwtRS384 = 5,
		/// JWA algorithm = RS512
		jwtRS512 = 6,
		/// JWA algorithm = ES256
		jwtES256 = 7,
		/// JWA algorithm = ES384
		jwtES384 = 8,
		/// JWA algorithm = ES512
		jwtES512 = 9
	}
	
	/// OAuth 2.0 Grant types
	public enum TsgcOAuth2GrantTypes
	{
		/// Authorization Code
		auth2Code = 0,
		/// Client Credentials
		auth2ClientCredentials = 1
	}
	
	/// TsgcSChannelCertStoreName contains the list of available Certificate store names
	public enum TsgcSChannelCertStoreName
	{
		/// <summary>
		/// These map to the Windows system certificate store names; MY is the personal store that
		/// holds certificates with private keys.
		/// </summary>
		scsnMY = 0,
		/// <summary>
		/// Root is the trusted root authority store.
		/// </summary>
		scsnRoot = 1,
		scsnTrust = 2,
		/// <summary>
		/// CA holds intermediate certification authorities.
		/// </summary>
		scsnCA = 3
	}
	
	/// Certificate store path
	public enum TsgcSChannelCertStorePath
	{
		/// Current User store path
		scspStoreCurrentUser = 0,
		/// Local Machine store path
		scspStoreLocalMachine = 1
	}
	
	/// Definition of the available STUN Transports. RFC 5766
	public enum TsgcSTUNTransport
	{
		/// UDP
		stunUDP = 0,
		/// TCP (RFC 6062)
		stunTCP = 1
	}
	
	/// Definition of the available STUN Credentials.
	public enum TsgcStunCredentials
	{
		/// <summary>
		/// none
		/// </summary>
		stauNone = 0,
		/// <summary>
		/// short Term credentials
		/// </summary>
		stauShortTermCredential = 1,
		/// <summary>
		/// long Term Credentials
		/// </summary>
		stauLongTermCredential = 2
	}
	
	/// <summary>
	/// Each ordinal equals the STUN/TURN method number, for example Allocate is 3 and ChannelBind
	/// is 9, so the value can be used as the method field. Reserved 2 and 5 keep that alignment and
	/// must not be removed.
	/// </summary>
	public enum TsgcStunMessageMethod
	{
		/// <summary>
		/// Unknown
		/// </summary>
		stmmUnknown = 0,
		/// <summary>
		/// Binding
		/// </summary>
		stmmBinding = 1,
		/// <summary>
		/// Reserved. RFC 5389
		/// </summary>
		stmmReserved = 2,
		/// <summary>
		/// Allocate
		/// </summary>
		stmmAllocate = 3,
		/// <summary>
		/// Refresh
		/// </summary>
		stmmRefresh = 4,
		/// <summary>
		/// Reserved. RFC5389
		/// </summary>
		stmmReserved2 = 5,
		/// <summary>
		/// Send
		/// </summary>
		stmmSend = 6,
		/// <summary>
		/// Data
		/// </summary>
		stmmData = 7,
		/// <summary>
		/// Create Permission
		/// </summary>
		stmmCreatePermission = 8,
		/// <summary>
		/// Channel Bind
		/// </summary>
		stmmChannelBind = 9
	}
	
	/// Definition of the available Super Group members filter.
	public enum TsgcTelegramSuperGroupMembersFilter
	{
		/// <summary>
		/// No filter
		/// </summary>
		tsgmFilterNone = 0,
		/// <summary>
		/// Administrators
		/// </summary>
		tsgmFilterAdministrators = 1,
		/// <summary>
		/// Banned
		/// </summary>
		tsgmFilterBanned = 2,
		/// <summary>
		/// Bots
		/// </summary>
		tsgmFilterBots = 3,
		/// <summary>
		/// Contacts
		/// </summary>
		tsgmFilterContacts = 4,
		/// <summary>
		/// Mention
		/// </summary>
		tsgmFilterMention = 5,
		/// <summary>
		/// Recent
		/// </summary>
		tsgmFilterRecent = 6,
		/// <summary>
		/// Restricted
		/// </summary>
		tsgmFilterRestricted = 7,
		/// <summary>
		/// Search
		/// </summary>
		tsgmFilterSearch = 8
	}
	
	/// <summary>
	/// Raised before the connection attempt, with the component itself as the sender.
	/// </summary>
	public delegate void TsgcWSBeforeConnectEvent(TsgcTCPComponent Sender);
	/// <summary>
	/// Setting Handled to true tells the caller the handler dealt with the heartbeat; the flag is
	/// passed by ref so the caller reads it back.
	/// </summary>
	public delegate void TsgcWSBeforeHeartBeatEvent(TsgcWSConnection Connection, ref bool Handled);
	/// <summary>
	/// Handled is passed by ref and returned to the component after the handler runs.
	/// </summary>
	public delegate void TsgcWSBeforeWatchDogEvent(TsgcTCPComponent Sender, ref bool Handled);
	/// Chart interval    
	public enum TsgcWSBinanceChartIntervals
	{
		/// <summary>
		/// one minute
		/// </summary>
		bci1m = 0,
		/// <summary>
		/// three minutes
		/// </summary>
		bci3m = 1,
		/// <summary>
		/// five minutes
		/// </summary>
		bci5m = 2,
		/// <summary>
		/// fifteen minutes
		/// </summary>
		bci15m = 3,
		/// <summary>
		/// thirty minutes
		/// </summary>
		bci30m = 4,
		/// <summary>
		/// one hour
		/// </summary>
		bci1h = 5,
		/// <summary>
		/// two hours
		/// </summary>
		bci2h = 6,
		/// <summary>
		/// four hours
		/// </summary>
		bci4h = 7,
		/// <summary>
		/// six hours
		/// </summary>
		bci6h = 8,
		/// <summary>
		/// eight hours
		/// </summary>
		bci8h = 9,
		/// <summary>
		/// twelve hours
		/// </summary>
		bci12h = 10,
		/// <summary>
		/// one day
		/// </summary>
		bci1d = 11,
		/// <summary>
		/// three days
		/// </summary>
		bci3d = 12,
		/// <summary>
		/// one week
		/// </summary>
		bci1w = 13,
		/// <summary>
		/// one month
		/// </summary>
		bci1Mo = 14
	}
	
	/// <summary>
	/// The ordinal is not the depth: bde5 is 0, bde10 is 1 and bde20 is 2. Map it to 5, 10 or 20
	/// before building a request.
	/// </summary>
	public enum TsgcWSBinanceDepthLevels
	{
		/// <summary>
		/// Levels=5
		/// </summary>
		bde5 = 0,
		/// <summary>
		/// Levels=10
		/// </summary>
		bde10 = 1,
		/// <summary>
		/// Levels=20
		/// </summary>
		bde20 = 2
	}
	
	/// Futures contracts in Binance.    
	public enum TsgcWSBinanceFuturesContracts
	{
		/// <summary>
		/// USDT contracts
		/// </summary>
		bfcUSDT = 0,
		/// <summary>
		/// COIN-M contracts
		/// </summary>
		bfcCOIN = 1
	}
	
	/// <summary>
	/// Sender is typed as object, unlike the WebSocket events, so handlers must cast it themselves.
	/// </summary>
	public delegate void TsgcWSBinanceHTTPExceptionEvent(object Sender, System.Exception E);
	/// What to do when a Binance UserStream connection is shut down
	public enum TsgcWSBinanceListenKeyOnDisconnect
	{
		/// <summary>
		/// (Default) Delete listenKey from Binance API
		/// </summary>
		blkodDeleteListenKey = 0,
		/// <summary>
		/// Clear listenKey property
		/// </summary>
		blkodClearListenKey = 1,
		/// <summary>
		/// Do nothing
		/// </summary>
		blkodDoNothing = 2
	}
	
	/// <summary>
	/// Bytes holds the binary payload of one message.
	/// </summary>
	public delegate void TsgcWSBinaryEvent(TsgcWSConnection Connection, byte[] Bytes);
	public delegate void TsgcWSConnectEvent(TsgcWSConnection Connection);
	/// <summary>
	/// Code is the disconnect code passed as a plain int.
	/// </summary>
	public delegate void TsgcWSDisconnectEvent(TsgcWSConnection Connection, int Code);
	public delegate void TsgcWSErrorEvent(TsgcWSConnection Connection, string Error);
	public delegate void TsgcWSExceptionEvent(TsgcWSConnection Connection, System.Exception e);
	/// <summary>
	/// OpCode says whether the fragment is text or binary; Continuation marks a follow-on fragment
	/// of the same message.
	/// </summary>
	public delegate void TsgcWSFragmentedEvent(TsgcWSConnection Connection, byte[] Bytes, TOpcode OpCode, bool Continuation);
	/// <summary>
	/// Headers is passed by ref, so the handler can rewrite the handshake headers the caller then
	/// uses.
	/// </summary>
	public delegate void TsgcWSHandshakeEvent(TsgcWSConnection Connection, ref string Headers);
	public delegate void TsgcWSMQTTAuthEvent(TsgcWSConnection Connection, int ReasonCode, string ReasonName, TsgcWSMQTTAUTHProperties AuthProperties);
	/// <summary>
	/// Both CleanSession and ClientIdentifier are ref, so the handler may override them before the
	/// CONNECT is sent.
	/// </summary>
	public delegate void TsgcWSMQTTBeforeConnectEvent(TsgcWSConnection Connection, ref bool CleanSession, ref string ClientIdentifier);
	/// <summary>
	/// Session reports whether the broker kept an existing session; ReasonCode is numeric and
	/// ReasonName is its text form.
	/// </summary>
	public delegate void TsgcWSMQTTConnectEvent(TsgcWSConnection Connection, bool Session, int ReasonCode, string ReasonName, TsgcWSMQTTCONNACKProperties ConnectProperties);
	public delegate void TsgcWSMQTTDisconnectEvent(TsgcWSConnection Connection, int ReasonCode, string ReasonName, TsgcWSMQTTDISCONNECTProperties DisconnectProperties);
	public delegate void TsgcWSMQTTPingEvent(TsgcWSConnection Connection);
	/// <summary>
	/// PacketIdentifier links this acknowledgement to the publish that it answers.
	/// </summary>
	public delegate void TsgcWSMQTTPubAckEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, TsgcWSMQTTPUBACKProperties PubAckProperties);
	public delegate void TsgcWSMQTTPubCompEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, TsgcWSMQTTPUBCOMPProperties PubCompProperties);
	/// <summary>
	/// PUBREC, PUBREL and PUBCOMP carry the same PacketIdentifier across one QoS 2 exchange.
	/// </summary>
	public delegate void TsgcWSMQTTPubRecEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, TsgcWSMQTTPUBRECProperties PubRecProperties);
	public delegate void TsgcWSMQTTPubRelEvent(TsgcWSConnection Connection, int PacketIdentifier, int ReasonCode, string ReasonName, TsgcWSMQTTPUBRELProperties PubRelProperties);
	public delegate void TsgcWSMQTTPublishEvent(TsgcWSConnection Connection, string Topic, string Text, TsgcWSMQTTPublishProperties PublishProperties);
	/// <summary>
	/// Codes holds one result for each topic filter in the matching subscribe request.
	/// </summary>
	public delegate void TsgcWSMQTTSubscribeEvent(TsgcWSConnection Connection, int PacketIdentifier, TsgcWSSUBACKS Codes, TsgcWSMQTTSUBACKProperties SubscribeProperties);
	/// <summary>
	/// Codes holds one result for each topic filter in the matching unsubscribe request.
	/// </summary>
	public delegate void TsgcWSMQTTUnSubscribeEvent(TsgcWSConnection Connection, int PacketIdentifier, TsgcWSUNSUBACKS Codes, TsgcWSMQTTUNSUBACKProperties UnsubscribeProperties);
	public delegate void TsgcWSMessageEvent(TsgcWSConnection Connection, string Text);
	public delegate void TsgcWSPFiles_OnFile(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile);
	/// <summary>
	/// FileName and Accept are ref, so the handler can rename the target or refuse the file.
	/// </summary>
	public delegate void TsgcWSPFiles_OnFileAuthorization(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, ref string FileName, ref bool Accept);
	public delegate void TsgcWSPFiles_OnFileBefore(TsgcWSMessageFile MessageFile);
	public delegate void TsgcWSPFiles_OnFileError(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, string Error);
	/// <summary>
	/// Setting Cancel to true stops the transfer; it is read back after each fragment.
	/// </summary>
	public delegate void TsgcWSPFiles_OnFileFragment(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, ref bool Cancel);
	/// <summary>
	/// Raised without a connection argument; Cancel is ref, as in the fragment event.
	/// </summary>
	public delegate void TsgcWSPFiles_OnFileFragmentRequest(TsgcWSMessageFile MessageFile, ref bool Cancel);
	/// <summary>
	/// Setting Handled to true tells the caller the raw text was consumed by this handler.
	/// </summary>
	public delegate void TsgcWSP_OnRawMessage(TsgcWSConnection Connection, string Text, ref bool Handled);
	/// WebRTC Video resolution for getusermedia constraints
	public enum TsgcWSRTCMultiConnectionVideoResolution
	{
		/// <summary>
		/// SD
		/// 640X480 @ 30 fps 			: 0.3 - 0.75 megabits / second
		/// </summary>
		rtcvrSD = 0,
		/// <summary>
		/// 360p
		/// 640X360 @ 30fps or 25fps	: 0.4 - 1 megabits / second
		/// </summary>
		rtcvr360p = 1,
		/// <summary>
		/// 480p
		/// 852x480 @ 30fps 			: 0.5 - 2 megabits / second
		/// </summary>
		rtcvr480p = 2,
		/// <summary>
		/// HD (Ready)
		/// 1280x720 @ 30fps			: 1 -  2 megabits / second
		/// </summary>
		rtcvrHDReady = 3,
		/// <summary>
		/// Full HD
		/// 1920 x 1080 @ 30fps	 		: 2 - 4 megabits / second
		/// </summary>
		rtcvrFullHD = 4,
		/// <summary>
		/// Ultra HD
		/// 3840 x 2160 @ 30fps     	: 9 - 18 megabits / second
		/// </summary>
		rtcvrUltraHD = 5,
		/// <summary>
		/// user properties
		/// </summary>
		rtcvrCustom = 6
	}
	
	/// <summary>
	/// Takes no arguments, so a handler cannot tell which connection raised it.
	/// </summary>
	public delegate void TsgcWSSocketIOAfterConnectEvent();
	/// <summary>
	/// The request object is passed in before it is sent.
	/// </summary>
	public delegate void TsgcWSSocketIOHTTPRequestEvent(TsgcWSSocketIOHTTPRequest Request);
	/// Send message status type    
	public enum TsgcWhatsAppSendMessageStatusType
	{
		/// <summary>
		/// Unknown
		/// </summary>
		wapsmstUnknown = 0,
		/// <summary>
		/// Message sent to Whatsapp server
		/// </summary>
		wapsmstSent = 1,
		/// <summary>
		/// Message received by Recipient
		/// </summary>
		wapsmstDelivered = 2,
		/// <summary>
		/// Message was read by Recipient
		/// </summary>
		wapsmstRead = 3
	}
	
	/// Definition of the TCP EOF scan buffer    
	public enum TtcpEOFScanBuffer
	{
		/// <summary>
		/// only LineBuffer
		/// </summary>
		eofScanNone = 0,
		/// <summary>
		/// last 512 bytes
		/// </summary>
		eofScanLatestBytes = 1,
		/// <summary>
		/// complete Buffer
		/// </summary>
		eofScanAllBytes = 2
	}
	
	/// Definition of the available fragmented messages    
	public enum TwsFragmentedMessages
	{
		/// <summary>
		/// only received in Buffer
		/// </summary>
		frgOnlyBuffer = 0,
		/// <summary>
		/// only received by OnFragmented
		/// </summary>
		frgOnlyFragmented = 1,
		/// <summary>
		/// received by OnFragmented and stored in Buffer
		/// </summary>
		frgAll = 2
	}
	
	/// Defines values for production IO Handlers    
	public enum TwsIOHandler
	{
		/// <summary>
		/// default indy io handler
		/// </summary>
		iohDefault = 0,
		/// <summary>
		/// Enhanced Socket IO Completion Port 
		/// </summary>
		iohIOCP = 1
	}
	
	/// <summary>
	/// This has the same ordinals as TIdIPVersion, 0 for IPv4 and 1 for IPv6.
	/// </summary>
	public enum TwsIPVersion
	{
		/// <summary>
		/// IPv4
		/// </summary>
		ipV4 = 0,
		/// <summary>
		/// IPv6
		/// </summary>
		ipV6 = 1
	}
	
	/// <summary>
	/// The values match the MQTT 5 payload format indicator, 0 for unspecified and 1 for UTF-8.
	/// </summary>
	public enum TwsMQTTPayloadFormat
	{
		/// <summary>
		/// The payload is unspecified even if it was received.
		/// Discard it or attempt to decode it as UTF8.
		/// </summary>
		mqpfUnspecified = 0,
		/// <summary>
		/// The payload is likely of utf8 content and can be decoded with the utf8 codepage.
		/// </summary>
		mqpfUTF8 = 1
	}
	
	/// <summary>
	/// The reader state: the fixed header is read first, and it holds the remaining length needed
	/// to read the rest of the message.
	/// </summary>
	public enum TwsMQTTReadState
	{
		/// <summary>
		/// Start state for every packet.
		/// </summary>
		mqrsFixedHeader = 0,
		/// <summary>
		/// Entered once the fixed header has been parsed.
		/// </summary>
		mqrsMessage = 1
	}
	
	/// Definition of the available MQTT versions
	public enum TwsMQTTVersion
	{
		/// Default Version
		mqtt311 = 0,
		/// Version 5
		mqtt5 = 1
	}
	
	/// Delivery mode OnNotify event    
	public enum TwsNotifyEvent
	{
		/// <summary>
		/// triggered from the same execution thread than ReadFromStack
		/// </summary>
		neNoSync = 0,
		/// <summary>
		/// triggered from a different execution thread than ReadFromStack
		/// </summary>
		neAsynchronous = 1,
		/// <summary>
		/// triggered from the main VCL thread
		/// </summary>
		neSynchronous = 2
	}
	
	/// <summary>
	/// The ordinals are positions, not OpenSSL version numbers; 3.0 is 2.
	/// </summary>
	public enum TwsOpenSSLAPI
	{
		/// <summary>
		/// OpenSSL 1.0 API.
		/// </summary>
		oslAPI_1_0 = 0,
		/// <summary>
		/// OpenSSL 1.1 API.
		/// </summary>
		oslAPI_1_1 = 1,
		/// <summary>
		/// OpenSSL 3.0 API.
		/// </summary>
		oslAPI_3_0 = 2
	}
	
	/// <summary>
	/// Chooses where the OpenSSL libraries are loaded from.
	/// </summary>
	public enum TwsOpenSSLLibPath
	{
		/// <summary>
		/// No path is set.
		/// </summary>
		oslpNone = 0,
		/// <summary>
		/// Uses the default folder.
		/// </summary>
		oslpDefaultFolder = 1,
		/// <summary>
		/// Uses a path supplied separately.
		/// </summary>
		oslpCustomPath = 2
	}
	
	/// SymLinks Versions
	public enum TwsOpenSSLSymLinks
	{
		/// Default - IO Handler Default
		oslsSymLinksDefault = 0,
		/// Load Symlinks and then load library
		oslsSymLinksLoadFirst = 1,
		/// Load Symlinks
		oslsSymLinksLoad = 2,
		/// Dont load Symlinks
		oslsSymLinksDontLoad = 3
	}
	
	/// Storage mode for PostStream    
	public enum TwsPostStreamType
	{
		/// <summary>
		/// Memory Stream - default
		/// </summary>
		pstMemoryStream = 0,
		/// <summary>
		/// File Stream on Temp File folder
		/// </summary>
		pstFileStream = 1
	}
	
	/// Possible values for the MQTT QoS    
	public enum TwsQoS
	{
		/// <summary>
		/// Fire and Forget
		/// </summary>
		qosLevel0 = 0,
		/// <summary>
		/// Acknowledged delivery
		/// </summary>
		qosLevel1 = 1,
		/// <summary>
		/// Assured delivery - not really assured, though, as a secure connection is
		/// 			 still required to give real reliability.
		/// </summary>
		qosLevel2 = 2
	}
	
	/// Definition of the available queue messages levels    
	public enum TwsQueueMsgLevels
	{
		/// <summary>
		/// No Queue used
		/// </summary>
		qmNone = 0,
		/// <summary>
		/// Messages protected in Option Stay in buffer for Wait/WaitOrReceived
		/// </summary>
		qmLevel0 = 1,
		/// <summary>
		/// Messages protected in Option Stay in buffer + Critical events are protected if they are ignored in the OnMessage/Connection event
		/// </summary>
		qmLevel1 = 2,
		/// <summary>
		/// Messages are protected in options Stay in buffer, Critical events are protected if are ignored in the OnMessage/Connection event + Disconnection event if is not handled.
		/// </summary>
		qmLevel2 = 3
	}
	
	/// Definition of the available Socket.IO API versions    
	public enum TwsSocketIOAPI
	{
		/// <summary>
		/// Socket.IO 0.9 - http requests without sid
		/// </summary>
		ioAPI0 = 0,
		/// <summary>
		/// Each ordinal equals its Socket.IO API version number, so the value can be used directly
		/// as that number.
		/// </summary>
		ioAPI1 = 1,
		/// <summary>
		/// Socket.IO API 2.
		/// </summary>
		ioAPI2 = 2,
		/// <summary>
		/// Socket.IO API 3.
		/// </summary>
		ioAPI3 = 3,
		/// <summary>
		/// Socket.IO API 4.
		/// </summary>
		ioAPI4 = 4
	}
	
	/// Implementation of TLS Protocol    
	public enum TwsTLSIOHandler
	{
		/// <summary>
		/// OpenSSL
		/// </summary>
		iohOpenSSL = 0,
		/// <summary>
		/// SChannel (OS)
		/// </summary>
		iohSChannel = 1
	}
	
	/// Available TLS Versions
	public enum TwsTLSVersions
	{
		/// Dont use TLS
		tlsUndefined = 0,
		/// TLS 1.0
		tls1_0 = 1,
		/// TLS 1.1
		tls1_1 = 2,
		/// TLS 1.2
		tls1_2 = 3,
		/// TLS 1.3
		tls1_3 = 4
	}
	
	/// Websocket supported Transports    
	public enum TwsTransport
	{
		/// <summary>
		/// unknown or undefined transport for server
		/// </summary>
		trpUndefined = 0,
		/// <summary>
		/// RFC 6455
		/// </summary>
		trpRFC6455 = 1,
		/// <summary>
		/// hixie 76
		/// </summary>
		trpHixie76 = 2,
		/// <summary>
		/// flash connection
		/// </summary>
		trpFlash = 3,
		/// <summary>
		/// Server side events
		/// </summary>
		trpSSE = 4,
		/// <summary>
		/// TCP Protocol
		/// </summary>
		trpTCP = 5,
		/// <summary>
		/// HTTP Protocol
		/// </summary>
		trpHTTP = 6,
		/// <summary>
		/// RFC 8441 - WebSockets with HTTP/2 
		/// </summary>
		trpRFC8441 = 7,
		/// <summary>
		/// HTTP/2 Protocol - RFC 7540
		/// </summary>
		trpHTTP2 = 8
	}
}
