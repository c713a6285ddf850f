/*
 * Gives the program one shared object whose public methods each forward a single call to a
 * matching static entry point on obriRelDLL, grouped by native prefix into WebSocket server and
 * client cores, their protocol layers, exchange, messaging, OAuth2, JWT, RTCMultiConnection and
 * TURN sets. Almost every method takes a string ID that defaults to CS_DEFAULT_ID and is moved
 * from last place publicly to first place natively, so calls that should act on the same native
 * instance must pass the same ID string. Methods named On... hand a delegate to obriRelDLL and
 * return nothing, while the others return the native int, string or bool unchanged, with no
 * checks, retries or exception handling in between. The only state in this class is the lazily
 * created instance and its lock, and the destructor calls fifteen module-wide Finalize entry
 * points when that instance is finalized.
 */
using System.Text;

namespace ixveno.obriRel {
    /// <summary>
    /// Sealed with a private constructor, so Instance is the only way to get an object and no
    /// subclass can create a second one.
    /// </summary>
    public sealed class obriRel {

    /// <summary>
    /// Marked volatile so that a thread passing the unlocked null check in Instance also sees a
    /// fully constructed object rather than a reference published before construction finished.
    /// </summary>
    private static volatile obriRel instance;
    /// <summary>
    /// Lock object for Instance alone; being private, no outside code can lock on it and stall
    /// creation of the shared object.
    /// </summary>
    private static object syncRoot = new System.Object();

    /// <summary>
    /// Default for every ID parameter. Calls that leave ID out all send this same string to
    /// obriRelDLL, so the native side cannot tell those calls apart by ID.
    /// </summary>
    private const string CS_DEFAULT_ID = "velrivex.default.id";
    /// <summary>
    /// Default for optional string arguments such as channel, protocol, exclude, include and
    /// keyboard values. It is a const because C# default parameter values must be compile-time
    /// constants, which string.Empty is not.
    /// </summary>
    private const string CS_EMPTY_STRING = "";

    /// <summary>
    /// Does no native work; nothing reaches obriRelDLL until a method is called on the instance.
    /// </summary>
    private obriRel() {
    }

    /// <summary>
    /// Runs when the garbage collector finalizes the single object; while the static field still
    /// refers to it, that cannot happen. Each of the fifteen Finalize calls takes no ID, and their
    /// results are dropped because a finalizer has no caller to hand them to. Any exception thrown
    /// by one of these calls stops the calls after it.
    /// </summary>
    ~obriRel() {
      obriRelDLL.dll_velrivexWSServer_Finalize();
      obriRelDLL.dll_velrivexWSClient_Finalize();
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Finalize();
      obriRelDLL.dll_velrivexWSServer_Protocol_WebRTC_Finalize();
      obriRelDLL.dll_velrivexWSServer_Protocol_AppRTC_Finalize();
      obriRelDLL.dll_velrivexWSClient_API_SocketIO_Finalize();
      obriRelDLL.dll_velrivexWSClient_API_Binance_Finalize();
      obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_Finalize();
      obriRelDLL.dll_velrivexWSClient_Broker_Finalize();
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_Finalize();
      obriRelDLL.dll_velrivexWSServer_API_RTCMUltiConnection_Finalize();
      obriRelDLL.dll_velrivexP2PTURNServer_Finalize();
      obriRelDLL.dll_velrivexP2PTURNClient_Finalize();
      obriRelDLL.dll_velrivexTDLibTelegram_Finalize();
      obriRelDLL.dll_velrivexLibWhatsApp_Finalize();
    }

    /// <summary>
    /// Creates the shared object on first read using double-checked locking: the outer check keeps
    /// later reads lock-free, and the check inside the lock handles two threads that both saw null.
    /// </summary>
    public static obriRel Instance {
      get {
        if (instance == null) {
          lock (syncRoot) {
            // A thread that blocked on syncRoot while another thread created the object finds it
            // set here and skips construction, so at most one object is ever built.
            if (instance == null)
              instance = new obriRel();
          }
        }

        // Every caller receives the same reference. The object carries no per-call fields, so what
        // differs between calls is only the arguments sent to obriRelDLL.
        return instance;
      }
    }

    #region velrivexWSSever

    #region velrivexWSServer - functions
    /// <summary>
    /// Sends ID alone and returns the native int untouched. No method in this class checks ID for
    /// null or empty, turns failure codes into exceptions, or catches exceptions from obriRelDLL,
    /// so all of those reach the caller as they are.
    /// </summary>
    public int Server_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Clear(ID);
    }

    /// <summary>
    /// ID is the only thing that links this call to later server calls in this class, so methods
    /// meant to act on what this creates must be given the exact same ID string.
    /// </summary>
    public int Server_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Create(ID);
    }

    /// <summary>
    /// ID is last publicly so it can default but first natively: the native order is (ID, aType).
    /// With no arguments this sends ("velrivex.default.id", 0). What each aType value means is left
    /// to obriRelDLL.
    /// </summary>
    public int Server_Start(int aType = 0, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Start(ID, aType);
    }

    /// <summary>
    /// Mirrors Server_Start, with the same swap to (ID, aType) and the same aType default of 0, so
    /// Server_Stop() sends ("velrivex.default.id", 0).
    /// </summary>
    public int Server_Stop(int aType = 0, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Stop(ID, aType);
    }

    /// <summary>
    /// aOptions has no default and goes out as one string, neither parsed nor validated here, so
    /// its format is whatever obriRelDLL accepts.
    /// </summary>
    public int Server_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// All four filters default to an empty string, so Server_Broadcast("hi") sends (ID, "hi", "",
    /// "", "", ""). To reach another server while keeping those defaults, use a named argument:
    /// Server_Broadcast("hi", ID: "srv2").
    /// </summary>
    public int Server_Broadcast(string aText, string aChannel = CS_EMPTY_STRING, string aProtocol = CS_EMPTY_STRING, string aExclude = CS_EMPTY_STRING,
                string aInclude = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      // Goes to the _Broadcast_Text entry point, whereas the byte[] overload uses plain
      // _Broadcast. The filter order channel, protocol, exclude, include is the same in both.
      return obriRelDLL.dll_velrivexWSServer_Broadcast_Text(ID, aText, aChannel, aProtocol, aExclude, aInclude);
    }

    /// <summary>
    /// Overload resolution picks this version or the string version by the first argument's type. A
    /// bare null literal fits both and fails to compile as ambiguous, so a null must be cast to
    /// string or byte[].
    /// </summary>
    public int Server_Broadcast(byte[] aBytes, string aChannel = CS_EMPTY_STRING, string aProtocol = CS_EMPTY_STRING, string aExclude = CS_EMPTY_STRING,
        string aInclude = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      // The array goes to obriRelDLL with no separate length argument, so whatever length the
      // native side uses comes from the array itself.
      return obriRelDLL.dll_velrivexWSServer_Broadcast(ID, aBytes, aChannel, aProtocol, aExclude, aInclude);
    }

    /// <summary>
    /// Takes one protocol string per call, so registering several protocols means several calls,
    /// each returning its own native result.
    /// </summary>
    public int Server_RegisterProtocol(string aProtocol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_RegisterProtocol(ID, aProtocol);
    }

    /// <summary>
    /// Mirror of Server_RegisterProtocol with the same single-string argument; it returns the
    /// native int even when the protocol was never registered, since nothing here tracks
    /// registrations.
    /// </summary>
    public int Server_UnRegisterProtocol(string aProtocol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_UnRegisterProtocol(ID, aProtocol);
    }

    /// <summary>
    /// Carries only the server ID and a flag, with no connection GUID, so unlike the
    /// Server_Connection_ methods it cannot name one connection.
    /// </summary>
    public int Server_SetAuthentication(bool Authenticated, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetAuthentication(ID, Authenticated);
    }

    /// <summary>
    /// User and Password are passed after ID in that order and the flag comes last. Both are plain
    /// strings that this method neither transforms nor keeps.
    /// </summary>
    public int Server_SetUnknownAuthentication(string User, string Password, bool Authenticated, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetUnknownAuthentication(ID, User, Password, Authenticated);
    }

    /// <summary>
    /// Server-wide like the other setters here: the flag goes straight after ID and no connection
    /// is named.
    /// </summary>
    public int Server_SetUnknownProtocol(bool Accept, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetUnknownProtocol(ID, Accept);
    }

    /// <summary>
    /// There is no matching getter in this class, so the current setting can only be known by
    /// tracking what was last sent.
    /// </summary>
    public int Server_SetTCPConnect(bool Accept, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetTCPConnect(ID, Accept);
    }

    /// <summary>
    /// Protocols is a single string. Any list format inside it is up to obriRelDLL, because nothing
    /// here splits or joins it.
    /// </summary>
    public int Server_SetSSLALPNSelect(string Protocols, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetSSLALPNSelect(ID, Protocols);
    }

    /// <summary>
    /// Only the shared ID links this setter to the delegate given to Server_OnBeforeHeartBeat; this
    /// class keeps no record tying the two together.
    /// </summary>
    public int Server_SetBeforeHeartBeatHandled(bool Handled, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetBeforeHeartBeatHandled(ID, Handled);
    }

    /// <summary>
    /// ResponseInfo is sent as given; any encoding or formatting of it is the caller's work.
    /// </summary>
    public int Server_SetHTTPResponseInfo(string ResponseInfo, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetHTTPResponseInfo(ID, ResponseInfo);
    }

    /// <summary>
    /// aGuid picks a connection inside the server named by ID. Both strings pass through untouched,
    /// so a wrong or stale GUID shows up only in the native return value.
    /// </summary>
    public int Server_Connection_WriteData_Text(string aGuid, string aMessage, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_WriteData_Text(ID, aGuid, aMessage);
    }

    /// <summary>
    /// Adds a timeout and a reply buffer to the plain text write. This method neither allocates nor
    /// resizes aResult, so the StringBuilder and its capacity are exactly what the caller passed,
    /// alongside aLength.
    /// </summary>
    public int Server_Connection_WriteAndWaitData_Text(string aGuid, string aMessage, int aTimeOut, StringBuilder aResult, int aLength, string ID = CS_DEFAULT_ID) {
      // Apart from ID moving to the front, arguments keep their public order: aGuid, aMessage,
      // aTimeOut, aResult, aLength.
      return obriRelDLL.dll_velrivexWSServer_Connection_WriteAndWaitData_Text(ID, aGuid, aMessage, aTimeOut, aResult, aLength);
    }

    /// <summary>
    /// Public name has no suffix, but it binds to the _WriteData_Bytes entry point, which sets it
    /// apart from the _Text variant by name rather than by overload.
    /// </summary>
    public int Server_Connection_WriteData(string aGuid, byte[] aBytes, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_WriteData_Bytes(ID, aGuid, aBytes);
    }

    /// <summary>
    /// Same arguments as Server_Connection_Close; the two differ only in which native entry point
    /// they call, so the choice between them rests on obriRelDLL.
    /// </summary>
    public int Server_Connection_Disconnect(string aGuid, int aCloseCode, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_Disconnect(ID, aGuid, aCloseCode);
    }

    /// <summary>
    /// aCloseCode is an int with no default and no range check here, so any int value reaches
    /// obriRelDLL.
    /// </summary>
    public int Server_Connection_Close(string aGuid, int aCloseCode, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_Close(ID, aGuid, aCloseCode);
    }

    /// <summary>
    /// aMessage has no default, so a ping with no payload has to pass "" explicitly.
    /// </summary>
    public int Server_Connection_Ping(string aGuid, string aMessage, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_Ping(ID, aGuid, aMessage);
    }

    /// <summary>
    /// aChannels is one string, so several channels go in whatever joined form obriRelDLL expects;
    /// nothing here splits them.
    /// </summary>
    public int Server_Connection_Subscribe(string aGuid, string aChannels, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_Subscribe(ID, aGuid, aChannels);
    }

    /// <summary>
    /// Mirror of Server_Connection_Subscribe with the same single-string channel argument and the
    /// same GUID-then-channels order.
    /// </summary>
    public int Server_Connection_UnSubscribe(string aGuid, string aChannels, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_UnSubscribe(ID, aGuid, aChannels);
    }

    /// <summary>
    /// Takes an int for one connection, while AddTCPEndOfFrame takes one byte per call and
    /// ClearTCPEndOfFrame takes none. Several end-of-frame bytes therefore mean one Add call per
    /// byte.
    /// </summary>
    public int Server_Connection_SetTCPEndOfFrameScanBuffer(string aGuid, int aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_SetTCPEndOfFrameScanBuffer(ID, aGuid, aValue);
    }

    /// <summary>
    /// The parameter is a byte, so an int value needs an explicit cast at the call site, for
    /// example (byte)10; values above 255 cannot be passed.
    /// </summary>
    public int Server_Connection_AddTCPEndOfFrame(string aGuid, byte aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_AddTCPEndOfFrame(ID, aGuid, aValue);
    }

    /// <summary>
    /// Needs only the connection GUID and server ID.
    /// </summary>
    public int Server_Connection_ClearTCPEndOfFrame(string aGuid, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Connection_ClearTCPEndOfFrame(ID, aGuid);
    }

    /// <summary>
    /// Server-wide with no GUID; the ForwardHTTP string is sent as given, and only the shared ID
    /// ties it to the forward-HTTP hooks registered below.
    /// </summary>
    public int Server_SetForwardHTTP(string ForwardHTTP, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetForwardHTTP(ID, ForwardHTTP);
    }

    /// <summary>
    /// FileName and FilePath are set by separate calls, each sent as given; this class does no path
    /// joining or checking between them.
    /// </summary>
    public int Server_SetFileName(string FileName, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetFileName(ID, FileName);
    }

    /// <summary>
    /// Counterpart of Server_SetFileName. The two calls can be made in either order as far as this
    /// class is concerned.
    /// </summary>
    public int Server_SetFilePath(string FilePath, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_SetFilePath(ID, FilePath);
    }

    /// <summary>
    /// Returns the native int unchanged, so this class cannot tell a count apart from a status
    /// code.
    /// </summary>
    public int Server_Count(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Count(ID);
    }
    #endregion

    #region velrivexWSServer - events

    /// <summary>
    /// Event registrations return void, so unlike the functions above they report no result code.
    /// This method keeps no reference to Func once it returns.
    /// </summary>
    public void Server_OnTCPConnect(OnTCPConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnTCPConnect(ID, Func);
    }

    /// <summary>
    /// The OnConnect delegate type is also accepted by the protocol-layer and client connect
    /// registrations, so one handler method fits all of them.
    /// </summary>
    public void Server_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnConnect(ID, Func);
    }

    /// <summary>
    /// Each call sends one delegate for one ID; attaching a handler to a second server takes a
    /// second call with that server's ID.
    /// </summary>
    public void Server_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnDisconnect(ID, Func);
    }

    /// <summary>
    /// Text, binary and fragmented data each have their own native hook here, so each needs its own
    /// registration.
    /// </summary>
    public void Server_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnMessage(ID, Func);
    }

    /// <summary>
    /// Uses the OnBinary delegate type, shared with the client and the velrivex-protocol binary
    /// registrations.
    /// </summary>
    public void Server_OnBinary(OnBinary Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnBinary(ID, Func);
    }

    /// <summary>
    /// A separate hook from OnMessage and OnBinary; registering those does not register this one.
    /// </summary>
    public void Server_OnFragmented(OnFragmented Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnFragmented(ID, Func);
    }

    /// <summary>
    /// Error and exception are distinct native hooks with distinct delegate types, so registering
    /// one leaves the other unset as far as this class knows.
    /// </summary>
    public void Server_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnError(ID, Func);
    }

    /// <summary>
    /// Counterpart of Server_OnError, forwarded the same way to its own entry point.
    /// </summary>
    public void Server_OnException(OnException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnException(ID, Func);
    }

    /// <summary>
    /// Reaches the server-core handshake hook; the client core has its own registration,
    /// Client_OnHandshake.
    /// </summary>
    public void Server_OnHandshake(OnHandshake Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnHandshake(ID, Func);
    }

    /// <summary>
    /// Server_velrivex_OnAuthentication calls this same native entry point, so registering through
    /// either method for the same ID targets one native hook.
    /// </summary>
    public void Server_OnAuthentication(OnAuthentication Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnAuthentication(ID, Func);
    }

    /// <summary>
    /// Separate from Server_OnAuthentication, with its own delegate type;
    /// Server_SetUnknownAuthentication is the matching setter and only the shared ID ties them
    /// together.
    /// </summary>
    public void Server_OnUnknownAuthentication(OnUnknownAuthentication Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnUnknownAuthentication(ID, Func);
    }

    /// <summary>
    /// Has its own delegate type; Server_SetUnknownProtocol is the matching setter, linked only by
    /// ID.
    /// </summary>
    public void Server_OnUnknownProtocol(OnUnknownProtocol Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnUnknownProtocol(ID, Func);
    }

    /// <summary>
    /// Only the shared ID connects this hook with the value sent by Server_SetSSLALPNSelect.
    /// </summary>
    public void Server_OnSSLALPNSelect(OnSSLALPNSelect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnSSLALPNSelect(ID, Func);
    }

    /// <summary>
    /// Server_velrivex_OnStartup forwards to this same native hook, so both methods set the same
    /// thing for a given ID.
    /// </summary>
    public void Server_OnStartup(OnStartup Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnStartup(ID, Func);
    }

    /// <summary>
    /// Shares its native hook with Server_velrivex_OnShutdown in the same way that startup is
    /// shared.
    /// </summary>
    public void Server_OnShutdown(OnShutdown Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnShutdown(ID, Func);
    }

    /// <summary>
    /// GET requests and other commands are registered through two separate hooks with separate
    /// delegate types.
    /// </summary>
    public void Server_OnCommandGet(OnCommandGet Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnCommandGet(ID, Func);
    }

    /// <summary>
    /// Counterpart of Server_OnCommandGet for commands other than GET; one does not register the
    /// other.
    /// </summary>
    public void Server_OnCommandOther(OnCommandOther Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnCommandOther(ID, Func);
    }

    /// <summary>
    /// Load-balancer connect, disconnect and error have three separate hooks, each set by its own
    /// call.
    /// </summary>
    public void Server_OnLoadBalancerConnect(OnLoadBalancerConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnLoadBalancerConnect(ID, Func);
    }

    /// <summary>
    /// Registered independently of the connect hook, with its own delegate type.
    /// </summary>
    public void Server_OnLoadBalancerDisconnect(OnLoadBalancerDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnLoadBalancerDisconnect(ID, Func);
    }

    /// <summary>
    /// Its own hook, distinct from both Server_OnError and the load-balancer connect and disconnect
    /// hooks.
    /// </summary>
    public void Server_OnLoadBalancerError(OnLoadBalancerError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnLoadBalancerError(ID, Func);
    }

    /// <summary>
    /// Session start and end are separate registrations with separate delegate types.
    /// </summary>
    public void Server_OnSessionStart(OnSessionStart Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnSessionStart(ID, Func);
    }

    /// <summary>
    /// Counterpart of Server_OnSessionStart.
    /// </summary>
    public void Server_OnSessionEnd(OnSessionEnd Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnSessionEnd(ID, Func);
    }

    /// <summary>
    /// Linked only by ID to the flag sent through Server_SetBeforeHeartBeatHandled.
    /// </summary>
    public void Server_OnBeforeHeartBeat(OnBeforeHeartBeat Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnBeforeHeartBeat(ID, Func);
    }

    /// <summary>
    /// Before and after forwarding have separate hooks, and both share the ID with
    /// Server_SetForwardHTTP.
    /// </summary>
    public void Server_OnBeforeForwardHTTP(OnBeforeForwardHTTP Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnBeforeForwardHTTP(ID, Func);
    }

    /// <summary>
    /// Counterpart of Server_OnBeforeForwardHTTP, with its own delegate type.
    /// </summary>
    public void Server_OnAfterForwardHTTP(OnAfterForwardHTTP Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnAfterForwardHTTP(ID, Func);
    }

    /// <summary>
    /// Upload events are split into before-save and after-save hooks; they share the ID with
    /// Server_SetFileName and Server_SetFilePath.
    /// </summary>
    public void Server_OnHTTPUploadBeforeSaveFile(OnHTTPUploadBeforeSaveFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnHTTPUploadBeforeSaveFile(ID, Func);
    }

    /// <summary>
    /// Counterpart of the before-save hook, registered separately.
    /// </summary>
    public void Server_OnHTTPUploadAfterSaveFile(OnHTTPUploadAfterSaveFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_OnHTTPUploadAfterSaveFile(ID, Func);
    }

    #endregion

    #endregion

    #region velrivexWSSever_Protocol_velrivex

    #region velrivexWSSever_Protocol_velrivex Methods

    /// <summary>
    /// Unlike Server_Broadcast, none of the channel, exclude or include arguments has a default and
    /// there is no protocol argument, so all four strings must be passed, even empty ones.
    /// </summary>
    public int Server_velrivex_Publish(string aMessage, string aChannel, string aExclude, string aInclude, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_Publish(ID, aMessage, aChannel, aExclude, aInclude);
    }

    /// <summary>
    /// aIdMethod is sent first and aMethod second. Both are plain strings, so swapping them still
    /// compiles.
    /// </summary>
    public int Server_velrivex_RPCResult(string aIdMethod, string aMethod, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_RPCResult(ID, aIdMethod, aMethod);
    }

    /// <summary>
    /// After ID the order is id, int code, message, data; aCode is the only argument that is not a
    /// string.
    /// </summary>
    public int Server_velrivex_RPCError(string aIdMethod, int aCode, string aMessage, string aData, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_RPCError(ID, aIdMethod, aCode, aMessage, aData);
    }
    #endregion

    #region velrivexWSSever_Protocol_velrivex Events
    /// <summary>
    /// The velrivex protocol events below go to the protocol-specific native hooks, except
    /// authentication, startup and shutdown.
    /// </summary>
    public void Server_velrivex_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      // Goes to the _Protocol_velrivex_ hook, so it registers nothing with the server-core hook
      // that Server_OnConnect uses.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnConnect(ID, Func);
    }

    public void Server_velrivex_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      // Same split as connect: this is the protocol-layer disconnect hook, separate from
      // Server_OnDisconnect.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnDisconnect(ID, Func);
    }

    public void Server_velrivex_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      // The protocol-layer message hook, independent of Server_OnMessage for the same ID.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnMessage(ID, Func);
    }

    public void Server_velrivex_OnBinary(OnBinary Func, string ID = CS_DEFAULT_ID) {
      // Protocol-layer binary hook, registered separately from Server_OnBinary.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnBinary(ID, Func);
    }

    public void Server_velrivex_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      // Protocol-layer error hook; there is no protocol-layer exception registration in this
      // group.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnError(ID, Func);
    }

    public void Server_velrivex_OnAuthentication(OnAuthentication Func, string ID = CS_DEFAULT_ID) {
      // Because this hook is shared with Server_OnAuthentication, calls to both methods for one ID
      // land on one native slot; which delegate is used is decided by obriRelDLL.
      obriRelDLL.dll_velrivexWSServer_OnAuthentication(ID, Func);
    }

    public void Server_velrivex_OnStartup(OnStartup Func, string ID = CS_DEFAULT_ID) {
      // Calls the same native entry point as Server_OnStartup.
      obriRelDLL.dll_velrivexWSServer_OnStartup(ID, Func);
    }

    public void Server_velrivex_OnShutdown(OnShutdown Func, string ID = CS_DEFAULT_ID) {
      // Calls the same native entry point as Server_OnShutdown.
      obriRelDLL.dll_velrivexWSServer_OnShutdown(ID, Func);
    }

    public void Server_velrivex_OnBeforeSubscription(OnBeforeSubscription Func, string ID = CS_DEFAULT_ID) {
      // Has its own delegate type and runs through a protocol-layer hook, separate from the
      // subscription and unsubscription hooks below.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnBeforeSubscription(ID, Func);
    }

    public void Server_velrivex_OnSubscription(OnSubscription Func, string ID = CS_DEFAULT_ID) {
      // Subscription and unsubscription each have their own hook and delegate type.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnSubscription(ID, Func);
    }

    public void Server_velrivex_OnUnSubscription(OnUnSubscription Func, string ID = CS_DEFAULT_ID) {
      // Counterpart of Server_velrivex_OnSubscription.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnUnSubscription(ID, Func);
    }

    public void Server_velrivex_OnNotification(OnNotification Func, string ID = CS_DEFAULT_ID) {
      // Protocol-layer notification hook with its own delegate type.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnNotification(ID, Func);
    }

    public void Server_velrivex_OnRPC(OnRPC Func, string ID = CS_DEFAULT_ID) {
      // Registers the RPC hook; replies go out through Server_velrivex_RPCResult and
      // Server_velrivex_RPCError, linked only by ID.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnRPC(ID, Func);
    }

    public void Server_velrivex_OnRPCAuthentication(OnRPCAuthentication Func, string ID = CS_DEFAULT_ID) {
      // A separate RPC authentication hook from both Server_velrivex_OnRPC and the general
      // authentication hook.
      obriRelDLL.dll_velrivexWSServer_Protocol_velrivex_OnRPCAuthentication(ID, Func);
    }

    #endregion

    #endregion

    #region velrivexWSClient

    #region velrivexWSClient - functions
    /// <summary>
    /// Client counterpart of Server_Clear: ID only, native int returned unchanged.
    /// </summary>
    public int Client_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Clear(ID);
    }

    /// <summary>
    /// Later client calls meant to act on what this creates must use the same ID string.
    /// </summary>
    public int Client_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Create(ID);
    }

    /// <summary>
    /// Native order is (ID, aType, aTimeout); with no arguments it sends ("velrivex.default.id", 0,
    /// 0). Unlike Server_Start, the client start also carries a timeout.
    /// </summary>
    public int Client_Start(int aType = 0, int aTimeout = 0, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Start(ID, aType, aTimeout);
    }

    /// <summary>
    /// Mirrors Client_Start, including both defaults of 0 and the move of ID to the front.
    /// </summary>
    public int Client_Stop(int aType = 0, int aTimeout = 0, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Stop(ID, aType, aTimeout);
    }

    /// <summary>
    /// aOptions is sent as one unparsed string, as with Server_LoadOptions.
    /// </summary>
    public int Client_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Overloaded with the byte[] version; Client_WriteData(null) does not compile for the same
    /// reason as Server_Broadcast(null), so a null must be cast.
    /// </summary>
    public int Client_WriteData(string aText, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_WriteData_Text(ID, aText);
    }

    /// <summary>
    /// Adds a timeout and a reply buffer to the text write. aResult is neither created nor resized
    /// here, so its capacity is exactly what the caller gave, passed next to aLength.
    /// </summary>
    public int Client_WriteAndWaitData(string aText, int aTimeOut, StringBuilder aResult, int aLength, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_WriteAndWaitData_Text(ID, aText, aTimeOut, aResult, aLength);
    }

    /// <summary>
    /// Binds to the _WriteData_Bytes entry point, and the array is passed with no separate length
    /// argument.
    /// </summary>
    public int Client_WriteData(byte[] aBytes, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_WriteData_Bytes(ID, aBytes);
    }

    /// <summary>
    /// One protocol string per call, as on the server side.
    /// </summary>
    public int Client_RegisterProtocol(string aProtocol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_RegisterProtocol(ID, aProtocol);
    }

    /// <summary>
    /// Mirror of Client_RegisterProtocol.
    /// </summary>
    public int Client_UnRegisterProtocol(string aProtocol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_UnRegisterProtocol(ID, aProtocol);
    }

    /// <summary>
    /// aHeaders is a single string; this method adds no separators or line endings.
    /// </summary>
    public int Client_SetHandshake(string aHeaders, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_SetHandshake(ID, aHeaders);
    }

    /// <summary>
    /// Linked only by ID to the delegate given to Client_OnBeforeHeartBeat.
    /// </summary>
    public int Client_SetBeforeHeartBeatHandled(bool aHandled, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_SetBeforeHeartBeatHandled(ID, aHandled);
    }

    /// <summary>
    /// Linked only by ID to the delegate given to Client_OnBeforeWatchDog.
    /// </summary>
    public int Client_SetBeforeWatchDogHandled(bool aHandled, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_SetBeforeWatchDogHandled(ID, aHandled);
    }

    /// <summary>
    /// Unlike the server form there is no GUID parameter; ID alone is what identifies the target
    /// natively.
    /// </summary>
    public int Client_Connection_Disconnect(int aCloseCode, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_Disconnect(ID, aCloseCode);
    }

    /// <summary>
    /// Same arguments as Client_Connection_Disconnect, differing only in the native entry point
    /// called.
    /// </summary>
    public int Client_Connection_Close(int aCloseCode, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_Close(ID, aCloseCode);
    }

    /// <summary>
    /// aMessage has no default, so an empty ping needs "" passed explicitly.
    /// </summary>
    public int Client_Connection_Ping(string aMessage, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_Ping(ID, aMessage);
    }

    /// <summary>
    /// aChannels is one string, left unsplit, as in the server version.
    /// </summary>
    public int Client_Connection_Subscribe(string aChannels, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_Subscribe(ID, aChannels);
    }

    /// <summary>
    /// Mirror of Client_Connection_Subscribe.
    /// </summary>
    public int Client_Connection_UnSubscribe(string aChannels, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_UnSubscribe(ID, aChannels);
    }

    /// <summary>
    /// Takes an int, while the Add method below takes one byte per call.
    /// </summary>
    public int Client_Connection_SetTCPEndOfFrameScanBuffer(int aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_SetTCPEndOfFrameScanBuffer(ID, aValue);
    }

    /// <summary>
    /// byte parameter, so int values need an explicit cast and values above 255 cannot be sent.
    /// </summary>
    public int Client_Connection_AddTCPEndOfFrame(byte aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_AddTCPEndOfFrame(ID, aValue);
    }

    /// <summary>
    /// Takes only the client ID.
    /// </summary>
    public int Client_Connection_ClearTCPEndOfFrame(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Connection_ClearTCPEndOfFrame(ID);
    }

    #endregion

    #region velrivexWSClient - events

    /// <summary>
    /// Uses the same OnConnect delegate type as the server registrations, and keeps no reference to
    /// Func once it returns.
    /// </summary>
    public void Client_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnConnect(ID, Func);
    }

    /// <summary>
    /// One delegate per call for one client ID; a second client needs its own call.
    /// </summary>
    public void Client_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnDisconnect(ID, Func);
    }

    /// <summary>
    /// Text, binary and fragmented data have separate client hooks, as on the server.
    /// </summary>
    public void Client_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnMessage(ID, Func);
    }

    /// <summary>
    /// Separate from Client_OnMessage.
    /// </summary>
    public void Client_OnBinary(OnBinary Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnBinary(ID, Func);
    }

    /// <summary>
    /// Separate from both the message and binary hooks.
    /// </summary>
    public void Client_OnFragmented(OnFragmented Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnFragmented(ID, Func);
    }

    /// <summary>
    /// Distinct from Client_OnException, each with its own delegate type.
    /// </summary>
    public void Client_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnError(ID, Func);
    }

    /// <summary>
    /// Counterpart of Client_OnError.
    /// </summary>
    public void Client_OnException(OnException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnException(ID, Func);
    }

    /// <summary>
    /// The client-side handshake hook; headers for the handshake are sent separately through
    /// Client_SetHandshake.
    /// </summary>
    public void Client_OnHandshake(OnHandshake Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnHandshake(ID, Func);
    }

    /// <summary>
    /// Shares only the ID with Client_SetBeforeHeartBeatHandled.
    /// </summary>
    public void Client_OnBeforeHeartBeat(OnBeforeHeartBeat Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnBeforeHeartBeat(ID, Func);
    }

    /// <summary>
    /// Shares only the ID with Client_SetBeforeWatchDogHandled.
    /// </summary>
    public void Client_OnBeforeWatchDog(OnBeforeWatchDog Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnBeforeWatchDog(ID, Func);
    }

    /// <summary>
    /// Client-only hook with no server counterpart in this class.
    /// </summary>
    public void Client_OnBeforeConnect(OnBeforeConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_OnBeforeConnect(ID, Func);
    }

    #endregion

    #endregion

    #region velrivexWSClient_Protocol_velrivex

    #region velrivexWSClient_Protocol_velrivex Methods
    /// <summary>
    /// Sends (ID, aChannel); aChannel has no default here, unlike Broadcast and Publish below.
    /// </summary>
    public int Client_velrivex_Subscribe(string aChannel, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_Subscribe(ID, aChannel);
    }

    /// <summary>
    /// Mirror of Client_velrivex_Subscribe.
    /// </summary>
    public int Client_velrivex_UnSubscribe(string aChannel, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_UnSubscribe(ID, aChannel);
    }

    /// <summary>
    /// aChannel defaults to "", so Client_velrivex_Broadcast("x") sends (ID, "x", "").
    /// </summary>
    public int Client_velrivex_Broadcast(string aText, string aChannel = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_Broadcast(ID, aText, aChannel);
    }

    /// <summary>
    /// Three strings after ID: id, method, params. All are strings, so a positional mix-up still
    /// compiles.
    /// </summary>
    public int Client_velrivex_RPC(string aIdMethod, string aMethod, string aParams, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_RPC(ID, aIdMethod, aMethod, aParams);
    }

    /// <summary>
    /// aParams defaults to "", so Client_velrivex_Notify("m") sends (ID, "m", "").
    /// </summary>
    public int Client_velrivex_Notify(string aMethod, string aParams = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_Notify(ID, aMethod, aParams);
    }

    /// <summary>
    /// Same shape and defaults as Client_velrivex_Broadcast, but bound to the _Publish entry point.
    /// </summary>
    public int Client_velrivex_Publish(string aText, string aChannel = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_Publish(ID, aText, aChannel);
    }

    /// <summary>
    /// Returns an int, so no session data comes back from this call itself; the OnSession
    /// registration below is a separate hook.
    /// </summary>
    public int Client_velrivex_GetSession(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_GetSession(ID);
    }

    /// <summary>
    /// aChannel defaults to "", so StartTransaction, Commit and RollBack called with no channel all
    /// send the same empty channel string.
    /// </summary>
    public int Client_velrivex_StartTransaction(string aChannel = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_StartTransaction(ID, aChannel);
    }

    /// <summary>
    /// Same shape as StartTransaction, going to the _Commit entry point.
    /// </summary>
    public int Client_velrivex_Commit(string aChannel = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_Commit(ID, aChannel);
    }

    /// <summary>
    /// Same shape as StartTransaction, going to the _RollBack entry point.
    /// </summary>
    public int Client_velrivex_RollBack(string aChannel = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_RollBack(ID, aChannel);
    }

    /// <summary>
    /// Both aID_Broker and ID default to "velrivex.default.id", so Client_velrivex_Broker() sends
    /// that string twice plus "" for aGUID_Broker. To name another broker, pass aID_Broker while ID
    /// stays this client's own.
    /// </summary>
    public int Client_velrivex_Broker(string aID_Broker = CS_DEFAULT_ID, string aGUID_Broker = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_Broker(ID, aID_Broker, aGUID_Broker);
    }

    #endregion

    #region velrivexWSClient_Protocol_velrivex Events
    /// <summary>
    /// The protocol-layer client connect hook, separate from the one Client_OnConnect reaches.
    /// </summary>
    public void Client_velrivex_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnConnect(ID, Func);
    }

    /// <summary>
    /// Protocol-layer disconnect hook, independent of Client_OnDisconnect.
    /// </summary>
    public void Client_velrivex_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnDisconnect(ID, Func);
    }

    /// <summary>
    /// Protocol-layer message hook, independent of Client_OnMessage.
    /// </summary>
    public void Client_velrivex_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnMessage(ID, Func);
    }

    /// <summary>
    /// Protocol-layer binary hook, independent of Client_OnBinary.
    /// </summary>
    public void Client_velrivex_OnBinary(OnBinary Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnBinary(ID, Func);
    }

    /// <summary>
    /// Protocol-layer error hook, independent of Client_OnError.
    /// </summary>
    public void Client_velrivex_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnError(ID, Func);
    }

    public void Client_velrivex_OnAuthentication(OnAuthentication Func, string ID = CS_DEFAULT_ID) {
      // Unlike its neighbours it calls the general client hook
      // dll_velrivexWSClient_OnAuthentication, not a _Protocol_velrivex_ one, and it is the only
      // method in this class that reaches that hook.
      obriRelDLL.dll_velrivexWSClient_OnAuthentication(ID, Func);
    }

    /// <summary>
    /// Subscription and unsubscription have separate hooks and delegate types.
    /// </summary>
    public void Client_velrivex_OnSubscription(OnSubscription Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnSubscription(ID, Func);
    }

    /// <summary>
    /// Counterpart of Client_velrivex_OnSubscription.
    /// </summary>
    public void Client_velrivex_OnUnSubscription(OnUnSubscription Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnUnSubscription(ID, Func);
    }

    /// <summary>
    /// Own hook and delegate type, separate from the message hooks.
    /// </summary>
    public void Client_velrivex_OnEvent(OnEvent Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnEvent(ID, Func);
    }

    /// <summary>
    /// Separate hook from the Client_velrivex_GetSession call, linked only by ID.
    /// </summary>
    public void Client_velrivex_OnSession(OnSession Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnSession(ID, Func);
    }

    /// <summary>
    /// Own hook and delegate type.
    /// </summary>
    public void Client_velrivex_OnAcknowledgment(OnAcknowledgment Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnAcknowledgment(ID, Func);
    }

    /// <summary>
    /// RPC results and errors arrive through two separate hooks, both tied by ID to
    /// Client_velrivex_RPC.
    /// </summary>
    public void Client_velrivex_OnRPCError(OnRPCError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnRPCError(ID, Func);
    }

    /// <summary>
    /// Counterpart of Client_velrivex_OnRPCError.
    /// </summary>
    public void Client_velrivex_OnRPCResult(OnRPCResult Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_velrivex_OnRPCResult(ID, Func);
    }
    #endregion

    #endregion

    #region velrivexWSClient_Protocol_Files

    #region velrivexWSClient_Protocol_Files Methods
    /// <summary>
    /// These methods use the Protocol_Files_Client_ prefix while the matching events use
    /// Client_Files_; both forward to _Protocol_Files_ entry points under the same ID.
    /// </summary>
    public int Protocol_Files_Client_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// aText is sent as one string with no encoding step here.
    /// </summary>
    public int Protocol_Files_Client_WriteData(string aText, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_WriteData(ID, aText);
    }

    /// <summary>
    /// Takes a channel and then a GUID after ID, even on the client side.
    /// </summary>
    public int Protocol_Files_Client_Subscribe(string aChannel, string aGuid, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_Subscribe(ID, aChannel, aGuid);
    }

    /// <summary>
    /// Mirror of Protocol_Files_Client_Subscribe, in the same channel-then-GUID order.
    /// </summary>
    public int Protocol_Files_Client_UnSubscribe(string aChannel, string aGuid, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_UnSubscribe(ID, aChannel, aGuid);
    }

    /// <summary>
    /// Only a file name; there is no size, data or id argument in this variant.
    /// </summary>
    public int Protocol_Files_Client_SendFile(string aFileName, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_SendFile(ID, aFileName);
    }

    /// <summary>
    /// After ID the order is name, data, file id. aData is a string, not a byte array.
    /// </summary>
    public int Protocol_Files_Client_SendFile_Data(string aFileName, string aData, string aFileId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_SendFile_Data(ID, aFileName, aData, aFileId);
    }

    /// <summary>
    /// After ID the order is name, int size, QoS string, data string, file id. The server broadcast
    /// QoS method puts data before QoS, so the two cannot share one call pattern.
    /// </summary>
    public int Protocol_Files_Client_SendFile_QoS(string aFileName, int aSize, string aQoS, string aData, string aFileId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_SendFile_QoS(ID, aFileName, aSize, aQoS, aData, aFileId);
    }

    /// <summary>
    /// Flag only, with no file or fragment named; only the ID links it to the received-fragment
    /// hook.
    /// </summary>
    public int Protocol_Files_Client_SetCancelReceivedFragment(bool aCancel, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_SetCancelReceivedFragment(ID, aCancel);
    }

    /// <summary>
    /// The bool comes before the file name here, which is the reverse of most methods in this
    /// group.
    /// </summary>
    public int Protocol_Files_Client_SetAuthorization(bool aAccept, string aFileName, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_SetAuthorization(ID, aAccept, aFileName);
    }

    /// <summary>
    /// Counterpart of the received-fragment cancel setter, for sent fragments.
    /// </summary>
    public int Protocol_Files_Client_SetCancelSentFragment(bool aCancel, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_SetCancelSentFragment(ID, aCancel);
    }

    /// <summary>
    /// Linked only by ID to the delegate given to Client_Files_OnRawMessage.
    /// </summary>
    public int Protocol_Files_Client_SetRawHandled(bool aHandled, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_Files_SetRawHandled(ID, aHandled);
    }
    #endregion

    #region velrivexWSClient_Protocol_Files Events

    /// <summary>
    /// Files-protocol connect hook, independent of Client_OnConnect and Client_velrivex_OnConnect.
    /// </summary>
    public void Client_Files_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnConnect(ID, Func);
    }

    /// <summary>
    /// Files-protocol disconnect hook.
    /// </summary>
    public void Client_Files_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnDisconnect(ID, Func);
    }

    /// <summary>
    /// Files-protocol message hook, separate from the raw-message hook.
    /// </summary>
    public void Client_Files_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnMessage(ID, Func);
    }

    /// <summary>
    /// Files-protocol error hook, distinct from the exception hook.
    /// </summary>
    public void Client_Files_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnError(ID, Func);
    }

    /// <summary>
    /// Files-protocol exception hook.
    /// </summary>
    public void Client_Files_OnException(OnException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnException(ID, Func);
    }

    /// <summary>
    /// Shares only the ID with Protocol_Files_Client_SetRawHandled.
    /// </summary>
    public void Client_Files_OnRawMessage(OnRawMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnRawMessage(ID, Func);
    }

    /// <summary>
    /// Uses the OnFilesFileError delegate type, also used by the sent-error hook, so one handler
    /// method fits both directions.
    /// </summary>
    public void Client_Files_OnFileReceivedError(OnFilesFileError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileReceivedError(ID, Func);
    }

    /// <summary>
    /// OnFilesFile is also the delegate type of the sent and sent-acknowledgment hooks.
    /// </summary>
    public void Client_Files_OnFileReceived(OnFilesFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileReceived(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Protocol_Files_Client_SetCancelReceivedFragment.
    /// </summary>
    public void Client_Files_OnFileReceivedFragment(OnFilesFileFragment Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileReceivedFragment(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Protocol_Files_Client_SetAuthorization.
    /// </summary>
    public void Client_Files_OnFileReceivedAuthorization(OnFilesFileAuthorization Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileReceivedAuthorization(ID, Func);
    }

    /// <summary>
    /// Same delegate type as Client_Files_OnFileReceived and Client_Files_OnFileSent.
    /// </summary>
    public void Client_Files_OnFileSentAcknowledgment(OnFilesFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileSentAcknowledgment(ID, Func);
    }

    /// <summary>
    /// Same delegate type as Client_Files_OnFileReceivedError.
    /// </summary>
    public void Client_Files_OnFileSentError(OnFilesFileError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileSentError(ID, Func);
    }

    /// <summary>
    /// Registered independently of the sent-acknowledgment hook, though both use OnFilesFile.
    /// </summary>
    public void Client_Files_OnFileSent(OnFilesFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileSent(ID, Func);
    }

    /// <summary>
    /// Own delegate type, OnFilesFileBefore.
    /// </summary>
    public void Client_Files_OnFileBeforeSent(OnFilesFileBefore Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileBeforeSent(ID, Func);
    }

    /// <summary>
    /// Own delegate type; tied by ID to Protocol_Files_Client_SetCancelSentFragment.
    /// </summary>
    public void Client_Files_OnFileSentFragmentRequest(OnFilesFileFragmentRequest Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_Files_OnFileSentFragmentRequest(ID, Func);
    }

    #endregion 

    #endregion

    #region velrivexWSServer_Protocol_Files
    #region velrivexWSServer_Protocol_Files Methods
    /// <summary>
    /// Server files options, sent as one unparsed string.
    /// </summary>
    public int Protocol_Files_Server_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Server-wide write with no GUID, matching the client form.
    /// </summary>
    public int Protocol_Files_Server_WriteData(string aText, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_WriteData(ID, aText);
    }

    /// <summary>
    /// Channel then GUID, as on the client side.
    /// </summary>
    public int Protocol_Files_Server_Subscribe(string aChannel, string aGuid, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_Subscribe(ID, aChannel, aGuid);
    }

    /// <summary>
    /// Mirror of Protocol_Files_Server_Subscribe.
    /// </summary>
    public int Protocol_Files_Server_UnSubscribe(string aChannel, string aGuid, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_UnSubscribe(ID, aChannel, aGuid);
    }

    /// <summary>
    /// Unlike the client form, a connection GUID comes first, before the file name.
    /// </summary>
    public int Protocol_Files_Server_SendFile(string aGuid, string aFileName, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_SendFile(ID, aGuid, aFileName);
    }

    /// <summary>
    /// After ID the order is GUID, name, data, file id.
    /// </summary>
    public int Protocol_Files_Server_SendFile_Data(string aGuid, string aFileName, string aData, string aFileId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_SendFile_Data(ID, aGuid, aFileName, aData, aFileId);
    }

    /// <summary>
    /// After ID the order is GUID, name, int size, QoS, data, file id, the same relative order as
    /// the client QoS send.
    /// </summary>
    public int Protocol_Files_Server_SendFile_QoS(string aGuid, string aFileName, int aSize, string aQoS, string aData, string aFileId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_SendFile_QoS(ID, aGuid, aFileName, aSize, aQoS, aData, aFileId);
    }

    /// <summary>
    /// Broadcast with no GUID and no size; none of channel, exclude or include has a default, so
    /// empty strings must be passed.
    /// </summary>
    public int Protocol_Files_Server_BroadcastFile(string aFileName, string aData, string aChannel, string aExclude, string aInclude, string aFileId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_BroadcastFile(ID, aFileName, aData, aChannel, aExclude, aInclude, aFileId);
    }

    /// <summary>
    /// Adds an int aSize between the name and the data, compared with
    /// Protocol_Files_Server_BroadcastFile.
    /// </summary>
    public int Protocol_Files_Server_BroadcastFile_Data(string aFileName, int aSize, string aData, string aChannel, string aExclude, string aInclude, string aFileId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_BroadcastFile_Data(ID, aFileName, aSize, aData, aChannel, aExclude, aInclude, aFileId);
    }

    /// <summary>
    /// Here aData comes before aQoS, whereas the SendFile_QoS methods put aQoS first; all are
    /// strings, so a swap compiles unnoticed.
    /// </summary>
    public int Protocol_Files_Server_BroadcastFile_QoS(string aFileName, int aSize, string aData, string aQoS, string aChannel, string aExclude, string aInclude, string aFileId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_BroadcastFile_QoS(ID, aFileName, aSize, aData, aQoS, aChannel, aExclude, aInclude, aFileId);
    }

    /// <summary>
    /// Flag only, tied by ID to the server received-fragment hook.
    /// </summary>
    public int Protocol_Files_Server_SetCancelReceivedFragment(bool aCancel, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_SetCancelReceivedFragment(ID, aCancel);
    }

    /// <summary>
    /// Bool before file name, as in the client version.
    /// </summary>
    public int Protocol_Files_Server_SetAuthorization(bool aAccept, string aFileName, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_SetAuthorization(ID, aAccept, aFileName);
    }

    /// <summary>
    /// Counterpart for sent fragments.
    /// </summary>
    public int Protocol_Files_Server_SetCancelSentFragment(bool aCancel, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_SetCancelSentFragment(ID, aCancel);
    }

    /// <summary>
    /// Tied by ID to Server_Files_OnRawMessage.
    /// </summary>
    public int Protocol_Files_Server_SetRawHandled(bool aHandled, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_Files_SetRawHandled(ID, aHandled);
    }
    #endregion

    #region velrivexWSServer_Protocol_Files Events
    /// <summary>
    /// Server files connect hook, separate from Server_OnConnect and Server_velrivex_OnConnect.
    /// </summary>
    public void Server_Files_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnConnect(ID, Func);
    }

    /// <summary>
    /// Server files disconnect hook.
    /// </summary>
    public void Server_Files_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnDisconnect(ID, Func);
    }

    /// <summary>
    /// Server files message hook.
    /// </summary>
    public void Server_Files_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnMessage(ID, Func);
    }

    /// <summary>
    /// Server files error hook, distinct from the exception hook.
    /// </summary>
    public void Server_Files_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnError(ID, Func);
    }

    /// <summary>
    /// Server files exception hook.
    /// </summary>
    public void Server_Files_OnException(OnException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnException(ID, Func);
    }

    /// <summary>
    /// Shares only the ID with Protocol_Files_Server_SetRawHandled.
    /// </summary>
    public void Server_Files_OnRawMessage(OnRawMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnRawMessage(ID, Func);
    }

    /// <summary>
    /// Same OnFilesFileError type as the sent-error hook.
    /// </summary>
    public void Server_Files_OnFileReceivedError(OnFilesFileError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileReceivedError(ID, Func);
    }

    /// <summary>
    /// Same OnFilesFile type as the client received hook.
    /// </summary>
    public void Server_Files_OnFileReceived(OnFilesFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileReceived(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Protocol_Files_Server_SetCancelReceivedFragment.
    /// </summary>
    public void Server_Files_OnFileReceivedFragment(OnFilesFileFragment Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileReceivedFragment(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Protocol_Files_Server_SetAuthorization.
    /// </summary>
    public void Server_Files_OnFileReceivedAuthorization(OnFilesFileAuthorization Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileReceivedAuthorization(ID, Func);
    }

    /// <summary>
    /// Uses OnFilesFile, like the received and sent hooks.
    /// </summary>
    public void Server_Files_OnFileSentAcknowledgment(OnFilesFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileSentAcknowledgment(ID, Func);
    }

    /// <summary>
    /// Uses OnFilesFileError.
    /// </summary>
    public void Server_Files_OnFileSentError(OnFilesFileError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileSentError(ID, Func);
    }

    /// <summary>
    /// Registered separately from the acknowledgment hook.
    /// </summary>
    public void Server_Files_OnFileSent(OnFilesFile Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileSent(ID, Func);
    }

    /// <summary>
    /// Own OnFilesFileBefore delegate type.
    /// </summary>
    public void Server_Files_OnFileBeforeSent(OnFilesFileBefore Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileBeforeSent(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Protocol_Files_Server_SetCancelSentFragment.
    /// </summary>
    public void Server_Files_OnFileSentFragmentRequest(OnFilesFileFragmentRequest Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_Files_OnFileSentFragmentRequest(ID, Func);
    }

    #endregion 

    #endregion

    #region velrivexWSClient_Protocol_MQTT

    #region velrivexWSClient_Protocol_MQTT events
    /// <summary>
    /// Shares only the ID with Protocol_MQTT_Client_SetBeforeConnectEvent.
    /// </summary>
    public void Client_MQTT_OnMQTTBeforeConnect(OnMQTTBeforeConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTBeforeConnect(ID, Func);
    }

    /// <summary>
    /// MQTT connect hook, separate from every WebSocket-level connect hook in this class.
    /// </summary>
    public void Client_MQTT_OnMQTTConnect(OnMQTTConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTConnect(ID, Func);
    }

    /// <summary>
    /// Registered independently of the Protocol_MQTT_Client_Ping call.
    /// </summary>
    public void Client_MQTT_OnMQTTPing(OnMQTTPing Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTPing(ID, Func);
    }

    /// <summary>
    /// Incoming publish hook with its own delegate type.
    /// </summary>
    public void Client_MQTT_OnMQTTPublish(OnMQTTPublish Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTPublish(ID, Func);
    }

    /// <summary>
    /// PubAck, PubRec, PubRel and PubComp each have their own hook and delegate type, so each needs
    /// its own registration.
    /// </summary>
    public void Client_MQTT_OnMQTTPubAck(OnMQTTPubAck Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubAck(ID, Func);
    }

    /// <summary>
    /// One of the four acknowledgment-stage hooks.
    /// </summary>
    public void Client_MQTT_OnMQTTPubRec(OnMQTTPubRec Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubRec(ID, Func);
    }

    /// <summary>
    /// One of the four acknowledgment-stage hooks.
    /// </summary>
    public void Client_MQTT_OnMQTTPubRel(OnMQTTPubRel Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubRel(ID, Func);
    }

    /// <summary>
    /// Last of the four acknowledgment-stage hooks.
    /// </summary>
    public void Client_MQTT_OnMQTTPubComp(OnMQTTPubComp Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubComp(ID, Func);
    }

    /// <summary>
    /// Subscribe and unsubscribe results arrive through separate hooks.
    /// </summary>
    public void Client_MQTT_OnMQTTSubscribe(OnMQTTSubscribe Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTSubscribe(ID, Func);
    }

    /// <summary>
    /// Counterpart of the subscribe hook.
    /// </summary>
    public void Client_MQTT_OnMQTTUnSubscribe(OnMQTTUnSubscribe Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTUnSubscribe(ID, Func);
    }

    /// <summary>
    /// Separate from the WebSocket disconnect hooks.
    /// </summary>
    public void Client_MQTT_OnMQTTDisconnect(OnMQTTDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTDisconnect(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Protocol_MQTT_Client_Auth.
    /// </summary>
    public void Client_MQTT_OnMQTTAuth(OnMQTTAuth Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_OnMQTTAuth(ID, Func);
    }
    #endregion

    #region velrivexWSClient_Protocol_MQTT methods

    /// <summary>
    /// MQTT options, sent as one unparsed string under the client ID.
    /// </summary>
    public int Protocol_MQTT_Client_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Takes only ID; connect settings come from earlier LoadOptions or SetBeforeConnectEvent calls
    /// with that same ID, as far as this class links them.
    /// </summary>
    public int Protocol_MQTT_Client_Connect(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Connect(ID);
    }

    /// <summary>
    /// ID only; any reply comes through the OnMQTTPing hook rather than this int.
    /// </summary>
    public int Protocol_MQTT_Client_Ping(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Ping(ID);
    }

    /// <summary>
    /// No argument has a default. QoS is a string and Retain a bool, and PublishProperties is one
    /// string sent unparsed.
    /// </summary>
    public int Protocol_MQTT_Client_Publish_Text(string Topic, string Text, string QoS, bool Retain, string PublishProperties, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Publish_Text(ID, Topic, Text, QoS, Retain, PublishProperties);
    }

    /// <summary>
    /// Same as Publish_Text plus aTimeOut, which is sent last after PublishProperties.
    /// </summary>
    public int Protocol_MQTT_Client_PublishAndWait_Text(string Topic, string Text, string QoS, bool Retain, string PublishProperties, int aTimeOut, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_PublishAndWait_Text(ID, Topic, Text, QoS, Retain, PublishProperties, aTimeOut);
    }

    /// <summary>
    /// Bytes replaces Text and is passed with no separate length argument.
    /// </summary>
    public int Protocol_MQTT_Client_Publish_Bytes(string Topic, byte[] Bytes, string QoS, bool Retain, string PublishProperties, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Publish_Bytes(ID, Topic, Bytes, QoS, Retain, PublishProperties);
    }

    /// <summary>
    /// Byte form of PublishAndWait, with aTimeOut last.
    /// </summary>
    public int Protocol_MQTT_Client_PublishAndWait_Bytes(string Topic, byte[] Bytes, string QoS, bool Retain, string PublishProperties, int aTimeOut, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_PublishAndWait_Bytes(ID, Topic, Bytes, QoS, Retain, PublishProperties, aTimeOut);
    }

    /// <summary>
    /// After ID: topic, QoS string, properties string. All strings, so order mistakes still
    /// compile.
    /// </summary>
    public int Protocol_MQTT_Client_Subscribe(string Topic, string QoS, string SubscribeProperties, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Subscribe(ID, Topic, QoS, SubscribeProperties);
    }

    /// <summary>
    /// Topic then properties, with no QoS.
    /// </summary>
    public int Protocol_MQTT_Client_UnSubscribe(string Topic, string UnSubscribeProperties, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_UnSubscribe(ID, Topic, UnSubscribeProperties);
    }

    /// <summary>
    /// ReasonCode is an int and is sent before the properties string.
    /// </summary>
    public int Protocol_MQTT_Client_Disconnect(int ReasonCode, string DisconnectProperties, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Disconnect(ID, ReasonCode, DisconnectProperties);
    }

    /// <summary>
    /// The bool comes first, then the properties string.
    /// </summary>
    public int Protocol_MQTT_Client_Auth(bool ReAuthenticate, string AuthProperties, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_Auth(ID, ReAuthenticate, AuthProperties);
    }

    /// <summary>
    /// CleanSession goes before ClientIdentifier; only the ID links this to the OnMQTTBeforeConnect
    /// hook.
    /// </summary>
    public int Protocol_MQTT_Client_SetBeforeConnectEvent(bool CleanSession, string ClientIdentifier, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Protocol_MQTT_SetBeforeConnectEvent(ID, CleanSession, ClientIdentifier);
    }

    #endregion
    #endregion

    #region velrivexWSServer_Protocol_WebRTC

    #region velrivexWSServer_Protocol_WebRTC events

    /// <summary>
    /// WebRTC server hooks reuse the generic OnConnect and related delegate types.
    /// </summary>
    public void Protocol_WebRTC_Server_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_WebRTC_OnConnect(ID, Func);
    }

    /// <summary>
    /// WebRTC disconnect hook.
    /// </summary>
    public void Protocol_WebRTC_Server_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_WebRTC_OnDisconnect(ID, Func);
    }

    /// <summary>
    /// WebRTC message hook.
    /// </summary>
    public void Protocol_WebRTC_Server_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_WebRTC_OnMessage(ID, Func);
    }

    /// <summary>
    /// WebRTC error hook, separate from the exception hook.
    /// </summary>
    public void Protocol_WebRTC_Server_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_WebRTC_OnError(ID, Func);
    }

    /// <summary>
    /// WebRTC exception hook.
    /// </summary>
    public void Protocol_WebRTC_Server_OnException(OnException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_WebRTC_OnException(ID, Func);
    }
    #endregion

    #region velrivexWSServer_Protocol_WebRTC methods

    /// <summary>
    /// The only WebRTC function in this class; options go as one string.
    /// </summary>
    public int Protocol_WebRTC_Server_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_WebRTC_LoadOptions(ID, aOptions);
    }
    #endregion

    #endregion

    #region velrivexWSServer_Protocol_AppRTC

    #region velrivexWSServer_Protocol_AppRTC events

    /// <summary>
    /// AppRTC hooks mirror the WebRTC set with the same delegate types.
    /// </summary>
    public void Protocol_AppRTC_Server_OnConnect(OnConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_AppRTC_OnConnect(ID, Func);
    }

    /// <summary>
    /// AppRTC disconnect hook.
    /// </summary>
    public void Protocol_AppRTC_Server_OnDisconnect(OnDisconnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_AppRTC_OnDisconnect(ID, Func);
    }

    /// <summary>
    /// AppRTC message hook.
    /// </summary>
    public void Protocol_AppRTC_Server_OnMessage(OnMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_AppRTC_OnMessage(ID, Func);
    }

    /// <summary>
    /// AppRTC error hook.
    /// </summary>
    public void Protocol_AppRTC_Server_OnError(OnError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_AppRTC_OnError(ID, Func);
    }

    /// <summary>
    /// AppRTC exception hook.
    /// </summary>
    public void Protocol_AppRTC_Server_OnException(OnException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_Protocol_AppRTC_OnException(ID, Func);
    }
    #endregion

    #region velrivexWSServer_Protocol_AppRTC methods

    /// <summary>
    /// The only AppRTC function in this class.
    /// </summary>
    public int Protocol_AppRTC_Server_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_Protocol_AppRTC_LoadOptions(ID, aOptions);
    }
    #endregion

    #endregion

    #region velrivexWSClient_API_SocketIO

    #region velrivexWSClient_API_SocketIO methods

    /// <summary>
    /// Socket.IO wrapper instances are cleared by their own ID, independent of the client they are
    /// attached to.
    /// </summary>
    public int Client_API_SocketIO_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_SocketIO_Clear(ID);
    }

    /// <summary>
    /// Creates under ID; SetClient then ties this ID to a client ID.
    /// </summary>
    public int Client_API_SocketIO_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_SocketIO_Create(ID);
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int Client_API_SocketIO_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_SocketIO_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Sends (ID, IDClient): this wrapper's own ID first, then the client's. For example
    /// SetClient("ws1") sends ("velrivex.default.id", "ws1"); both are strings, so swapping them
    /// compiles.
    /// </summary>
    public int Client_API_SocketIO_SetClient(string IDClient, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_SocketIO_SetClient(ID, IDClient);
    }
    #endregion

    #region velrivexWSClient_API_SocketIO events

    /// <summary>
    /// Socket.IO specific hook type.
    /// </summary>
    public void Client_API_SocketIO_OnAfterConnect(OnSocketIOAfterConnect Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_API_SocketIO_OnAfterConnect(ID, Func);
    }

    /// <summary>
    /// Socket.IO HTTP request hook, separate from the after-connect hook.
    /// </summary>
    public void Client_API_SocketIO_OnHTTPRequest(OnSocketIOHTTPRequest Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_API_SocketIO_OnHTTPRequest(ID, Func);
    }
    #endregion

    #endregion

    #region velrivexWSClient_API_Binance

    #region velrivexWSClient_API_Binance methods
    /// <summary>
    /// Clears the Binance wrapper under its own ID.
    /// </summary>
    public int Client_API_Binance_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Clear(ID);
    }

    /// <summary>
    /// Creates under ID; link it to a WebSocket client with Client_API_Binance_SetClient.
    /// </summary>
    public int Client_API_Binance_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Create(ID);
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int Client_API_Binance_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Same (ID, IDClient) order as the Socket.IO SetClient: the wrapper ID first, the client ID
    /// second.
    /// </summary>
    public int Client_API_Binance_SetClient(string IDClient, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SetClient(ID, IDClient);
    }

    /// <summary>
    /// Stream subscriptions return the native int, while the REST_API_Get methods further down
    /// return strings.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeAggregateTrades(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeAggregateTrades(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the aggregate-trade subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeAggregateTrades(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeAggregateTrades(ID, Symbol);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeTrades(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeTrades(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the trade subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeTrades(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeTrades(ID, Symbol);
    }

    /// <summary>
    /// Interval is an int, so the value must match whatever numbering obriRelDLL uses; unsubscribe
    /// needs the same Symbol and Interval.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeKLine(string Symbol, int Interval, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeKLine(ID, Symbol, Interval);
    }

    /// <summary>
    /// Takes the same Symbol and Interval pair as the subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeKLine(string Symbol, int Interval, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeKLine(ID, Symbol, Interval);
    }

    /// <summary>
    /// Per-symbol mini ticker.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeMiniTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeMiniTicker(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the mini-ticker subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeMiniTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeMiniTicker(ID, Symbol);
    }

    /// <summary>
    /// No symbol: the all-markets form takes only ID.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeAllMiniTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeAllMiniTickers(ID);
    }

    /// <summary>
    /// Mirror of the all-mini-tickers subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeAllMiniTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeAllMiniTickers(ID);
    }

    /// <summary>
    /// Per-symbol ticker.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeTicker(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the ticker subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeTicker(ID, Symbol);
    }

    /// <summary>
    /// ID only, like the other all-market forms.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeAllMarketTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeAllMarketTickers(ID);
    }

    /// <summary>
    /// Mirror of the all-market tickers subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeAllMarketTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeAllMarketTickers(ID);
    }

    /// <summary>
    /// Per-symbol book ticker.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeBookTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeBookTicker(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the book-ticker subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeBookTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeBookTicker(ID, Symbol);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeAllBookTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeAllBookTickers(ID);
    }

    /// <summary>
    /// Mirror of the all-book-tickers subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeAllBookTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeAllBookTickers(ID);
    }

    /// <summary>
    /// Takes Symbol, int Depth and a string UpdateSpeed; the matching unsubscribe takes only Symbol
    /// and Depth.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribePartialBookDepth(string Symbol, int Depth, string UpdateSpeed, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribePartialBookDepth(ID, Symbol, Depth, UpdateSpeed);
    }

    /// <summary>
    /// No UpdateSpeed, so Symbol and Depth are what identify the stream on unsubscribe.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribePartialBookDepth(string Symbol, int Depth, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribePartialBookDepth(ID, Symbol, Depth);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public int Client_API_Binance_REST_API_SubscribeDiffDepth(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_SubscribeDiffDepth(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the diff-depth subscribe call.
    /// </summary>
    public int Client_API_Binance_REST_API_UnSubscribeDiffDepth(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_UnSubscribeDiffDepth(ID, Symbol);
    }

    /// <summary>
    /// Returns a bool rather than an int, straight from obriRelDLL.
    /// </summary>
    public bool Client_API_Binance_REST_API_Ping(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_Ping(ID);
    }

    /// <summary>
    /// Returns the native string as is; no parsing happens here.
    /// </summary>
    public string Client_API_Binance_REST_API_GetServerTime(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetServerTime(ID);
    }

    /// <summary>
    /// String result passed through unparsed.
    /// </summary>
    public string Client_API_Binance_REST_API_GetExchangeInformation(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetExchangeInformation(ID);
    }

    /// <summary>
    /// Limit is an int sent after Symbol.
    /// </summary>
    public string Client_API_Binance_REST_API_GetOrderBook(string Symbol, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetOrderBook(ID, Symbol, Limit);
    }

    /// <summary>
    /// Same shape as GetOrderBook.
    /// </summary>
    public string Client_API_Binance_REST_API_GetTrades(string Symbol, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetTrades(ID, Symbol, Limit);
    }

    /// <summary>
    /// Limit comes before FromId; both are ints, so swapping them compiles.
    /// </summary>
    public string Client_API_Binance_REST_API_GetHistoricalTrades(string Symbol, int Limit, int FromId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetHistoricalTrades(ID, Symbol, Limit, FromId);
    }

    /// <summary>
    /// Order after ID is Symbol, int FromId, long StartTime, long EndTime, int Limit. An int fits a
    /// long implicitly, so mixing up FromId and a time compiles silently.
    /// </summary>
    public string Client_API_Binance_REST_API_GetAggregateTrades(string Symbol, int FromId, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetAggregateTrades(ID, Symbol, FromId, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Interval is an int; the times are longs followed by an int Limit.
    /// </summary>
    public string Client_API_Binance_REST_API_GetKLines(string Symbol, int Interval, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetKLines(ID, Symbol, Interval, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Symbol only, string result.
    /// </summary>
    public string Client_API_Binance_REST_API_Get24hrTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_Get24hrTicker(ID, Symbol);
    }

    /// <summary>
    /// Symbol only, string result.
    /// </summary>
    public string Client_API_Binance_REST_API_GetPriceTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetPriceTicker(ID, Symbol);
    }

    /// <summary>
    /// Symbol only, string result.
    /// </summary>
    public string Client_API_Binance_REST_API_GetBookTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetBookTicker(ID, Symbol);
    }

    /// <summary>
    /// Symbol only, string result.
    /// </summary>
    public string Client_API_Binance_REST_API_GetAveragePrice(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetAveragePrice(ID, Symbol);
    }

    /// <summary>
    /// Side, Type and TimeInForce are strings; the quantities and prices are doubles. All eleven
    /// values are passed in this exact order after ID.
    /// </summary>
    public string Client_API_Binance_REST_API_NewOrder(string Symbol, string Side, string Type, string TimeInForce, double Quantity, double QuoteOrderQty, double Price, string NewClientOrderId, double StopPrice, double IcebergQty, string NewOrderRespType, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_NewOrder(ID, Symbol, Side, Type, TimeInForce, Quantity, QuoteOrderQty, Price, NewClientOrderId, StopPrice, IcebergQty, NewOrderRespType);
    }

    /// <summary>
    /// Side is an int here and comes before Symbol, unlike NewOrder where Side is a string after
    /// Symbol.
    /// </summary>
    public string Client_API_Binance_REST_API_PlaceMarketOrder(int Side, string Symbol, double Quantity, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_PlaceMarketOrder(ID, Side, Symbol, Quantity);
    }

    /// <summary>
    /// Quantity then LimitPrice, both doubles, so a swap compiles.
    /// </summary>
    public string Client_API_Binance_REST_API_PlaceLimitOrder(int Side, string Symbol, double Quantity, double LimitPrice, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_PlaceLimitOrder(ID, Side, Symbol, Quantity, LimitPrice);
    }

    /// <summary>
    /// StopPrice comes before LimitPrice; both are doubles.
    /// </summary>
    public string Client_API_Binance_REST_API_PlaceStopOrder(int Side, string Symbol, double Quantity, double StopPrice, double LimitPrice, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_PlaceStopOrder(ID, Side, Symbol, Quantity, StopPrice, LimitPrice);
    }

    /// <summary>
    /// Parameter list identical to NewOrder, bound to the _TestNewOrder entry point.
    /// </summary>
    public string Client_API_Binance_REST_API_TestNewOrder(string Symbol, string Side, string Type, string TimeInForce, double Quantity, double QuoteOrderQty, double Price, string NewClientOrderId, double StopPrice, double IcebergQty, string NewOrderRespType, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_TestNewOrder(ID, Symbol, Side, Type, TimeInForce, Quantity, QuoteOrderQty, Price, NewClientOrderId, StopPrice, IcebergQty, NewOrderRespType);
    }

    /// <summary>
    /// OrderId is a long and OrigClientOrderId a string; both are always sent, whatever values the
    /// caller uses for the unused one.
    /// </summary>
    public string Client_API_Binance_REST_API_QueryOrder(string Symbol, long OrderId, string OrigClientOrderId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_QueryOrder(ID, Symbol, OrderId, OrigClientOrderId);
    }

    /// <summary>
    /// Same identifying arguments as QueryOrder.
    /// </summary>
    public string Client_API_Binance_REST_API_CancelOrder(string Symbol, long OrderId, string OrigClientOrderId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_CancelOrder(ID, Symbol, OrderId, OrigClientOrderId);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_REST_API_CancelAllOpenOrders(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_CancelAllOpenOrders(ID, Symbol);
    }

    /// <summary>
    /// Symbol only, string result.
    /// </summary>
    public string Client_API_Binance_REST_API_GetOpenOrders(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetOpenOrders(ID, Symbol);
    }

    /// <summary>
    /// Order after ID is Symbol, long OrderId, long StartTime, long EndTime, int Limit; the three
    /// longs are easy to swap without a compile error.
    /// </summary>
    public string Client_API_Binance_REST_API_GetAllOrders(string Symbol, long OrderId, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetAllOrders(ID, Symbol, OrderId, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Thirteen values after ID in fixed order; the five doubles and seven strings leave many swaps
    /// that still compile.
    /// </summary>
    public string Client_API_Binance_REST_API_NewOCO(string Symbol, string Side, double Quantity, double Price, double StopPrice, string ListClientOrderId, string LimitClientOrderId, double LimitIcebergQty, string StopClientOrderId, double StopLimitPrice, double StopIcebergQty, string StopLimitTimeInForce, string NewOrderRespType, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_NewOCO(ID, Symbol, Side, Quantity, Price, StopPrice, ListClientOrderId, LimitClientOrderId, LimitIcebergQty, StopClientOrderId, StopLimitPrice, StopIcebergQty, StopLimitTimeInForce, NewOrderRespType);
    }

    /// <summary>
    /// OrderListId is an int here, not a long.
    /// </summary>
    public string Client_API_Binance_REST_API_CancelOCO(string Symbol, int OrderListId, string ListClientOrderId, string NewClientOrderId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_CancelOCO(ID, Symbol, OrderListId, ListClientOrderId, NewClientOrderId);
    }

    /// <summary>
    /// Same int OrderListId, followed by one string id.
    /// </summary>
    public string Client_API_Binance_REST_API_QueryOCO(string Symbol, int OrderListId, string OrigClientOrderId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_QueryOCO(ID, Symbol, OrderListId, OrigClientOrderId);
    }

    /// <summary>
    /// No Symbol; FromId int, then two long times, then int Limit.
    /// </summary>
    public string Client_API_Binance_REST_API_GetAllOCO(int FromId, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetAllOCO(ID, FromId, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public string Client_API_Binance_REST_API_GetOpenOCO(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetOpenOCO(ID);
    }

    /// <summary>
    /// ID only, string result.
    /// </summary>
    public string Client_API_Binance_REST_API_GetAccountInformation(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetAccountInformation(ID);
    }

    /// <summary>
    /// The times come before FromId here, the reverse of GetAggregateTrades.
    /// </summary>
    public string Client_API_Binance_REST_API_GetAccountTradeList(string Symbol, long StartTime, long EndTime, int FromId, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_REST_API_GetAccountTradeList(ID, Symbol, StartTime, EndTime, FromId, Limit);
    }

    #endregion

    #region velrivexWSClient_API_Binance events

    /// <summary>
    /// The OnBinanceHTTPException delegate type is also used by the futures registration.
    /// </summary>
    public void Client_API_Binance_OnBinanceHTTPException(OnBinanceHTTPException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_API_Binance_OnBinanceHTTPException(ID, Func);
    }

    #endregion

    #endregion

    #region velrivexWSClient_API_Binance_Futures

    #region velrivexWSClient_API_Binance_Futures methods
    /// <summary>
    /// The futures wrapper has its own Clear and Create under its own ID, separate from the spot
    /// wrapper.
    /// </summary>
    public int Client_API_Binance_Futures_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_Clear(ID);
    }

    /// <summary>
    /// Link to a client afterwards with the futures SetClient.
    /// </summary>
    public int Client_API_Binance_Futures_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_Create(ID);
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int Client_API_Binance_Futures_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Same (ID, IDClient) order as the other SetClient methods.
    /// </summary>
    public int Client_API_Binance_Futures_SetClient(string IDClient, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SetClient(ID, IDClient);
    }

    /// <summary>
    /// Stream subscription with an int result, like the spot form.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeAggregateTrades(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeAggregateTrades(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the aggregate-trade subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeAggregateTrades(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAggregateTrades(ID, Symbol);
    }

    /// <summary>
    /// Symbol then a string UpdateSpeed; unsubscribe takes Symbol only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeMarkPrice(string Symbol, string UpdateSpeed, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeMarkPrice(ID, Symbol, UpdateSpeed);
    }

    /// <summary>
    /// No UpdateSpeed needed to unsubscribe.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeMarkPrice(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeMarkPrice(ID, Symbol);
    }

    /// <summary>
    /// Despite the all-market form, a Symbol is still passed along with UpdateSpeed.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeMarkPriceAllMarket(string Symbol, string UpdateSpeed, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeMarkPriceAllMarket(ID, Symbol, UpdateSpeed);
    }

    /// <summary>
    /// Takes a Symbol as well.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeMarkPriceAllMarket(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeMarkPriceAllMarket(ID, Symbol);
    }

    /// <summary>
    /// Interval is an int, as in the spot version.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeKLine(string Symbol, int Interval, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeKLine(ID, Symbol, Interval);
    }

    /// <summary>
    /// Same Symbol and Interval pair.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeKLine(string Symbol, int Interval, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeKLine(ID, Symbol, Interval);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeMiniTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeMiniTicker(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the mini-ticker subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeMiniTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeMiniTicker(ID, Symbol);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeAllMiniTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeAllMiniTickers(ID);
    }

    /// <summary>
    /// Mirror of the all-mini-tickers subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeAllMiniTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllMiniTickers(ID);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeTicker(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the ticker subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeTicker(ID, Symbol);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeAllMarketTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeAllMarketTickers(ID);
    }

    /// <summary>
    /// Mirror of the all-market tickers subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeAllMarketTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllMarketTickers(ID);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeBookTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeBookTicker(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the book-ticker subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeBookTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeBookTicker(ID, Symbol);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeAllBookTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeAllBookTickers(ID);
    }

    /// <summary>
    /// Mirror of the all-book-tickers subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeAllBookTickers(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllBookTickers(ID);
    }

    /// <summary>
    /// Futures-only stream with no spot counterpart in this class.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeLiquidationOrders(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeLiquidationOrders(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the liquidation subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeLiquidationOrders(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeLiquidationOrders(ID, Symbol);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeAllMarketLiquidationOrders(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeAllMarketLiquidationOrders(ID);
    }

    /// <summary>
    /// Mirror of the all-market liquidation subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeAllMarketLiquidationOrders(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllMarketLiquidationOrders(ID);
    }

    /// <summary>
    /// Symbol, int Depth and string UpdateSpeed, as in spot.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribePartialBookDepth(string Symbol, int Depth, string UpdateSpeed, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribePartialBookDepth(ID, Symbol, Depth, UpdateSpeed);
    }

    /// <summary>
    /// Symbol and Depth only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribePartialBookDepth(string Symbol, int Depth, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribePartialBookDepth(ID, Symbol, Depth);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_SubscribeDiffDepth(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_SubscribeDiffDepth(ID, Symbol);
    }

    /// <summary>
    /// Mirror of the diff-depth subscribe call.
    /// </summary>
    public int Client_API_Binance_Futures_REST_API_UnSubscribeDiffDepth(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_UnSubscribeDiffDepth(ID, Symbol);
    }

    /// <summary>
    /// bool result, as in the spot Ping.
    /// </summary>
    public bool Client_API_Binance_Futures_REST_API_Ping(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_Ping(ID);
    }

    /// <summary>
    /// String result passed through.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetServerTime(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetServerTime(ID);
    }

    /// <summary>
    /// String result passed through.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetExchangeInformation(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetExchangeInformation(ID);
    }

    /// <summary>
    /// Symbol and int Limit.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetOrderBook(string Symbol, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOrderBook(ID, Symbol, Limit);
    }

    /// <summary>
    /// Same shape as GetOrderBook.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetTrades(string Symbol, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTrades(ID, Symbol, Limit);
    }

    /// <summary>
    /// Limit before FromId, both ints.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetHistoricalTrades(string Symbol, int Limit, int FromId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetHistoricalTrades(ID, Symbol, Limit, FromId);
    }

    /// <summary>
    /// Same FromId, StartTime, EndTime, Limit order as the spot version.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetAggregateTrades(string Symbol, int FromId, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAggregateTrades(ID, Symbol, FromId, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Same shape as the spot GetKLines.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetKLines(string Symbol, int Interval, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetKLines(ID, Symbol, Interval, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_Get24hrTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_Get24hrTicker(ID, Symbol);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetPriceTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetPriceTicker(ID, Symbol);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetBookTicker(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetBookTicker(ID, Symbol);
    }

    /// <summary>
    /// Futures-only query; Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetMarkPrice(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetMarkPrice(ID, Symbol);
    }

    /// <summary>
    /// Times come before Limit here.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetFundingRateHistory(string Symbol, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetFundingRateHistory(ID, Symbol, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetOpenInterest(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOpenInterest(ID, Symbol);
    }

    /// <summary>
    /// Period and Limit come before the times, unlike GetFundingRateHistory where Limit is last.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetOpenInterestStatistics(string Symbol, int Period, int Limit, long StartTime, long EndTime, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOpenInterestStatistics(ID, Symbol, Period, Limit, StartTime, EndTime);
    }

    /// <summary>
    /// Same Symbol, Period, Limit, StartTime, EndTime order as the open-interest statistics.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetTopTraderAccountRatio(string Symbol, int Period, int Limit, long StartTime, long EndTime, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTopTraderAccountRatio(ID, Symbol, Period, Limit, StartTime, EndTime);
    }

    /// <summary>
    /// Same argument order as the other ratio queries.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetTopTraderPositionRatio(string Symbol, int Period, int Limit, long StartTime, long EndTime, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTopTraderPositionRatio(ID, Symbol, Period, Limit, StartTime, EndTime);
    }

    /// <summary>
    /// Same argument order as the other ratio queries.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetGlobalAccountRatio(string Symbol, int Period, int Limit, long StartTime, long EndTime, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetGlobalAccountRatio(ID, Symbol, Period, Limit, StartTime, EndTime);
    }

    /// <summary>
    /// Same argument order as the other ratio queries.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetTakerVolume(string Symbol, int Period, int Limit, long StartTime, long EndTime, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTakerVolume(ID, Symbol, Period, Limit, StartTime, EndTime);
    }

    /// <summary>
    /// A bool goes through, but the result is a string, not a bool.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_ChangePositionMode(bool DualPosition, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_ChangePositionMode(ID, DualPosition);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetCurrentPositionMode(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetCurrentPositionMode(ID);
    }

    /// <summary>
    /// ReduceOnly and ClosePosition are strings, not bools, and the fifteen values after ID must
    /// keep this order.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_NewOrder(string Symbol, string Side, string PositionSide, string Type, string TimeInForce, double Quantity, string ReduceOnly, double Price, string NewClientOrderId, double StopPrice, string ClosePosition, double ActivationPrice, double CallbackRate, string WorkingType, string NewOrderRespType, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_NewOrder(ID, Symbol, Side, PositionSide, Type, TimeInForce, Quantity, ReduceOnly, Price, NewClientOrderId, StopPrice, ClosePosition, ActivationPrice, CallbackRate, WorkingType, NewOrderRespType);
    }

    /// <summary>
    /// int Side first, as in the spot convenience orders.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_PlaceMarketOrder(int Side, string Symbol, double Quantity, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceMarketOrder(ID, Side, Symbol, Quantity);
    }

    /// <summary>
    /// Quantity then LimitPrice.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_PlaceLimitOrder(int Side, string Symbol, double Quantity, double LimitPrice, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceLimitOrder(ID, Side, Symbol, Quantity, LimitPrice);
    }

    /// <summary>
    /// StopPrice before LimitPrice, both doubles.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_PlaceStopOrder(int Side, string Symbol, double Quantity, double StopPrice, double LimitPrice, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceStopOrder(ID, Side, Symbol, Quantity, StopPrice, LimitPrice);
    }

    /// <summary>
    /// ActivationPrice then CallbackRate, both doubles, so a swap compiles.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_PlaceTrailingStopOrder(int Side, string Symbol, double Quantity, double ActivationPrice, double CallbackRate, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceTrailingStopOrder(ID, Side, Symbol, Quantity, ActivationPrice, CallbackRate);
    }

    /// <summary>
    /// long OrderId and string OrigClientOrderId, both always sent.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_QueryOrder(string Symbol, long OrderId, string OrigClientOrderId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_QueryOrder(ID, Symbol, OrderId, OrigClientOrderId);
    }

    /// <summary>
    /// Same identifying arguments as QueryOrder.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_CancelOrder(string Symbol, long OrderId, string OrigClientOrderId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_CancelOrder(ID, Symbol, OrderId, OrigClientOrderId);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_CancelAllOpenOrders(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_CancelAllOpenOrders(ID, Symbol);
    }

    /// <summary>
    /// CountdownTime is an int with no unit conversion done here.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_AutoCancelAllOpenOrders(string Symbol, int CountdownTime, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_AutoCancelAllOpenOrders(ID, Symbol, CountdownTime);
    }

    /// <summary>
    /// Same identifying arguments as QueryOrder.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_QueryCurrentOpenOrder(string Symbol, long OrderId, string OrigClientOrderId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_QueryCurrentOpenOrder(ID, Symbol, OrderId, OrigClientOrderId);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetOpenOrders(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOpenOrders(ID, Symbol);
    }

    /// <summary>
    /// Symbol, long OrderId, two long times, int Limit.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetAllOrders(string Symbol, long OrderId, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAllOrders(ID, Symbol, OrderId, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetAccountBalance(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAccountBalance(ID);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetAccountInformation(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAccountInformation(ID);
    }

    /// <summary>
    /// Leverage is an int.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_ChangeInitialLeverage(string Symbol, int Leverage, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_ChangeInitialLeverage(ID, Symbol, Leverage);
    }

    /// <summary>
    /// MarginType is a string.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_ChangeMarginType(string Symbol, string MarginType, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_ChangeMarginType(ID, Symbol, MarginType);
    }

    /// <summary>
    /// Amount double, Type int, PositionSide string, in that order.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_ModifyIsolatedPositionMargin(string Symbol, double Amount, int Type, string PositionSide, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_ModifyIsolatedPositionMargin(ID, Symbol, Amount, Type, PositionSide);
    }

    /// <summary>
    /// Type int comes before the times.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetPositionMarginChangeHistory(string Symbol, int Type, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetPositionMarginChangeHistory(ID, Symbol, Type, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetPositionInformation(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetPositionInformation(ID, Symbol);
    }

    /// <summary>
    /// Times before FromId, as in the spot trade list.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetAccountTradeList(string Symbol, long StartTime, long EndTime, int FromId, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAccountTradeList(ID, Symbol, StartTime, EndTime, FromId, Limit);
    }

    /// <summary>
    /// IncomeType string before the times.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetIncomeHistory(string Symbol, string IncomeType, long StartTime, long EndTime, int Limit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetIncomeHistory(ID, Symbol, IncomeType, StartTime, EndTime, Limit);
    }

    /// <summary>
    /// Symbol only.
    /// </summary>
    public string Client_API_Binance_Futures_REST_API_GetNotionalLeverageBracket(string Symbol, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_REST_API_GetNotionalLeverageBracket(ID, Symbol);
    }
    #endregion

    #region velrivexWSClient_API_Binance_Futures events

    /// <summary>
    /// Shares the OnBinanceHTTPException delegate type with the spot registration, but goes to the
    /// futures entry point.
    /// </summary>
    public void Client_API_Binance_Futures_onBinanceHTTPException(OnBinanceHTTPException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_API_Binance_Futures_OnBinanceHTTPException(ID, Func);
    }

    #endregion
    #endregion

    #region velrivexWSClient_Broker

    #region velrivexWSClient_Broker Methods
    /// <summary>
    /// Broker clear by ID; the destructor calls the broker Finalize entry point with no ID.
    /// </summary>
    public int Client_Broker_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_Broker_Clear(ID);
    }
    #endregion

    #endregion

    #region velrivexTelegram

    #region velrivexTelegram Methods

    #region Telegram events
    /// <summary>
    /// Tied by ID to Client_Telegram_SetAuthenticationCode.
    /// </summary>
    public void Client_Telegram_OnAuthenticationCode(OnTelegramAuthenticationCode Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnAuthenticationCode(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Client_Telegram_SetAuthenticationPassword.
    /// </summary>
    public void Client_Telegram_OnAuthenticationPassword(OnTelegramAuthenticationPassword Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnAuthenticationPassword(ID, Func);
    }

    /// <summary>
    /// Own delegate type for authorization status.
    /// </summary>
    public void Client_Telegram_OnAuthorizationStatus(OnTelegramAuthorizationStatus Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnAuthorizationStatus(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Client_Telegram_SetBeforeReadEvent.
    /// </summary>
    public void Client_Telegram_OnBeforeReadEvent(OnTelegramBeforeReadEvent Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnBeforeReadEvent(ID, Func);
    }

    /// <summary>
    /// Tied by ID to Client_Telegram_SetRegisterUser.
    /// </summary>
    public void Client_Telegram_OnRegisterUser(OnTelegramRegisterUser Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnRegisterUser(ID, Func);
    }

    /// <summary>
    /// Exception hook with its own delegate type.
    /// </summary>
    public void Client_Telegram_OnException(OnTelegramException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnException(ID, Func);
    }

    /// <summary>
    /// General event hook, separate from the message-specific hooks below.
    /// </summary>
    public void Client_Telegram_OnEvent(OnTelegramEvent Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnEvent(ID, Func);
    }

    /// <summary>
    /// Connection-status hook.
    /// </summary>
    public void Client_Telegram_OnConnectionStatus(OnTelegramConnectionStatus Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnConnectionStatus(ID, Func);
    }

    /// <summary>
    /// Document, photo, text, sponsored and video messages each have their own hook and delegate
    /// type.
    /// </summary>
    public void Client_Telegram_OnMessageDocument(OnTelegramMessageDocument Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnMessageDocument(ID, Func);
    }

    /// <summary>
    /// Photo message hook.
    /// </summary>
    public void Client_Telegram_OnMessagePhoto(OnTelegramMessagePhoto Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnMessagePhoto(ID, Func);
    }

    /// <summary>
    /// Text message hook.
    /// </summary>
    public void Client_Telegram_OnMessageText(OnTelegramMessageText Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnMessageText(ID, Func);
    }

    /// <summary>
    /// Sponsored message hook; Client_Telegram_GetChatSponsoredMessage is the request side, linked
    /// by ID.
    /// </summary>
    public void Client_Telegram_OnMessageSponsored(OnTelegramMessageSponsored Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnMessageSponsored(ID, Func);
    }

    /// <summary>
    /// Video message hook.
    /// </summary>
    public void Client_Telegram_OnMessageVideo(OnTelegramMessageVideo Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnMessageVideo(ID, Func);
    }

    /// <summary>
    /// New-chat hook.
    /// </summary>
    public void Client_Telegram_OnNewChat(OnTelegramNewChat Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnNewChat(ID, Func);
    }

    /// <summary>
    /// Callback-query hook.
    /// </summary>
    public void Client_Telegram_OnNewCallbackQuery(OnTelegramNewCallbackQuery Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexTDLibTelegram_OnNewCallbackQuery(ID, Func);
    }
    #endregion

    #region Telegram functions
    /// <summary>
    /// Clears by ID.
    /// </summary>
    public int Client_Telegram_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_Clear(ID);
    }

    /// <summary>
    /// Creates under ID.
    /// </summary>
    public int Client_Telegram_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_Create(ID);
    }

    /// <summary>
    /// A single bool sent after ID.
    /// </summary>
    public int Client_Telegram_SetActive(bool Value, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SetActive(ID, Value);
    }

    /// <summary>
    /// Takes no ID, so it cannot be aimed at one Telegram instance; the destructor calls the same
    /// native entry point.
    /// </summary>
    public int Client_Telegram_Finalize() {
      return obriRelDLL.dll_velrivexTDLibTelegram_Finalize();
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int Client_Telegram_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// aRequest is sent as one raw string with no building or checking here.
    /// </summary>
    public int Client_Telegram_TDLibSend(string aRequest, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_TDLibSend(ID, aRequest);
    }

    /// <summary>
    /// Both keyboard arguments default to "", so Client_Telegram_SendTextMessage("42", "hi") sends
    /// (ID, "42", "hi", "", "").
    /// </summary>
    public int Client_Telegram_SendTextMessage(string aChatId, string aText, string aInlineKeyboard = CS_EMPTY_STRING, string aShowKeyboard = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SendTextMessage(ID, aChatId, aText, aInlineKeyboard, aShowKeyboard);
    }

    /// <summary>
    /// Same shape and defaults as SendTextMessage.
    /// </summary>
    public int Client_Telegram_SendRichTextMessage(string aChatId, string aText, string aInlineKeyboard = CS_EMPTY_STRING, string aShowKeyboard = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SendRichTextMessage(ID, aChatId, aText, aInlineKeyboard, aShowKeyboard);
    }

    /// <summary>
    /// aFilePath replaces the text; the keyboards default to "".
    /// </summary>
    public int Client_Telegram_SendDocumentMessage(string aChatId, string aFilePath, string aInlineKeyboard = CS_EMPTY_STRING, string aShowKeyboard = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SendDocumentMessage(ID, aChatId, aFilePath, aInlineKeyboard, aShowKeyboard);
    }

    /// <summary>
    /// int width and height come before the keyboard defaults.
    /// </summary>
    public int Client_Telegram_SendPhotoMessage(string aChatId, string aFilePath, int aWidth, int aHeight, string aInlineKeyboard = CS_EMPTY_STRING, string aShowKeyboard = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SendPhotoMessage(ID, aChatId, aFilePath, aWidth, aHeight, aInlineKeyboard, aShowKeyboard);
    }

    /// <summary>
    /// aDuration is a long after width and height.
    /// </summary>
    public int Client_Telegram_SendVideoMessage(string aChatId, string aFilePath, int aWidth, int aHeight, long aDuration, string aInlineKeyboard = CS_EMPTY_STRING, string aShowKeyboard = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SendVideoMessage(ID, aChatId, aFilePath, aWidth, aHeight, aDuration, aInlineKeyboard, aShowKeyboard);
    }

    /// <summary>
    /// aInvoice is one string.
    /// </summary>
    public int Client_Telegram_SendInvoiceMessage(string aChatId, string aInvoice, string aInlineKeyboard = CS_EMPTY_STRING, string aShowKeyboard = CS_EMPTY_STRING, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SendInvoiceMessage(ID, aChatId, aInvoice, aInlineKeyboard, aShowKeyboard);
    }

    /// <summary>
    /// Group id is a long here, while chat ids elsewhere are strings.
    /// </summary>
    public int Client_Telegram_DeleteSupergroup(long aGroupId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_DeleteSupergroup(ID, aGroupId);
    }

    /// <summary>
    /// Chat id string, user id long, forward limit int.
    /// </summary>
    public int Client_Telegram_AddChatMember(string aChatId, long aUserId, int aForwardLimit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_AddChatMember(ID, aChatId, aUserId, aForwardLimit);
    }

    /// <summary>
    /// Several users go in one aUserIds string, unlike AddChatMember.
    /// </summary>
    public int Client_Telegram_AddChatMembers(string aChatId, string aUserIds, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_AddChatMembers(ID, aChatId, aUserIds);
    }

    /// <summary>
    /// One link string.
    /// </summary>
    public int Client_Telegram_JoinChatByInviteLink(string aLink, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_JoinChatByInviteLink(ID, aLink);
    }

    /// <summary>
    /// long group id.
    /// </summary>
    public int Client_Telegram_GetBasicGroupFullInfo(long aGroupId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetBasicGroupFullInfo(ID, aGroupId);
    }

    /// <summary>
    /// Filter and paging values are ints, and the query is a string between them.
    /// </summary>
    public int Client_Telegram_GetSupergroupMembers(long aSuperGroupId, int aSupergroupMembersFilter, string aSupergroupMembersQuery, int aOffset, int aLimit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetSupergroupMembers(ID, aSuperGroupId, aSupergroupMembersFilter, aSupergroupMembersQuery, aOffset, aLimit);
    }

    /// <summary>
    /// Chat id string, user id long.
    /// </summary>
    public int Client_Telegram_GetChatMember(string aChatId, long aUserId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetChatMember(ID, aChatId, aUserId);
    }

    /// <summary>
    /// long user id.
    /// </summary>
    public int Client_Telegram_CreateNewSecretChat(long aUserId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_CreateNewSecretChat(ID, aUserId);
    }

    /// <summary>
    /// User ids as one string, then the title.
    /// </summary>
    public int Client_Telegram_CreateNewBasicGroupChat(string aUserIds, string aTitle, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_CreateNewBasicGroupChat(ID, aUserIds, aTitle);
    }

    /// <summary>
    /// Title, bool, then description.
    /// </summary>
    public int Client_Telegram_CreateNewSupergroupChat(string aTitle, bool aIsChannel, string aDescription, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_CreateNewSupergroupChat(ID, aTitle, aIsChannel, aDescription);
    }

    /// <summary>
    /// long user id then a bool.
    /// </summary>
    public int Client_Telegram_CreatePrivateChat(long aUserId, bool aForce, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_CreatePrivateChat(ID, aUserId, aForce);
    }

    /// <summary>
    /// All three values are ints.
    /// </summary>
    public int Client_Telegram_GetChats(int aOffsetOrder, int aOffsetChatId, int aLimit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetChats(ID, aOffsetOrder, aOffsetChatId, aLimit);
    }

    /// <summary>
    /// Chat id string.
    /// </summary>
    public int Client_Telegram_GetChat(string aChatId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetChat(ID, aChatId);
    }

    /// <summary>
    /// The from-message id is a string, then int offset and limit.
    /// </summary>
    public int Client_Telegram_GetChatHistory(string aChatId, string aFromMessageId, int aOffset, int aLimit, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetChatHistory(ID, aChatId, aFromMessageId, aOffset, aLimit);
    }

    /// <summary>
    /// User id is an int here, while the other Telegram methods take it as a long.
    /// </summary>
    public int Client_Telegram_GetUser(int aUserId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetUser(ID, aUserId);
    }

    /// <summary>
    /// Server, int port, user, password, then a bool.
    /// </summary>
    public int Client_Telegram_AddProxyHTTP(string aServer, int aPort, string aUserName, string aPassword, bool aHTTPOnly, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_AddProxyHTTP(ID, aServer, aPort, aUserName, aPassword, aHTTPOnly);
    }

    /// <summary>
    /// Server, port and a secret string.
    /// </summary>
    public int Client_Telegram_AddProxyMTProto(string aServer, int aPort, string aSecret, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_AddProxyMTProto(ID, aServer, aPort, aSecret);
    }

    /// <summary>
    /// Server, port, user and password, with no trailing bool.
    /// </summary>
    public int Client_Telegram_AddProxySocks5(string aServer, int aPort, string aUserName, string aPassword, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_AddProxySocks5(ID, aServer, aPort, aUserName, aPassword);
    }

    /// <summary>
    /// Proxy id is an int.
    /// </summary>
    public int Client_Telegram_EnableProxy(int aId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_EnableProxy(ID, aId);
    }

    /// <summary>
    /// ID only, no proxy id.
    /// </summary>
    public int Client_Telegram_DisableProxy(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_DisableProxy(ID);
    }

    /// <summary>
    /// int proxy id, as in EnableProxy.
    /// </summary>
    public int Client_Telegram_RemoveProxy(int aId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_RemoveProxy(ID, aId);
    }

    /// <summary>
    /// Returns an int, so no proxy list comes back from this call itself.
    /// </summary>
    public int Client_Telegram_GetProxies(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetProxies(ID);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_Telegram_LogOut(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_LogOut(ID);
    }

    /// <summary>
    /// Flag tied by ID to Client_Telegram_OnBeforeReadEvent.
    /// </summary>
    public int Client_Telegram_SetBeforeReadEvent(bool aHandled, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SetBeforeReadEvent(ID, aHandled);
    }

    /// <summary>
    /// Code string tied by ID to the authentication-code hook.
    /// </summary>
    public int Client_Telegram_SetAuthenticationCode(string aCode, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SetAuthenticationCode(ID, aCode);
    }

    /// <summary>
    /// Password string tied by ID to the authentication-password hook.
    /// </summary>
    public int Client_Telegram_SetAuthenticationPassword(string aPassword, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SetAuthenticationPassword(ID, aPassword);
    }

    /// <summary>
    /// First then last name, both strings.
    /// </summary>
    public int Client_Telegram_SetRegisterUser(string aFirstName, string aLastName, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SetRegisterUser(ID, aFirstName, aLastName);
    }

    /// <summary>
    /// One of two Telegram methods here without an ID, alongside Client_Telegram_Finalize, so it
    /// cannot be aimed at one instance.
    /// </summary>
    public int SetTDJsonPath(string aPath) {
      return obriRelDLL.dll_velrivexTDLibTelegram_SetTDJsonPath(aPath);
    }

    /// <summary>
    /// Chat id string only.
    /// </summary>
    public int Client_Telegram_GetChatSponsoredMessage(string aChatId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_GetChatSponsoredMessage(ID, aChatId);
    }

    /// <summary>
    /// Chat id and message id strings, then a bool.
    /// </summary>
    public int Client_Telegram_ViewMessage(string aChatId, string aMessageId, bool aForceRead, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexTDLibTelegram_ViewMessage(ID, aChatId, aMessageId, aForceRead);
    }
    #endregion

    #endregion

    #endregion

    #region velrivexWhatsApp

    #region velrivexWhatsApp Methods

    #region velrivexWhatsApp events

    /// <summary>
    /// WhatsApp received and sent hooks have separate delegate types.
    /// </summary>
    public void Client_WhatsApp_OnMessageReceived(OnWhatsAppMessageReceived Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexLibWhatsApp_OnMessageReceived(ID, Func);
    }

    /// <summary>
    /// Sent-message hook.
    /// </summary>
    public void Client_WhatsApp_OnMessageSent(OnWhatsAppMessageSent Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexLibWhatsApp_OnMessageSent(ID, Func);
    }

    /// <summary>
    /// Raw-message hook.
    /// </summary>
    public void Client_WhatsApp_OnRawMessage(OnWhatsAppRawMessage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexLibWhatsApp_OnRawMessage(ID, Func);
    }

    /// <summary>
    /// Before-subscribe hook; Client_WhatsApp_SetAccept is sent under the same ID.
    /// </summary>
    public void Client_WhatsApp_OnBeforeSubscribe(OnWhatsAppBeforeSubscribe Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexLibWhatsApp_OnBeforeSubscribe(ID, Func);
    }

    /// <summary>
    /// Exception hook.
    /// </summary>
    public void Client_WhatsApp_OnException(OnWhatsAppException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexLibWhatsApp_OnException(ID, Func);
    }
    #endregion

    #region velrivexWhatsApp functions
    /// <summary>
    /// Clears by ID.
    /// </summary>
    public int Client_WhatsApp_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_Clear(ID);
    }

    /// <summary>
    /// Creates under ID.
    /// </summary>
    public int Client_WhatsApp_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_Create(ID);
    }

    /// <summary>
    /// Takes no ID; the destructor calls the same native entry point.
    /// </summary>
    public int Client_WhatsApp_Finalize() {
      return obriRelDLL.dll_velrivexLibWhatsApp_Finalize();
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int Client_WhatsApp_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Send methods return the native string unchanged rather than an int code.
    /// </summary>
    public string Client_WhatsApp_SendTest(string aTo, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendTest(ID, aTo, aPhoneNumberId);
    }

    /// <summary>
    /// aPhoneNumberId comes last before ID in every send method here.
    /// </summary>
    public string Client_WhatsApp_SendMessageText(string aTo, string aMessage, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageText(ID, aTo, aMessage, aPhoneNumberId);
    }

    /// <summary>
    /// aLink then aCaption, both strings.
    /// </summary>
    public string Client_WhatsApp_SendMessageImage(string aTo, string aLink, string aCaption, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageImage(ID, aTo, aLink, aCaption, aPhoneNumberId);
    }

    /// <summary>
    /// Adds aFileName after the caption.
    /// </summary>
    public string Client_WhatsApp_SendMessageDocument(string aTo, string aLink, string aCaption, string aFileName, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageDocument(ID, aTo, aLink, aCaption, aFileName, aPhoneNumberId);
    }

    /// <summary>
    /// Link only, no caption.
    /// </summary>
    public string Client_WhatsApp_SendMessageAudio(string aTo, string aLink, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageAudio(ID, aTo, aLink, aPhoneNumberId);
    }

    /// <summary>
    /// Same shape as the audio send.
    /// </summary>
    public string Client_WhatsApp_SendMessageVideo(string aTo, string aLink, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageVideo(ID, aTo, aLink, aPhoneNumberId);
    }

    /// <summary>
    /// Same shape as the audio send.
    /// </summary>
    public string Client_WhatsApp_SendMessageSticker(string aTo, string aLink, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageSticker(ID, aTo, aLink, aPhoneNumberId);
    }

    /// <summary>
    /// Longitude comes before latitude, and both are strings, so a swap compiles unnoticed.
    /// </summary>
    public string Client_WhatsApp_SendMessageLocation(string aTo, string aLongitude, string aLatitude, string aName, string aAddress, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageLocation(ID, aTo, aLongitude, aLatitude, aName, aAddress, aPhoneNumberId);
    }

    /// <summary>
    /// Name, phone, email, in that order.
    /// </summary>
    public string Client_WhatsApp_SendMessageContact(string aTo, string aName, string aPhone, string aEmail, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageContact(ID, aTo, aName, aPhone, aEmail, aPhoneNumberId);
    }

    /// <summary>
    /// Exactly ten row arguments, none with a default, so unused rows must still be passed.
    /// </summary>
    public string Client_WhatsApp_SendMessageInteractiveList(string aTo, string aHeader, string aBody, string aFooter, string aButtonText, string aRow1, string aRow2, string aRow3, string aRow4, string aRow5, string aRow6, string aRow7, string aRow8, string aRow9, string aRow10, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageInteractiveList(ID, aTo, aHeader, aBody, aFooter, aButtonText, aRow1, aRow2, aRow3, aRow4, aRow5, aRow6, aRow7, aRow8, aRow9, aRow10, aPhoneNumberId);
    }

    /// <summary>
    /// Exactly three button arguments, none with a default.
    /// </summary>
    public string Client_WhatsApp_SendMessageInteractiveButtons(string aTo, string aHeader, string aBody, string aFooter, string aButtonText, string aButton1, string aButton2, string aButton3, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageInteractiveButtons(ID, aTo, aHeader, aBody, aFooter, aButtonText, aButton1, aButton2, aButton3, aPhoneNumberId);
    }

    /// <summary>
    /// Template name then language code.
    /// </summary>
    public string Client_WhatsApp_SendMessageTemplate(string aTo, string aTemplate, string aLanguageCode, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SendMessageTemplate(ID, aTo, aTemplate, aLanguageCode, aPhoneNumberId);
    }

    /// <summary>
    /// Returns a bool rather than a string.
    /// </summary>
    public bool Client_WhatsApp_MarkMessageRead(string aMessageId, string aPhoneNumberId, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_MarkMessageRead(ID, aMessageId, aPhoneNumberId);
    }

    /// <summary>
    /// Flag sent after ID.
    /// </summary>
    public int Client_WhatsApp_SetMarkAsRead(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SetMarkAsRead(ID, aValue);
    }

    /// <summary>
    /// Flag sent after ID.
    /// </summary>
    public int Client_WhatsApp_SetHandled(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SetHandled(ID, aValue);
    }

    /// <summary>
    /// Flag sent after ID.
    /// </summary>
    public int Client_WhatsApp_SetAccept(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_SetAccept(ID, aValue);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_WhatsApp_StartServer(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_StartServer(ID);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int Client_WhatsApp_StopServer(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexLibWhatsApp_StopServer(ID);
    }

    #endregion

    #endregion

    #endregion

    #region velrivexHTTP_OAuth2

    #region velrivexWSClient_HTTP_OAuth2 events

    /// <summary>
    /// OAuth2 client hooks come in before, after and error triples for the code, access-token and
    /// refresh-token steps.
    /// </summary>
    public void HTTP_OAuth2_Client_OnAfterAuthorizeCode(OnOAuth2ClientAfterAuthorizeCode Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnAfterAuthorizeCode(ID, Func);
    }

    /// <summary>
    /// Before-code hook.
    /// </summary>
    public void HTTP_OAuth2_Client_OnBeforeAuthorizeCode(OnOAuth2ClientBeforeAuthorizeCode Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnBeforeAuthorizeCode(ID, Func);
    }

    /// <summary>
    /// Error hook for the code step.
    /// </summary>
    public void HTTP_OAuth2_Client_OnErrorAuthorizeCode(OnOAuth2ClientErrorAuthorizeCode Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnErrorAuthorizeCode(ID, Func);
    }

    /// <summary>
    /// After-access-token hook.
    /// </summary>
    public void HTTP_OAuth2_Client_OnAfterAccessToken(OnOAuth2ClientAfterAccessToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnAfterAccessToken(ID, Func);
    }

    /// <summary>
    /// Before-access-token hook.
    /// </summary>
    public void HTTP_OAuth2_Client_OnBeforeAccessToken(OnOAuth2ClientBeforeAccessToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnBeforeAccessToken(ID, Func);
    }

    /// <summary>
    /// Error hook for the access-token step.
    /// </summary>
    public void HTTP_OAuth2_Client_OnErrorAccessToken(OnOAuth2ClientErrorAccessToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnErrorAccessToken(ID, Func);
    }

    /// <summary>
    /// After-refresh-token hook.
    /// </summary>
    public void HTTP_OAuth2_Client_OnAfterRefreshToken(OnOAuth2ClientAfterRefreshToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnAfterRefreshToken(ID, Func);
    }

    /// <summary>
    /// Before-refresh-token hook.
    /// </summary>
    public void HTTP_OAuth2_Client_OnBeforeRefreshToken(OnOAuth2ClientBeforeRefreshToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnBeforeRefreshToken(ID, Func);
    }

    /// <summary>
    /// Error hook for the refresh-token step.
    /// </summary>
    public void HTTP_OAuth2_Client_OnErrorRefreshToken(OnOAuth2ClientErrorRefreshToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnErrorRefreshToken(ID, Func);
    }

    /// <summary>
    /// HTTP-response hook.
    /// </summary>
    public void HTTP_OAuth2_Client_OnHTTPResponse(OnOAuth2ClientHTTPResponse Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnHTTPResponse(ID, Func);
    }

    /// <summary>
    /// Exception hook.
    /// </summary>
    public void HTTP_OAuth2_Client_OnException(OnOAuth2ClientException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_OnException(ID, Func);
    }

    /// <summary>
    /// Takes no ID.
    /// </summary>
    public int HTTP_OAuth2_Client_Finalize() {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_Finalize();
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int HTTP_OAuth2_Client_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_LoadOptions(ID, aOptions);
    }
    #endregion

    #region velrivexWSClient_HTTP_OAuth2 functions

    /// <summary>
    /// ID only.
    /// </summary>
    public int HTTP_OAuth2_Client_Start(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_Start(ID);
    }

    /// <summary>
    /// Refresh token sent as given.
    /// </summary>
    public int HTTP_OAuth2_Client_Refresh(string aRefresh_Token, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_Refresh(ID, aRefresh_Token);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int HTTP_OAuth2_Client_Stop(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_Stop(ID);
    }

    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int HTTP_OAuth2_Client_SetHandled(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_SetHandled(ID, aValue);
    }

    /// <summary>
    /// URL string sent unchecked.
    /// </summary>
    public int HTTP_OAuth2_Client_SetURL(string aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_SetURL(ID, aValue);
    }

    /// <summary>
    /// Parameters sent as one string.
    /// </summary>
    public int HTTP_OAuth2_Client_SetParameters(string aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_SetParameters(ID, aValue);
    }

    /// <summary>
    /// An int value.
    /// </summary>
    public int HTTP_OAuth2_Client_SetCode(int aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_SetCode(ID, aValue);
    }

    /// <summary>
    /// A string value.
    /// </summary>
    public int HTTP_OAuth2_Client_SetText(string aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_OAuth2_SetText(ID, aValue);
    }

    #endregion

    #region velrivexWSServer_HTTP_OAuth2 events

    /// <summary>
    /// OAuth2 server hooks, each with its own delegate type.
    /// </summary>
    public void HTTP_OAuth2_Server_OnBeforeDispatchPage(OnOAuth2BeforeDispatchPage Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_OnBeforeDispatchPage(ID, Func);
    }

    /// <summary>
    /// Authentication hook, distinct from the WebSocket server one.
    /// </summary>
    public void HTTP_OAuth2_Server_OnAuthentication(OnOAuth2Authentication Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_OnAuthentication(ID, Func);
    }

    /// <summary>
    /// Before-request hook.
    /// </summary>
    public void HTTP_OAuth2_Server_OnBeforeRequest(OnOAuth2BeforeRequest Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_OnBeforeRequest(ID, Func);
    }

    /// <summary>
    /// After-access-token hook.
    /// </summary>
    public void HTTP_OAuth2_Server_OnAfterAccessToken(OnOAuth2AfterAccessToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_OnAfterAccessToken(ID, Func);
    }

    /// <summary>
    /// After-refresh-token hook.
    /// </summary>
    public void HTTP_OAuth2_Server_OnAfterRefreshToken(OnOAuth2AfterRefreshToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_OnAfterRefreshToken(ID, Func);
    }

    /// <summary>
    /// After-validate hook.
    /// </summary>
    public void HTTP_OAuth2_Server_OnAfterValidateAccessToken(OnOAuth2AfterValidateAccessToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_OnAfterValidateAccessToken(ID, Func);
    }

    /// <summary>
    /// Takes no ID.
    /// </summary>
    public int HTTP_OAuth2_Server_Finalize() {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_Finalize();
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int HTTP_OAuth2_Server_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_LoadOptions(ID, aOptions);
    }

    #endregion

    #region velrivexWSServer_HTTP_OAuth2 functions
    /// <summary>
    /// Four strings in the order name, redirect URI, client id, client secret; a swap compiles
    /// unnoticed.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_RegisterApp(string aName, string aRedirectURI, string aClientId, string aClientSecret, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_RegisterApp(ID, aName, aRedirectURI, aClientId, aClientSecret);
    }

    /// <summary>
    /// By name only.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_UnRegisterApp(string aName, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_UnRegisterApp(ID, aName);
    }

    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_SetIsValid(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_SetIsValid(ID, aValue);
    }

    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_SetAuthenticated(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_SetAuthenticated(ID, aValue);
    }

    /// <summary>
    /// HTML string sent unchanged.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_SetHTML(string aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_SetHTML(ID, aValue);
    }

    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_SetCancel(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_SetCancel(ID, aValue);
    }

    /// <summary>
    /// App name, token, long expiry, refresh token, in that order.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_AddToken(string aAppName, string aToken, long aExpires, string aRefreshToken, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_AddToken(ID, aAppName, aToken, aExpires, aRefreshToken);
    }

    /// <summary>
    /// By token string only.
    /// </summary>
    public int velrivexWSServer_HTTP_OAuth2_RemoveToken(string aToken, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_OAuth2_RemoveToken(ID, aToken);
    }

    #endregion
    #endregion

    #region velrivexHTTP_JWT

    #region velrivexWSClient_HTTP_JWT methods
    /// <summary>
    /// Takes no ID.
    /// </summary>
    public int HTTP_JWT_Client_Finalize() {
      return obriRelDLL.dll_velrivexWSClient_HTTP_JWT_Finalize();
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int HTTP_JWT_Client_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSClient_HTTP_JWT_LoadOptions(ID, aOptions);
    }
    #endregion

    #region velrivexWSServer_HTTP_JWT events

    /// <summary>
    /// JWT server hooks, each with its own delegate type.
    /// </summary>
    public void HTTP_JWT_Server_OnAfterValidateToken(OnJWTAfterValidateToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_JWT_OnAfterValidateToken(ID, Func);
    }

    /// <summary>
    /// Before-request hook.
    /// </summary>
    public void HTTP_JWT_Server_OnBeforeRequest(OnJWTBeforeRequest Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_JWT_OnBeforeRequest(ID, Func);
    }

    /// <summary>
    /// Before-signature hook.
    /// </summary>
    public void HTTP_JWT_Server_OnBeforeValidateSignature(OnJWTBeforeValidateSignature Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_JWT_OnBeforeValidateSignature(ID, Func);
    }

    /// <summary>
    /// Before-validate hook.
    /// </summary>
    public void HTTP_JWT_Server_OnBeforeValidateToken(OnJWTBeforeValidateToken Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_JWT_OnBeforeValidateToken(ID, Func);
    }

    /// <summary>
    /// Exception hook.
    /// </summary>
    public void HTTP_JWT_Server_OnException(OnJWTException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexWSServer_HTTP_JWT_OnException(ID, Func);
    }

    /// <summary>
    /// Takes no ID.
    /// </summary>
    public int HTTP_JWT_Server_Finalize() {
      return obriRelDLL.dll_velrivexWSServer_HTTP_JWT_Finalize();
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int HTTP_JWT_Server_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_JWT_LoadOptions(ID, aOptions);
    }
    #endregion

    #region velrivexWSServer_HTTP_JWT methods
    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int velrivexWSServer_HTTP_JWT_SetValid(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_JWT_SetValid(ID, aValue);
    }

    /// <summary>
    /// Secret string sent unchanged.
    /// </summary>
    public int velrivexWSServer_HTTP_JWT_SetSecret(string aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_JWT_SetSecret(ID, aValue);
    }

    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int velrivexWSServer_HTTP_JWT_SetCancel(bool aValue, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_HTTP_JWT_SetCancel(ID, aValue);
    }
    #endregion
    #endregion

    #region velrivexWSServer_API_RTCMultiConnection

    #region velrivexWSServer_API_RTCMultiConnection methods
    /// <summary>
    /// Clears by ID.
    /// </summary>
    public int Server_API_RTCMultiConnection_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_API_RTCMUltiConnection_Clear(ID);
    }

    /// <summary>
    /// Creates under ID.
    /// </summary>
    public int Server_API_RTCMultiConnection_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_API_RTCMUltiConnection_Create(ID);
    }

    /// <summary>
    /// Takes no ID; the destructor calls the same native entry point.
    /// </summary>
    public int Server_API_RTCMultiConnection_Finalize() {
      return obriRelDLL.dll_velrivexWSServer_API_RTCMUltiConnection_Finalize();
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int Server_API_RTCMultiConnection_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_API_RTCMUltiConnection_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Sends (ID, IDServer): the wrapper's own ID first, then the server's.
    /// </summary>
    public int Server_API_RTCMultiConnection_SetServer(string IDServer, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexWSServer_API_RTCMUltiConnection_SetServer(ID, IDServer);
    }

    #endregion

    #endregion

    #region velrivexP2P_TURN

    #region velrivexP2P_TURNServer methods

    /// <summary>
    /// TURN server clear by ID.
    /// </summary>
    public int TURNServer_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_Clear(ID);
    }

    /// <summary>
    /// Creates under ID.
    /// </summary>
    public int TURNServer_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_Create(ID);
    }

    /// <summary>
    /// ID only, with no type argument, unlike Server_Start.
    /// </summary>
    public int TURNServer_Start(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_Start(ID);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int TURNServer_Stop(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_Stop(ID);
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int TURNServer_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int TURNServer_SetReject(bool Reject, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_SetReject(ID, Reject);
    }

    /// <summary>
    /// Password string sent unchanged.
    /// </summary>
    public int TURNServer_SetPassword(string Password, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_SetPassword(ID, Password);
    }

    /// <summary>
    /// Flag after ID.
    /// </summary>
    public int TURNServer_SetAccept(bool Accept, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNServer_SetAccept(ID, Accept);
    }

    #endregion

    #region velrivexP2P_TURNServer events

    /// <summary>
    /// STUN exception hook.
    /// </summary>
    public void TURNServer_OnSTUNException(OnSTUNException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnSTUNException(ID, Func);
    }

    /// <summary>
    /// Authorization hook, linked by ID to SetPassword, SetAccept and SetReject.
    /// </summary>
    public void TURNServer_OnSTUNRequestAuthorization(OnSTUNRequestAuthorization Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnSTUNRequestAuthorization(ID, Func);
    }

    /// <summary>
    /// Request-error hook.
    /// </summary>
    public void TURNServer_OnSTUNRequestError(OnSTUNRequestError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnSTUNRequestError(ID, Func);
    }

    /// <summary>
    /// Request-success hook.
    /// </summary>
    public void TURNServer_OnSTUNRequestSuccess(OnSTUNRequestSuccess Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnSTUNRequestSuccess(ID, Func);
    }

    /// <summary>
    /// Before-allocate hook.
    /// </summary>
    public void TURNServer_OnTURNBeforeAllocate(OnTURNBeforeAllocate Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnTURNBeforeAllocate(ID, Func);
    }

    /// <summary>
    /// Channel-data-discarded hook.
    /// </summary>
    public void TURNServer_OnTURNChannelDataDiscarded(OnTURNChannelDataDiscarded Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnTURNChannelDataDiscarded(ID, Func);
    }

    /// <summary>
    /// Create-allocation hook.
    /// </summary>
    public void TURNServer_OnTURNCreateAllocation(OnTURNCreateAllocation Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnTURNCreateAllocation(ID, Func);
    }

    /// <summary>
    /// Delete-allocation hook.
    /// </summary>
    public void TURNServer_OnTURNDeleteAllocation(OnTURNDeleteAllocation Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnTURNDeleteAllocation(ID, Func);
    }

    /// <summary>
    /// Message-discarded hook.
    /// </summary>
    public void TURNServer_OnTURNMessageDiscarded(OnTURNMessageDiscarded Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNServer_OnTURNMessageDiscarded(ID, Func);
    }

    #endregion

    #region velrivexP2P_TURNClient methods

    /// <summary>
    /// TURN client clear by ID.
    /// </summary>
    public int TURNClient_Clear(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_Clear(ID);
    }

    /// <summary>
    /// Creates under ID.
    /// </summary>
    public int TURNClient_Create(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_Create(ID);
    }

    /// <summary>
    /// Options sent as one unparsed string.
    /// </summary>
    public int TURNClient_LoadOptions(string aOptions, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_LoadOptions(ID, aOptions);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int TURNClient_SendRequest(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_SendRequest(ID);
    }

    /// <summary>
    /// ID only.
    /// </summary>
    public int TURNClient_Allocate(string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_Allocate(ID);
    }

    /// <summary>
    /// Lifetime is an int.
    /// </summary>
    public int TURNClient_Refresh(int aLifeTime, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_Refresh(ID, aLifeTime);
    }

    /// <summary>
    /// Peer IP string, int port, then text.
    /// </summary>
    public int TURNClient_SendIndication_Text(string aPeerIP, int aPeerPort, string aData, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_SendIndication_Text(ID, aPeerIP, aPeerPort, aData);
    }

    /// <summary>
    /// Byte form, with no separate length argument.
    /// </summary>
    public int TURNClient_SendIndication_Bytes(string aPeerIP, int aPeerPort, byte[] aData, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_SendIndication_Bytes(ID, aPeerIP, aPeerPort, aData);
    }

    /// <summary>
    /// Channel id int, then text.
    /// </summary>
    public int TURNClient_SendChannelData_Text(int aChannelID, string aData, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_SendChannelData_Text(ID, aChannelID, aData);
    }

    /// <summary>
    /// Byte form of the channel send.
    /// </summary>
    public int TURNClient_SendChannelData_Bytes(int aChannelID, byte[] aData, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_SendChannelData_Bytes(ID, aChannelID, aData);
    }

    /// <summary>
    /// Peer IP and port.
    /// </summary>
    public int TURNClient_ChannelBind(string aPeerIP, int aPeerPort, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_ChannelBind(ID, aPeerIP, aPeerPort);
    }

    /// <summary>
    /// Peer IP only, with no port.
    /// </summary>
    public int TURNClient_CreatePermission(string aPeerIP, string ID = CS_DEFAULT_ID) {
      return obriRelDLL.dll_velrivexP2PTURNClient_CreatePermission(ID, aPeerIP);
    }

    #endregion

    #region velrivexP2P_TURNClient events

    /// <summary>
    /// Before-send hook.
    /// </summary>
    public void TURNClient_OnSTUNBeforeSend(OnSTUNBeforeSend Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnSTUNBeforeSend(ID, Func);
    }

    /// <summary>
    /// Exception hook.
    /// </summary>
    public void TURNClient_OnSTUNException(OnSTUNException Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnSTUNException(ID, Func);
    }

    /// <summary>
    /// Error-response hook.
    /// </summary>
    public void TURNClient_OnSTUNResponseError(OnSTUNResponseError Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnSTUNResponseError(ID, Func);
    }

    /// <summary>
    /// Success-response hook.
    /// </summary>
    public void TURNClient_OnSTUNResponseSuccess(OnSTUNResponseSuccess Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnSTUNResponseSuccess(ID, Func);
    }

    /// <summary>
    /// Allocate hook, linked by ID to TURNClient_Allocate.
    /// </summary>
    public void TURNClient_OnTURNAllocate(OnTURNAllocate Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnTURNAllocate(ID, Func);
    }

    /// <summary>
    /// Channel-bind hook.
    /// </summary>
    public void TURNClient_OnTURNChannelBind(OnTURNChannelBind Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnTURNChannelBind(ID, Func);
    }

    /// <summary>
    /// Channel-data hook.
    /// </summary>
    public void TURNClient_OnTURNChannelData(OnTURNChannelData Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnTURNChannelData(ID, Func);
    }

    /// <summary>
    /// Create-permission hook.
    /// </summary>
    public void TURNClient_OnTURNCreatePermission(OnTURNCreatePermission Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnTURNCreatePermission(ID, Func);
    }

    /// <summary>
    /// Data-indication hook.
    /// </summary>
    public void TURNClient_OnTURNDataIndication(OnTURNDataIndication Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnTURNDataIndication(ID, Func);
    }

    /// <summary>
    /// ICMP-indication hook.
    /// </summary>
    public void TURNClient_OnTURNICMPIndication(OnTURNICMPIndication Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnTURNICMPIndication(ID, Func);
    }

    /// <summary>
    /// Refresh hook, linked by ID to TURNClient_Refresh.
    /// </summary>
    public void TURNClient_OnTURNRefresh(OnTURNRefresh Func, string ID = CS_DEFAULT_ID) {
      obriRelDLL.dll_velrivexP2PTURNClient_OnTURNRefresh(ID, Func);
    }

    #endregion

    #endregion
  }
}
