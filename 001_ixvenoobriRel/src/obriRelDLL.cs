/*
 * Declares the native interface of obriRel.dll as static extern methods that the runtime binds
 * lazily on first call. Each declaration marshals .NET strings as UTF-16 pointers and uses the
 * StdCall convention. Control goes out through action calls such as Create, LoadOptions, Start,
 * Send or Subscribe. It comes back through delegates handed to the On registration calls, which
 * native code invokes later. Apart from two string constants the class holds no state: instances
 * are addressed only by the string ID passed first, while Init, SetTDJsonPath and the Finalize
 * calls take none. Results return as int codes, Win32 BOOL values or BSTR strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Security.Permissions;

namespace ixveno.obriRel
{
    partial class obriRelDLL
    {
        /// <summary>
        /// This must be a compile-time constant because attribute arguments such as the DllImport
        /// library name accept only constants, and changing this one value retargets every import
        /// at once. The runtime looks the file up with the platform's library search rules when a
        /// method here is first called. A missing library therefore surfaces as
        /// DllNotFoundException at that call, not when the class loads. The class has no access
        /// modifier, so it is internal and its public stubs are reachable only from inside the
        /// assembly.
        /// </summary>
        private const string CS_DLL_NAME = "obriRel.dll";
        /// <summary>
        /// Holds a fixed dotted ID string. None of the imports read it, because each one takes its
        /// ID as an argument. Code that wants this value must pass it explicitly, both to the
        /// Create call and to every later call meant for the same instance.
        /// </summary>
        private const string CS_DEFAULT_ID = "velrivex.default.id";

        /// <summary>
        /// This library-wide entry takes no ID, so it cannot address any one server or client.
        /// Unlike the other stubs, its managed name keeps the export's spelling without the dll_
        /// prefix. The int result is returned untouched, and this declaration gives no particular
        /// value a meaning.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSLib_Init", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int velrivexWSLib_Init();

        /// <summary>
        /// The ID crosses the boundary as a pointer to a null-terminated UTF-16 buffer because of
        /// CharSet.Unicode. A null ID is passed as a null pointer, not as an empty string. The
        /// marshaled buffer is valid only while the call runs, so native code that keeps the ID
        /// must copy it.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Clear(string ID);
        /// <summary>
        /// Same single-string signature as Clear. The ID given here is the key that the later
        /// WSServer calls in this block carry as their first argument.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Create(string ID);
        /// <summary>
        /// Unlike Create and Clear, this takes no arguments at all, so it cannot single out one
        /// server ID and acts on the server family as a whole. Several plugin blocks below declare
        /// their own parameterless Finalize with this same shape.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Finalize();

        /// <summary>
        /// aType is a plain 32-bit int with no enum attached, so callers pass a raw number whose
        /// meaning lies with the native side. Stop takes the same pair of arguments.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Start", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Start(string ID, int aType);
        /// <summary>
        /// Mirrors Start exactly, including the aType integer. The client form further down adds a
        /// third timeout argument that this server form lacks.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Stop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Stop(string ID, int aType);
        /// <summary>
        /// The options arrive as one string in the second argument. The signature does not fix a
        /// format, and whatever text the caller builds is marshaled verbatim as UTF-16.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_LoadOptions(string ID, string aOptions);

        /// <summary>
        /// Sends one text message to many connections in a single call, filtered by four separate
        /// strings: channel, protocol, exclude and include. Passing null for any filter sends a
        /// null pointer rather than an empty string, so null and empty are not interchangeable at
        /// this boundary.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Broadcast_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Broadcast_Text(string ID, string aMessage, string aChannel, string aProtocol, string aExclude, string aInclude);
        /// <summary>
        /// The managed name drops the _Bytes suffix that the export carries. EntryPoint, not the
        /// method name, decides which symbol is bound: renaming the method leaves the binding
        /// unchanged, while editing the EntryPoint string changes the target. The byte array is
        /// blittable and pinned for the call, so native code receives a pointer to its first
        /// element. The signature carries no separate length.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Broadcast_Bytes", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Broadcast(string ID, byte[] aBytes, string aChannel, string aProtocol, string aExclude, string aInclude);

        /// <summary>
        /// Registers a protocol name for the server ID. UnRegisterProtocol below takes the
        /// identical pair, so a registration is removed by passing the same string again.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_RegisterProtocol", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_RegisterProtocol(string ID, string aProtocol);
        /// <summary>
        /// Counterpart of RegisterProtocol, with the same two string arguments bound to a different
        /// export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_UnRegisterProtocol", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_UnRegisterProtocol(string ID, string aProtocol);

        /// <summary>
        /// With no MarshalAs, the bool crosses as a 4-byte Win32 BOOL: 1 for true, 0 for false. No
        /// connection GUID is part of the call, so the flag targets the server ID as a whole.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetAuthentication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetAuthentication(string ID, bool Authenticated);
        /// <summary>
        /// Carries user and password as UTF-16 strings alongside the decision flag. Like every
        /// string argument here, the marshaled copies exist only for the duration of the call.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetUnknownAuthentication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetUnknownAuthentication(string ID, string User, string Password, bool Authenticated);
        /// <summary>
        /// Same ID-plus-flag shape as SetAuthentication. Only the bound export and the flag name,
        /// Accept rather than Authenticated, tell the two apart.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetUnknownProtocol", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetUnknownProtocol(string ID, bool Accept);
        /// <summary>
        /// Another ID-plus-flag setter. Its name pairs it with the OnTCPConnect registration in the
        /// events group below.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetTCPConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetTCPConnect(string ID, bool Accept);
        /// <summary>
        /// Takes the protocols as one string rather than an array. By name, it pairs with the
        /// OnSSLALPNSelect registration further down.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetSSLALPNSelect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetSSLALPNSelect(string ID, string Protocols);
        /// <summary>
        /// The response information is a single string. Like the other Set calls, it names only the
        /// server ID and no connection.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetHTTPResponseInfo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetHTTPResponseInfo(string ID, string ResponseInfo);
        /// <summary>
        /// Pairs by name with the OnBeforeHeartBeat registration below. The client block declares
        /// its own SetBeforeHeartBeatHandled against a different export, so server and client forms
        /// are not interchangeable.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetBeforeHeartBeatHandled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetBeforeHeartBeatHandled(string ID, bool Handled);


        /// <summary>
        /// Writes to one connection, chosen by the aGuid string, rather than to every connection as
        /// the Broadcast calls do. Both strings are needed: the ID names the server and the GUID
        /// names the connection.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_WriteData_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_WriteData_Text(string ID, string aGuid, string aMessage);
        /// <summary>
        /// The StringBuilder is marshaled as an in/out UTF-16 buffer sized from its Capacity.
        /// Native code can write a reply into it, and the runtime copies the characters back when
        /// the call returns. aLength travels as a separate int and should not exceed the builder's
        /// Capacity. For example, capacity 1024 with aLength 1024 agree, while aLength 4096 would
        /// advertise room that was never allocated. aTimeOut is a plain int whose unit the
        /// signature does not state.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_WriteAndWaitData_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_WriteAndWaitData_Text(string ID, string aGuid, string aMessage, int aTimeOut, StringBuilder aResult, int aLength);
        /// <summary>
        /// Binary form of the per-connection write. The array is pinned and passed as a pointer,
        /// and nothing in the signature carries its length.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_WriteData_Bytes", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_WriteData_Bytes(string ID, string aGuid, byte[] aBytes);
        /// <summary>
        /// Disconnect and Close have identical signatures (ID, connection GUID and int close code)
        /// and differ only in the export they bind. Swapping the two method names would change
        /// behaviour without any compile error.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_Disconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_Disconnect(string ID, string aGuid, int aCloseCode);
        /// <summary>
        /// The close code is a full 32-bit int. This declaration does no range checking, so any
        /// value reaches the native side unchanged.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_Close", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_Close(string ID, string aGuid, int aCloseCode);

        /// <summary>
        /// Sends a ping carrying a text payload to the one connection named by aGuid.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_Ping", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_Ping(string ID, string aGuid, string aMessage);
        /// <summary>
        /// The plural aChannels is one string, not an array. UnSubscribe below takes the identical
        /// ID, GUID and channels shape.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_Subscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_Subscribe(string ID, string aGuid, string aChannels);
        /// <summary>
        /// Mirror of Connection_Subscribe, bound to the unsubscribe export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_UnSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_UnSubscribe(string ID, string aGuid, string aChannels);

        /// <summary>
        /// This is the first of three per-connection calls about the TCP end-of-frame. This one
        /// takes an int value, AddTCPEndOfFrame appends a single byte, and ClearTCPEndOfFrame takes
        /// no value.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_SetTCPEndOfFrameScanBuffer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_SetTCPEndOfFrameScanBuffer(string ID, string aGuid, int aValue);
        /// <summary>
        /// The value is a C# byte, passed as one unsigned 8-bit value per call. A multi-byte marker
        /// therefore needs one call per byte.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_AddTCPEndOfFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_AddTCPEndOfFrame(string ID, string aGuid, byte aValue);
        /// <summary>
        /// Needs only the ID and GUID, and is the one call of the three that removes rather than
        /// sets.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Connection_ClearTCPEndOfFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Connection_ClearTCPEndOfFrame(string ID, string aGuid);

        /// <summary>
        /// This setter and the next two each take the server ID and one string, and address no
        /// connection.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetForwardHTTP", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetForwardHTTP(string ID, string ForwardHTTP);
        /// <summary>
        /// A single file-name string for the server ID. It sits with SetFilePath and with the
        /// upload registrations further down.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetFileName", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetFileName(string ID, string FileName);
        /// <summary>
        /// Path counterpart of SetFileName, with the same ID-plus-string shape.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_SetFilePath", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_SetFilePath(string ID, string FilePath);

        /// <summary>
        /// Returns the native int directly. The stub adds no checks, so an unknown ID yields
        /// whatever the native side returns.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Count", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Count(string ID);

        // Events - TCP
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnTCPConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnTCPConnect(string ID, OnTCPConnect Func);
        /// <summary>
        /// The delegate is turned into a native function pointer for this call, and the runtime
        /// does not know that native code keeps it. The caller must keep the delegate object
        /// reachable, for example in a static field, for as long as events can fire. A lambda or
        /// method group passed inline creates a temporary delegate with no other reference. Once
        /// the garbage collector reclaims it, the next callback jumps into freed memory and usually
        /// brings the process down.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// Registration for disconnect events. The same keep-alive rule as OnConnect applies to the
        /// delegate passed here.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnDisconnect(string ID, OnDisconnect Func);

        /// <summary>
        /// Text and binary messages have separate registrations. Registering only OnMessage leaves
        /// OnBinary unset.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// Binary counterpart of OnMessage, with its own OnBinary delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnBinary", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnBinary(string ID, OnBinary Func);
        /// <summary>
        /// Fragment events have a registration of their own, separate from the message and binary
        /// ones.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnFragmented", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnFragmented(string ID, OnFragmented Func);

        /// <summary>
        /// OnError and OnException are distinct registrations with distinct delegate types. A
        /// handler meant for both kinds must be registered twice, once through each export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnError(string ID, OnError Func);
        /// <summary>
        /// Exception registration, paired with OnError above and taking the OnException delegate
        /// type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnException(string ID, OnException Func);

        /// <summary>
        /// Handshake registration. The client block registers the same OnHandshake delegate type
        /// through its own export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnHandshake", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnHandshake(string ID, OnHandshake Func);

        /// <summary>
        /// Each authentication registration pairs by name with a setter declared above.
        /// OnAuthentication goes with SetAuthentication, which takes a flag.
        /// OnUnknownAuthentication goes with SetUnknownAuthentication, which takes user, password
        /// and a flag.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnAuthentication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnAuthentication(string ID, OnAuthentication Func);
        /// <summary>
        /// Unknown-user authentication hook, taking the OnUnknownAuthentication delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnUnknownAuthentication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnUnknownAuthentication(string ID, OnUnknownAuthentication Func);
        /// <summary>
        /// Pairs by name with SetUnknownProtocol, which takes an Accept flag.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnUnknownProtocol", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnUnknownProtocol(string ID, OnUnknownProtocol Func);
        /// <summary>
        /// Pairs by name with SetSSLALPNSelect, which takes the protocol list as a string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnSSLALPNSelect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnSSLALPNSelect(string ID, OnSSLALPNSelect Func);
        /// <summary>
        /// Startup and Shutdown each have their own delegate type. As with every registration in
        /// this class, the only other argument is the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnStartup", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnStartup(string ID, OnStartup Func);
        /// <summary>
        /// Shutdown counterpart of OnStartup, taking the OnShutdown delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnShutdown", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnShutdown(string ID, OnShutdown Func);

        /// <summary>
        /// Commands are split into Get and Other registrations, each with its own delegate type,
        /// and each must be registered on its own.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnCommandGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnCommandGet(string ID, OnCommandGet Func);
        /// <summary>
        /// Companion to OnCommandGet, taking the OnCommandOther delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnCommandOther", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnCommandOther(string ID, OnCommandOther Func);

        /// <summary>
        /// Three load-balancer registrations follow, for connect, disconnect and error. Each has
        /// its own delegate type instead of reusing OnConnect or OnDisconnect.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnLoadBalancerConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnLoadBalancerConnect(string ID, OnLoadBalancerConnect Func);
        /// <summary>
        /// Load-balancer disconnect hook with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnLoadBalancerDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnLoadBalancerDisconnect(string ID, OnLoadBalancerDisconnect Func);
        /// <summary>
        /// Load-balancer error hook with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnLoadBalancerError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnLoadBalancerError(string ID, OnLoadBalancerError Func);

        /// <summary>
        /// Session start and session end are separate registrations with separate delegate types.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnSessionStart", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnSessionStart(string ID, OnSessionStart Func);
        /// <summary>
        /// End-of-session counterpart of OnSessionStart.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnSessionEnd", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnSessionEnd(string ID, OnSessionEnd Func);

        /// <summary>
        /// Pairs by name with SetBeforeHeartBeatHandled, which is declared above for the same
        /// server ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnBeforeHeartBeat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnBeforeHeartBeat(string ID, OnBeforeHeartBeat Func);
        /// <summary>
        /// Forwarding has before and after registrations. SetForwardHTTP above takes the related
        /// setting as a string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnBeforeForwardHTTP", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnBeforeForwardHTTP(string ID, OnBeforeForwardHTTP Func);
        /// <summary>
        /// After-forward counterpart of OnBeforeForwardHTTP.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnAfterForwardHTTP", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnAfterForwardHTTP(string ID, OnAfterForwardHTTP Func);

        /// <summary>
        /// Uploads have before-save and after-save registrations. SetFileName and SetFilePath above
        /// each take one string for the server ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnHTTPUploadBeforeSaveFile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnHTTPUploadBeforeSaveFile(string ID, OnHTTPUploadBeforeSaveFile Func);
        /// <summary>
        /// After-save counterpart of OnHTTPUploadBeforeSaveFile.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_OnHTTPUploadAfterSaveFile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_OnHTTPUploadAfterSaveFile(string ID, OnHTTPUploadAfterSaveFile Func);

        // Plugin - velrivexWebsocket velrivex Protocol
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_Publish", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_Publish(string ID, string aMessage, string aChannel, string aExclude, string aInclude);
        /// <summary>
        /// Takes two strings after the ID, aIdMethod and then aMethod. Unlike RPCError below, it
        /// carries no numeric code.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_RPCResult", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_RPCResult(string ID, string aIdMethod, string aMethod);
        /// <summary>
        /// Inserts an int code between the method ID and the message, then adds a data string.
        /// P/Invoke binds by position, not by parameter name, so the order ID, method ID, code,
        /// message, data must match the export exactly.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_RPCError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_RPCError(string ID, string aIdMethod, int aCode, string aMessage, string aData);

        /// <summary>
        /// The velrivex protocol registrations reuse the same delegate types as the raw server events. A
        /// single handler type can serve both, but each registration still needs a live delegate.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// This binds a different export from the raw server OnDisconnect above. Each one must be
        /// registered separately if both are wanted.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnDisconnect(string ID, OnDisconnect Func);

        /// <summary>
        /// Protocol-level message registration, parallel to the raw server one under a separate
        /// export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// Protocol-level binary registration, separate from both the raw OnBinary and the protocol
        /// OnMessage.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnBinary", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnBinary(string ID, OnBinary Func);

        /// <summary>
        /// Only OnError is offered at this protocol level. Unlike the raw server events, this block
        /// declares no protocol OnException.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnError(string ID, OnError Func);
        /// <summary>
        /// Subscriptions have three registrations, each with its own delegate type: a before step,
        /// the subscription itself, and unsubscription.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnBeforeSubscription", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnBeforeSubscription(string ID, OnBeforeSubscription Func);
        /// <summary>
        /// Subscription callback, following the OnBeforeSubscription step above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnSubscription", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnSubscription(string ID, OnSubscription Func);
        /// <summary>
        /// Unsubscription callback with its own OnUnSubscription delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnUnSubscription", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnUnSubscription(string ID, OnUnSubscription Func);
        /// <summary>
        /// Notification registration. Its delegate type is distinct from the OnRPC type registered
        /// next.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnNotification", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnNotification(string ID, OnNotification Func);
        /// <summary>
        /// RPC registration. RPCResult and RPCError above are the outbound calls whose names match
        /// this flow.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnRPC", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnRPC(string ID, OnRPC Func);
        /// <summary>
        /// This is a separate authentication hook for RPC calls on the velrivex protocol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_velrivex_OnRPCAuthentication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_velrivex_OnRPCAuthentication(string ID, OnRPCAuthentication Func);

        // Plugin - velrivexWebsocket Client
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Clear(string ID);
        /// <summary>
        /// Client instances use their own ID space through the velrivexWSClient_ entry points. Creating
        /// a client under an ID is independent of any server that uses the same ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Create(string ID);
        /// <summary>
        /// Client-side Finalize. Like the server one it takes no arguments, so it cannot single out
        /// one client ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Finalize();

        /// <summary>
        /// The client Start and Stop carry a third int, aTimeout, after aType, while the server
        /// forms take only two arguments. Copying a server call here fails to compile rather than
        /// binding wrongly.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Start", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Start(string ID, int aType, int aTimeout);
        /// <summary>
        /// Same three-int shape as the client Start, bound to the stop export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Stop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Stop(string ID, int aType, int aTimeout);
        /// <summary>
        /// Client options string, shaped like the server LoadOptions but bound to a different
        /// export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_LoadOptions(string ID, string aOptions);

        /// <summary>
        /// Client writes take no connection GUID, only the client ID. The same is true of every
        /// client Connection call further down.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_WriteData_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_WriteData_Text(string ID, string aMessage);
        /// <summary>
        /// Same buffer contract as the server WriteAndWait. The StringBuilder's Capacity decides
        /// the buffer the runtime allocates, and aLength is sent separately as an int, so the two
        /// should agree. Any reply is copied back into the builder after the call returns.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_WriteAndWaitData_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_WriteAndWaitData_Text(string ID, string aMessage, int aTimeOut, StringBuilder aResult, int aLength);
        /// <summary>
        /// The byte payload is pinned and passed as a pointer, with no length argument.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_WriteData_Bytes", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_WriteData_Bytes(string ID, byte[] aBytes);

        /// <summary>
        /// Client protocol registration, with the same ID-plus-name shape as the server form.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_RegisterProtocol", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_RegisterProtocol(string ID, string aProtocol);
        /// <summary>
        /// Removes a client protocol registration by the same name string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_UnRegisterProtocol", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_UnRegisterProtocol(string ID, string aProtocol);

        /// <summary>
        /// Handshake headers travel as a single string. Any separators inside it pass through
        /// unchanged.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_SetHandshake", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_SetHandshake(string ID, string aHeaders);

        /// <summary>
        /// This flag and the watch-dog flag below each pair by name with a registration further
        /// down: OnBeforeHeartBeat and OnBeforeWatchDog.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_SetBeforeHeartBeatHandled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_SetBeforeHeartBeatHandled(string ID, bool Handled);
        /// <summary>
        /// Watch-dog flag for the client ID. It has no server counterpart in this class.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_SetBeforeWatchDogHandled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_SetBeforeWatchDogHandled(string ID, bool Handled);


        /// <summary>
        /// Client Disconnect and Close share the signature ID plus int close code, so only the
        /// bound export tells them apart.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_Disconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_Disconnect(string ID, int aCloseCode);
        /// <summary>
        /// Close form of the client connection call, with an int close code passed unchanged.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_Close", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_Close(string ID, int aCloseCode);

        /// <summary>
        /// Client ping with a text payload and no GUID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_Ping", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_Ping(string ID, string aMessage);
        /// <summary>
        /// Subscribe and UnSubscribe take the channel list as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_Subscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_Subscribe(string ID, string aChannels);
        /// <summary>
        /// Mirror of the client Subscribe, bound to the unsubscribe export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_UnSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_UnSubscribe(string ID, string aChannels);

        /// <summary>
        /// The client forms of the end-of-frame calls drop the GUID. The value types stay the same:
        /// int for the scan buffer and byte for each end-of-frame value.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_SetTCPEndOfFrameScanBuffer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_SetTCPEndOfFrameScanBuffer(string ID, int aValue);
        /// <summary>
        /// Appends one byte per call, as on the server side.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_AddTCPEndOfFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_AddTCPEndOfFrame(string ID, byte aValue);
        /// <summary>
        /// Takes only the client ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Connection_ClearTCPEndOfFrame", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Connection_ClearTCPEndOfFrame(string ID);

        /// <summary>
        /// Client event registrations start here. They bind velrivexWSClient exports, so the ID
        /// argument is read by the client side of the library.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// Client disconnect registration under its own export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnDisconnect(string ID, OnDisconnect Func);

        /// <summary>
        /// Text and binary messages register separately, as on the server.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// Client binary registration with the OnBinary delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnBinary", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnBinary(string ID, OnBinary Func);
        /// <summary>
        /// Client fragment registration, separate from message and binary.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnFragmented", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnFragmented(string ID, OnFragmented Func);

        /// <summary>
        /// Error, exception and handshake follow the server set of registrations under client
        /// exports.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnError(string ID, OnError Func);
        /// <summary>
        /// Client exception hook, distinct from OnError above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnException(string ID, OnException Func);
        /// <summary>
        /// Client handshake registration, paired with SetHandshake above, which takes the headers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnHandshake", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnHandshake(string ID, OnHandshake Func);

        /// <summary>
        /// Heart-beat and watch-dog registrations pair with the two Set Handled flags declared
        /// above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnBeforeHeartBeat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnBeforeHeartBeat(string ID, OnBeforeHeartBeat Func);
        /// <summary>
        /// Watch-dog hook, the counterpart of SetBeforeWatchDogHandled.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnBeforeWatchDog", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnBeforeWatchDog(string ID, OnBeforeWatchDog Func);
        /// <summary>
        /// OnBeforeConnect has no server counterpart in this class.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnBeforeConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnBeforeConnect(string ID, OnBeforeConnect Func);

        // Plugin - velrivex WebSockets Client velrivex Protocol
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_Subscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_Subscribe(string ID, string aChannel);
        /// <summary>
        /// Protocol-level subscribe takes one channel string, named aChannel in the singular,
        /// unlike the plural aChannels of the raw Connection_Subscribe.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_UnSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_UnSubscribe(string ID, string aChannel);
        /// <summary>
        /// Broadcast and Publish below have the same ID, text, channel signature and differ only in
        /// export. Swapping their names compiles but changes behaviour.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_Broadcast", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_Broadcast(string ID, string aText, string aChannel);

        /// <summary>
        /// Takes a caller-supplied method ID, a method name and a params string. The int return
        /// cannot carry a reply string, so any reply has to come through a registered callback such
        /// as OnRPCResult or OnRPCError below.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_RPC", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_RPC(string ID, string aIdMethod, string aMethod, string aParams);
        /// <summary>
        /// Notify leaves out the method ID that RPC takes and passes only the method and params
        /// strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_Notify", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_Notify(string ID, string aMethod, string aParams);
        /// <summary>
        /// Publish, with the same shape as Broadcast above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_Publish", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_Publish(string ID, string aText, string aChannel);
        /// <summary>
        /// Takes only the ID and returns an int. Session data cannot come back in the return value
        /// and would arrive through the OnSession registration below.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_GetSession", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_GetSession(string ID);

        /// <summary>
        /// StartTransaction, Commit and RollBack each take the ID plus one channel string. Nothing
        /// else in their signatures links a commit or rollback to a particular start call.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_StartTransaction", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_StartTransaction(string ID, string aChannel);
        /// <summary>
        /// Commit, with the same ID-plus-channel shape as StartTransaction.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_Commit", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_Commit(string ID, string aChannel);
        /// <summary>
        /// RollBack, with the same ID-plus-channel shape as Commit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_RollBack", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_RollBack(string ID, string aChannel);

        /// <summary>
        /// Takes three strings: the client ID, a broker ID and a GUID. It is the only call in this
        /// block with a second ID-like argument.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_Broker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_Broker(string ID, string ID_Broker, string GUID);

        /// <summary>
        /// Client velrivex protocol registrations start here, each under its own export, separate
        /// from the raw client registrations above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// Protocol-level client disconnect hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnDisconnect(string ID, OnDisconnect Func);
        /// <summary>
        /// Message and binary registrations at this level take the same delegate types as the raw
        /// client ones.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// Protocol-level client binary hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnBinary", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnBinary(string ID, OnBinary Func);
        /// <summary>
        /// Protocol-level client error hook. This block has no protocol exception registration.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnError(string ID, OnError Func);

        /// <summary>
        /// The client authentication hook is grouped with the velrivex protocol block but uses the
        /// general client entry prefix.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_OnAuthentication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_OnAuthentication(string ID, OnAuthentication Func);
        /// <summary>
        /// Unlike the server protocol block, the client block has no before-subscription step:
        /// subscription and unsubscription are registered directly.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnSubscription", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnSubscription(string ID, OnSubscription Func);
        /// <summary>
        /// Unsubscription hook with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnUnSubscription", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnUnSubscription(string ID, OnUnSubscription Func);
        /// <summary>
        /// Event registration, with an OnEvent delegate type not used by the server side.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnEvent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnEvent(string ID, OnEvent Func);
        /// <summary>
        /// Pairs with GetSession above, which returns only an int.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnSession", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnSession(string ID, OnSession Func);
        /// <summary>
        /// Acknowledgment registration with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnAcknowledgment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnAcknowledgment(string ID, OnAcknowledgment Func);
        /// <summary>
        /// OnRPCError and OnRPCResult are the inbound side of the RPC call above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnRPCError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnRPCError(string ID, OnRPCError Func);
        /// <summary>
        /// Result hook for the RPC flow, separate from OnRPCError.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_velrivex_OnRPCResult", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_velrivex_OnRPCResult(string ID, OnRPCResult Func);

        // Plugin - velrivex Websocket Files Protocol
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_Finalize();

        /// <summary>
        /// The Files blocks name the parameter Options rather than aOptions. Binding goes by
        /// position and type only, so the name has no effect.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_LoadOptions(string ID, string Options);

        /// <summary>
        /// Writes one text string for the client ID. No connection or channel is named.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_WriteData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_WriteData(string ID, string aText);

        /// <summary>
        /// Files Subscribe takes a channel and a GUID, while the raw client Subscribe takes only
        /// channels.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_Subscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_Subscribe(string ID, string aChannel, string aGuid);
        /// <summary>
        /// Mirror of the Files Subscribe, with the same channel and GUID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_UnSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_UnSubscribe(string ID, string aChannel, string aGuid);

        /// <summary>
        /// The three send forms widen step by step. SendFile takes only a file name, SendFile_Data
        /// adds a data string and a file ID, and SendFile_QoS also inserts an int size and a QoS
        /// string between the name and the data.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_SendFile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_SendFile(string ID, string aFileName);

        /// <summary>
        /// Order is name, data, file ID, all strings, so adjacent strings are easy to swap without
        /// any compile error.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_SendFile_Data", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_SendFile_Data(string ID, string aFileName, string aData, string aFileId);
        /// <summary>
        /// Order is name, size, QoS, data, file ID. The server QoS form below puts a connection
        /// GUID before the name, so the two are not interchangeable without reordering.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_SendFile_QoS", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_SendFile_QoS(string ID, string aFileName, int aSize, string aQoS, string aData, string aFileId);

        /// <summary>
        /// Three flags follow: cancel received fragment, authorization, and cancel sent fragment.
        /// Only SetAuthorization carries more than the flag, adding a file name.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_SetCancelReceivedFragment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_SetCancelReceivedFragment(string ID, bool aCancel);
        /// <summary>
        /// Pairs by name with OnFileReceivedAuthorization below and adds a file name to the accept
        /// flag.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_SetAuthorization", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_SetAuthorization(string ID, bool aAccept, string aFileName);
        /// <summary>
        /// Sent-side cancel flag, the counterpart of SetCancelReceivedFragment.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_SetCancelSentFragment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_SetCancelSentFragment(string ID, bool aCancel);

        /// <summary>
        /// Pairs by name with the OnRawMessage registration below.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_SetRawHandled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_SetRawHandled(string ID, bool aHandled);

        /// <summary>
        /// Files client registrations start here, beginning with the shared connect and disconnect
        /// delegate types.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// Files client disconnect hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnDisconnect(string ID, OnDisconnect Func);

        /// <summary>
        /// Files client message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// Files client error hook, separate from the exception hook below.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnError(string ID, OnError Func);
        /// <summary>
        /// Files client exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnException(string ID, OnException Func);

        /// <summary>
        /// Raw message hook, paired with SetRawHandled above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnRawMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnRawMessage(string ID, OnRawMessage Func);
        /// <summary>
        /// Received errors and sent errors share the OnFilesFileError type. Received, sent
        /// acknowledgment and sent events share OnFilesFile. One delegate instance, kept alive, can
        /// be passed to several of these exports.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileReceivedError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileReceivedError(string ID, OnFilesFileError Func);
        /// <summary>
        /// File-received hook with the OnFilesFile type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileReceived", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileReceived(string ID, OnFilesFile Func);
        /// <summary>
        /// Fragment callbacks use their own type, OnFilesFileFragment.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileReceivedFragment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileReceivedFragment(string ID, OnFilesFileFragment Func);
        /// <summary>
        /// Pairs by name with SetAuthorization above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileReceivedAuthorization", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileReceivedAuthorization(string ID, OnFilesFileAuthorization Func);

        /// <summary>
        /// Acknowledgment hook, sharing OnFilesFile with the received and sent hooks.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileSentAcknowledgment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileSentAcknowledgment(string ID, OnFilesFile Func);
        /// <summary>
        /// Sent-side error hook, sharing OnFilesFileError with the received-side one.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileSentError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileSentError(string ID, OnFilesFileError Func);
        /// <summary>
        /// Sent hook, with the OnFilesFile type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileSent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileSent(string ID, OnFilesFile Func);
        /// <summary>
        /// Uses its own type, OnFilesFileBefore.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileBeforeSent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileBeforeSent(string ID, OnFilesFileBefore Func);
        /// <summary>
        /// Sending-side fragment request hook, paired by name with SetCancelSentFragment.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_Files_OnFileSentFragmentRequest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_Files_OnFileSentFragmentRequest(string ID, OnFilesFileFragmentRequest Func);

        // Plugin - velrivex Websocket Files Protocol
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_Finalize();
        /// <summary>
        /// Server Files options, with the same ID-plus-string shape as the client form.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_LoadOptions(string ID, string Options);
        /// <summary>
        /// Server WriteData has the same shape as the client one, ID plus text, and names no
        /// connection.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_WriteData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_WriteData(string ID, string aText);
        /// <summary>
        /// On the server, Files subscription names the connection by aGuid after the channel.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_Subscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_Subscribe(string ID, string aChannel, string aGuid);
        /// <summary>
        /// Mirror of the server Files Subscribe.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_UnSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_UnSubscribe(string ID, string aChannel, string aGuid);

        /// <summary>
        /// Server SendFile puts a connection GUID before the file name. The client form above has
        /// no GUID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_SendFile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_SendFile(string ID, string aGuid, string aFileName);
        /// <summary>
        /// Order is GUID, name, data, file ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_SendFile_Data", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_SendFile_Data(string ID, string aGuid, string aFileName, string aData, string aFileId);
        /// <summary>
        /// Order is GUID, name, size, QoS, data, file ID: one more leading string than the client
        /// QoS form, with the rest in the same order.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_SendFile_QoS", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_SendFile_QoS(string ID, string aGuid, string aFileName, int aSize, string aQoS, string aData, string aFileId);

        /// <summary>
        /// Sends to many connections chosen by channel, exclude and include strings, not by one
        /// GUID. The file ID comes last.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_BroadcastFile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_BroadcastFile(string ID, string aFileName, string aData, string aChannel, string aExclude, string aInclude, string aFileId);
        /// <summary>
        /// Compared with BroadcastFile, adds an int size after the file name. The other strings
        /// keep their order.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_BroadcastFile_Data", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_BroadcastFile_Data(string ID, string aFileName, int aSize, string aData, string aChannel, string aExclude, string aInclude, string aFileId);
        /// <summary>
        /// Here QoS follows the data, while both SendFile_QoS forms place QoS before the data. For
        /// example, the data and QoS strings sit in opposite positions across the two QoS variants,
        /// so arguments cannot be copied between them unchanged.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_BroadcastFile_QoS", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_BroadcastFile_QoS(string ID, string aFileName, int aSize, string aData, string aQoS, string aChannel, string aExclude, string aInclude, string aFileId);

        /// <summary>
        /// Server-side cancel flag for received fragments.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_SetCancelReceivedFragment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_SetCancelReceivedFragment(string ID, bool aCancel);
        /// <summary>
        /// Server authorization flag plus file name, paired by name with
        /// OnFileReceivedAuthorization below.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_SetAuthorization", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_SetAuthorization(string ID, bool aAccept, string aFileName);
        /// <summary>
        /// Server-side cancel flag for sent fragments.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_SetCancelSentFragment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_SetCancelSentFragment(string ID, bool aCancel);

        /// <summary>
        /// The parameter is named aCancel although the export speaks of a handled flag. Binding
        /// goes by position, so the name does not change what is passed.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_SetRawHandled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_SetRawHandled(string ID, bool aCancel);

        /// <summary>
        /// Server Files registrations start here, reusing the connect delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// Server Files disconnect hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnDisconnect(string ID, OnDisconnect Func);

        /// <summary>
        /// Server Files message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// Server Files error hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnError(string ID, OnError Func);
        /// <summary>
        /// Server Files exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnException(string ID, OnException Func);

        /// <summary>
        /// Raw message hook, paired with SetRawHandled above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnRawMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnRawMessage(string ID, OnRawMessage Func);
        /// <summary>
        /// Received-error hook, sharing OnFilesFileError with the sent-error hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileReceivedError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileReceivedError(string ID, OnFilesFileError Func);
        /// <summary>
        /// File-received hook with the OnFilesFile type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileReceived", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileReceived(string ID, OnFilesFile Func);
        /// <summary>
        /// Fragment hook with OnFilesFileFragment.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileReceivedFragment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileReceivedFragment(string ID, OnFilesFileFragment Func);
        /// <summary>
        /// Authorization hook, paired with SetAuthorization above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileReceivedAuthorization", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileReceivedAuthorization(string ID, OnFilesFileAuthorization Func);

        /// <summary>
        /// Acknowledgment hook with OnFilesFile.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileSentAcknowledgment", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileSentAcknowledgment(string ID, OnFilesFile Func);
        /// <summary>
        /// Sent-error hook with OnFilesFileError.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileSentError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileSentError(string ID, OnFilesFileError Func);
        /// <summary>
        /// Sent hook with OnFilesFile.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileSent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileSent(string ID, OnFilesFile Func);
        /// <summary>
        /// Before-sent hook with OnFilesFileBefore.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileBeforeSent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileBeforeSent(string ID, OnFilesFileBefore Func);
        /// <summary>
        /// Fragment-request hook with OnFilesFileFragmentRequest.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_Files_OnFileSentFragmentRequest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_Files_OnFileSentFragmentRequest(string ID, OnFilesFileFragmentRequest Func);


        // Plugin - obriRel Client MQTT Protocol
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Finalize();

        /// <summary>
        /// MQTT options as one string, with the Files-style parameter name Options.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_LoadOptions(string ID, string Options);

        /// <summary>
        /// Connect and Ping take nothing beyond the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Connect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Connect(string ID);
        /// <summary>
        /// MQTT ping, with no payload argument.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Ping", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Ping(string ID);

        /// <summary>
        /// QoS is a string rather than a number, and the publish properties are a single string.
        /// Retain crosses as a 4-byte BOOL.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Publish_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Publish_Text(string ID, string Topic, string Text, string QoS, bool Retain, string PublishProperties);
        /// <summary>
        /// The AndWait form adds an int timeout as the last argument. Its int return is the only
        /// result the managed side gets back.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_PublishAndWait_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_PublishAndWait_Text(string ID, string Topic, string Text, string QoS, bool Retain, string PublishProperties, int aTimeOut);

        /// <summary>
        /// Byte form of publish. The array is pinned and passed with no length argument, unlike
        /// Topic, which is a null-terminated string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Publish_Bytes", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Publish_Bytes(string ID, string Topic, byte[] Bytes, string QoS, bool Retain, string PublishProperties);
        /// <summary>
        /// Byte form of PublishAndWait, with the timeout again last.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_PublishAndWait_Bytes", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_PublishAndWait_Bytes(string ID, string Topic, byte[] Bytes, string QoS, bool Retain, string PublishProperties, int aTimeOut);

        /// <summary>
        /// Topic, QoS and subscribe properties are three separate strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Subscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Subscribe(string ID, string Topic, string QoS, string SubscribeProperties);
        /// <summary>
        /// UnSubscribe has no QoS argument, only the topic and properties.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_UnSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_UnSubscribe(string ID, string Topic, string UnSubscribeProperties);

        /// <summary>
        /// ReasonCode is a 32-bit int here, and the disconnect properties travel as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Disconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Disconnect(string ID, int ReasonCode, string DisconnectProperties);

        /// <summary>
        /// ReAuthenticate crosses as a BOOL, followed by the auth properties string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_Auth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_Auth(string ID, bool ReAuthenticate, string AuthProperties);

        /// <summary>
        /// Pairs by name with OnMQTTBeforeConnect below. It takes the clean-session flag and a
        /// client identifier string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_SetBeforeConnectEvent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_SetBeforeConnectEvent(string ID, bool CleanSession, string ClientIdentifier);

        /// <summary>
        /// Before-connect hook, paired with SetBeforeConnectEvent above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTBeforeConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTBeforeConnect(string ID, OnMQTTBeforeConnect Func);
        /// <summary>
        /// MQTT connect hook with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTConnect(string ID, OnMQTTConnect Func);
        /// <summary>
        /// MQTT ping hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTPing", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTPing(string ID, OnMQTTPing Func);

        /// <summary>
        /// The publish flow has four further registrations after this one, PubAck, PubRec, PubRel
        /// and PubComp, each with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTPublish", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTPublish(string ID, OnMQTTPublish Func);
        /// <summary>
        /// PubAck hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTPubAck", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubAck(string ID, OnMQTTPubAck Func);
        /// <summary>
        /// PubRec hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTPubRec", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubRec(string ID, OnMQTTPubRec Func);
        /// <summary>
        /// PubRel hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTPubRel", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubRel(string ID, OnMQTTPubRel Func);
        /// <summary>
        /// PubComp hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTPubComp", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTPubComp(string ID, OnMQTTPubComp Func);

        /// <summary>
        /// Subscribe hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTSubscribe(string ID, OnMQTTSubscribe Func);
        /// <summary>
        /// Unsubscribe hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTUnSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTUnSubscribe(string ID, OnMQTTUnSubscribe Func);
        /// <summary>
        /// Disconnect hook with OnMQTTDisconnect rather than the general OnDisconnect type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTDisconnect(string ID, OnMQTTDisconnect Func);
        /// <summary>
        /// Auth hook, the inbound counterpart of the Auth call above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Protocol_MQTT_OnMQTTAuth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Protocol_MQTT_OnMQTTAuth(string ID, OnMQTTAuth Func);

        // Plugin - obriRel WebRTC Server Protocol
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_WebRTC_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_WebRTC_Finalize();
        
        /// <summary>
        /// WebRTC options string for the server ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_WebRTC_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_WebRTC_LoadOptions(string ID, string Options);

        /// <summary>
        /// WebRTC registrations reuse the general connect, disconnect, message, error and exception
        /// delegate types.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_WebRTC_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_WebRTC_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// WebRTC disconnect hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_WebRTC_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_WebRTC_OnDisconnect(string ID, OnDisconnect Func);
        /// <summary>
        /// WebRTC message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_WebRTC_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_WebRTC_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// WebRTC error hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_WebRTC_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_WebRTC_OnError(string ID, OnError Func);
        /// <summary>
        /// WebRTC exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_WebRTC_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_WebRTC_OnException(string ID, OnException Func);

        // Plugin - obriRel AppRTC Server Protocol
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_AppRTC_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_AppRTC_Finalize();

        /// <summary>
        /// AppRTC options string, shaped like the WebRTC form.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_AppRTC_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_AppRTC_LoadOptions(string ID, string Options);

        /// <summary>
        /// AppRTC registrations reuse the same five general delegate types as WebRTC, under
        /// separate exports.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_AppRTC_OnConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_AppRTC_OnConnect(string ID, OnConnect Func);
        /// <summary>
        /// AppRTC disconnect hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_AppRTC_OnDisconnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_AppRTC_OnDisconnect(string ID, OnDisconnect Func);
        /// <summary>
        /// AppRTC message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_AppRTC_OnMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_AppRTC_OnMessage(string ID, OnMessage Func);
        /// <summary>
        /// AppRTC error hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_AppRTC_OnError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_AppRTC_OnError(string ID, OnError Func);
        /// <summary>
        /// AppRTC exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_Protocol_AppRTC_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_Protocol_AppRTC_OnException(string ID, OnException Func);

        // Plugin - velrivex WebSockets API SocketIO
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_SocketIO_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_SocketIO_Clear(string ID);
        /// <summary>
        /// SocketIO create by ID, shaped like the WSClient Create.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_SocketIO_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_SocketIO_Create(string ID);
        /// <summary>
        /// Parameterless SocketIO finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_SocketIO_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_SocketIO_Finalize();
        /// <summary>
        /// SocketIO options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_SocketIO_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_SocketIO_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Passes a second ID string for a client. Nothing in the signature checks that it names a
        /// client created earlier.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_SocketIO_SetClient", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_SocketIO_SetClient(string ID, string IDClient);
        /// <summary>
        /// After-connect hook with its own SocketIO delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_SocketIO_OnAfterConnect", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_SocketIO_OnAfterConnect(string ID, OnSocketIOAfterConnect Func);
        /// <summary>
        /// HTTP request hook with its own SocketIO delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_SocketIO_OnHTTPRequest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_SocketIO_OnHTTPRequest(string ID, OnSocketIOHTTPRequest Func);

        // Plugin - velrivex WebSockets API Binance
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Clear(string ID);
        /// <summary>
        /// Binance create by ID, the same shape as the SocketIO form.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Create(string ID);
        /// <summary>
        /// Parameterless Binance finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Finalize();
        /// <summary>
        /// Binance options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Passes a client ID as a second string, as the SocketIO SetClient does.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SetClient", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SetClient(string ID, string IDClient);
        /// <summary>
        /// Subscribe and UnSubscribe calls come in pairs with identical arguments, so undoing a
        /// subscription means passing the same symbol again.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeAggregateTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeAggregateTrades(string ID, string Symbol);
        /// <summary>
        /// Unsubscribes aggregate trades for the same symbol string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeAggregateTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeAggregateTrades(string ID, string Symbol);
        /// <summary>
        /// Trades subscription by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeTrades(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeTrades.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeTrades(string ID, string Symbol);
        /// <summary>
        /// Interval is an int rather than a string, and the mapping from numbers to intervals is
        /// not fixed by this declaration.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeKLine", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeKLine(string ID, string Symbol, int Interval);
        /// <summary>
        /// The unsubscribe also takes the interval, so both symbol and interval must match the
        /// subscribe call.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeKLine", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeKLine(string ID, string Symbol, int Interval);
        /// <summary>
        /// Mini-ticker subscription by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeMiniTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeMiniTicker(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeMiniTicker.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeMiniTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeMiniTicker(string ID, string Symbol);
        /// <summary>
        /// The All forms take only the ID and no symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeAllMiniTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeAllMiniTickers(string ID);
        /// <summary>
        /// Mirror of SubscribeAllMiniTickers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeAllMiniTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeAllMiniTickers(string ID);
        /// <summary>
        /// Ticker subscription by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeTicker(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeTicker.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeTicker(string ID, string Symbol);
        /// <summary>
        /// All-market tickers, with no symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeAllMarketTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeAllMarketTickers(string ID);
        /// <summary>
        /// Mirror of SubscribeAllMarketTickers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeAllMarketTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeAllMarketTickers(string ID);
        /// <summary>
        /// Book-ticker subscription by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeBookTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeBookTicker(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeBookTicker.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeBookTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeBookTicker(string ID, string Symbol);
        /// <summary>
        /// All book tickers, with no symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeAllBookTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeAllBookTickers(string ID);
        /// <summary>
        /// Mirror of SubscribeAllBookTickers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeAllBookTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeAllBookTickers(string ID);
        /// <summary>
        /// Takes an int depth and an UpdateSpeed string. The matching UnSubscribe takes the depth
        /// but not the speed.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribePartialBookDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribePartialBookDepth(string ID, string Symbol, int Depth, string UpdateSpeed);
        /// <summary>
        /// Symbol and depth only; the update speed is not repeated.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribePartialBookDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribePartialBookDepth(string ID, string Symbol, int Depth);
        /// <summary>
        /// Diff-depth subscription by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_SubscribeDiffDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_SubscribeDiffDepth(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeDiffDepth.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_UnSubscribeDiffDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_UnSubscribeDiffDepth(string ID, string Symbol);

        /// <summary>
        /// Returns bool instead of int. With no MarshalAs, the runtime reads a 4-byte Win32 BOOL
        /// and maps any nonzero value to true.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_Ping", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern bool dll_velrivexWSClient_API_Binance_REST_API_Ping(string ID);
        /// <summary>
        /// The runtime converts the returned BSTR into a managed string and then frees the native
        /// copy with SysFreeString, so the native side must allocate it as a BSTR. A null BSTR
        /// comes back as a null string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetServerTime", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetServerTime(string ID);
        /// <summary>
        /// BSTR-returning query that takes only the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetExchangeInformation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetExchangeInformation(string ID);
        /// <summary>
        /// Limit is an int. GetTrades below has the same ID, symbol, limit shape.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetOrderBook", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetOrderBook(string ID, string Symbol, int Limit);
        /// <summary>
        /// Same shape as GetOrderBook, bound to the trades export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetTrades(string ID, string Symbol, int Limit);
        /// <summary>
        /// FromId is a 32-bit int here, while the order queries below use a 64-bit long OrderId.
        /// Values beyond the Int32 range cannot be passed through this parameter.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetHistoricalTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetHistoricalTrades(string ID, string Symbol, int Limit, int FromId);
        /// <summary>
        /// StartTime and EndTime are 64-bit longs, and the declaration does not fix their unit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetAggregateTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetAggregateTrades(string ID, string Symbol, int FromId, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Int interval followed by the long time range and an int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetKLines", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetKLines(string ID, string Symbol, int Interval, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Symbol-only query returning a BSTR.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_Get24hrTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_Get24hrTicker(string ID, string Symbol);
        /// <summary>
        /// Symbol-only price query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetPriceTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetPriceTicker(string ID, string Symbol);
        /// <summary>
        /// Symbol-only book-ticker query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetBookTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetBookTicker(string ID, string Symbol);
        /// <summary>
        /// Symbol-only average-price query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetAveragePrice", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetAveragePrice(string ID, string Symbol);
        /// <summary>
        /// Twelve arguments in fixed order. The doubles pass by value as 64-bit floats, and fields
        /// such as Side, Type and TimeInForce are free text with no managed-side checking.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_NewOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_NewOrder(string ID, string Symbol, string Side, string Type, string TimeInForce, double Quantity, double QuoteOrderQty, double Price, string NewClientOrderId, double StopPrice, double IcebergQty, string NewOrderRespType);
        /// <summary>
        /// The Place helpers take Side as an int, where NewOrder takes it as a string, and they put
        /// Side before Symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_PlaceMarketOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_PlaceMarketOrder(string ID, int Side, string Symbol, double Quantity);
        /// <summary>
        /// Quantity then LimitPrice, both doubles.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_PlaceLimitOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_PlaceLimitOrder(string ID, int Side, string Symbol, double Quantity, double LimitPrice);
        /// <summary>
        /// StopPrice comes before LimitPrice. Swapping two doubles still compiles.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_PlaceStopOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_PlaceStopOrder(string ID, int Side, string Symbol, double Quantity, double StopPrice, double LimitPrice);
        /// <summary>
        /// Same twelve-argument signature as NewOrder, bound to a different export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_TestNewOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_TestNewOrder(string ID, string Symbol, string Side, string Type, string TimeInForce, double Quantity, double QuoteOrderQty, double Price, string NewClientOrderId, double StopPrice, double IcebergQty, string NewOrderRespType);
        /// <summary>
        /// OrderId is a 64-bit long paired with an OrigClientOrderId string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_QueryOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_QueryOrder(string ID, string Symbol, long OrderId, string OrigClientOrderId);
        /// <summary>
        /// Same shape as QueryOrder.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_CancelOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_CancelOrder(string ID, string Symbol, long OrderId, string OrigClientOrderId);
        /// <summary>
        /// Symbol-only cancel, returning a BSTR.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_CancelAllOpenOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_CancelAllOpenOrders(string ID, string Symbol);
        /// <summary>
        /// Symbol-only query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetOpenOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetOpenOrders(string ID, string Symbol);
        /// <summary>
        /// Long OrderId and a long time range, then an int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetAllOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetAllOrders(string ID, string Symbol, long OrderId, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Fourteen arguments in which strings and doubles alternate irregularly. Adjacent doubles,
        /// for example Price then StopPrice, must stay in the order shown.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_NewOCO", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_NewOCO(string ID, string Symbol, string Side, double Quantity, double Price, double StopPrice, string ListClientOrderId, string LimitClientOrderId, double LimitIcebergQty, string StopClientOrderId, double StopLimitPrice, double StopIcebergQty, string StopLimitTimeInForce, string NewOrderRespType);
        /// <summary>
        /// OrderListId is an int here, not a long.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_CancelOCO", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_CancelOCO(string ID, string Symbol, int OrderListId, string ListClientOrderId, string NewClientOrderId);
        /// <summary>
        /// Int list ID and an original client order ID string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_QueryOCO", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_QueryOCO(string ID, string Symbol, int OrderListId, string OrigClientOrderId);
        /// <summary>
        /// No symbol: an int FromId, a long time range and an int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetAllOCO", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetAllOCO(string ID, int FromId, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// ID-only query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetOpenOCO", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetOpenOCO(string ID);
        /// <summary>
        /// ID-only account query returning a BSTR.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetAccountInformation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetAccountInformation(string ID);
        /// <summary>
        /// Time range comes before FromId and Limit here, the reverse of GetAggregateTrades.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_REST_API_GetAccountTradeList", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_REST_API_GetAccountTradeList(string ID, string Symbol, long StartTime, long EndTime, int FromId, int Limit);
        /// <summary>
        /// Binance HTTP exceptions have their own registration. The Futures block registers the
        /// same delegate type through a separate export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_OnBinanceHTTPException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_OnBinanceHTTPException(string ID, OnBinanceHTTPException Func);

        // Plugin - velrivex WebSockets API Binance - Futues
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_Clear(string ID);
        /// <summary>
        /// Futures create by ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_Create(string ID);
        /// <summary>
        /// Parameterless Futures finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_Finalize();
        /// <summary>
        /// Futures options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Passes a client ID as a second string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SetClient", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SetClient(string ID, string IDClient);
        /// <summary>
        /// Aggregate trades by symbol for Futures.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeAggregateTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeAggregateTrades(string ID, string Symbol);
        /// <summary>
        /// Mirror of the Futures SubscribeAggregateTrades.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeAggregateTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAggregateTrades(string ID, string Symbol);
        /// <summary>
        /// Mark price by symbol with an UpdateSpeed string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeMarkPrice", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeMarkPrice(string ID, string Symbol, string UpdateSpeed);
        /// <summary>
        /// Unsubscribe takes the symbol but not the speed.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeMarkPrice", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeMarkPrice(string ID, string Symbol);
        /// <summary>
        /// The all-market form still takes a Symbol and an UpdateSpeed, like the single-symbol
        /// form. Only the export differs.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeMarkPriceAllMarket", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeMarkPriceAllMarket(string ID, string Symbol, string UpdateSpeed);
        /// <summary>
        /// Mirror with symbol only.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeMarkPriceAllMarket", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeMarkPriceAllMarket(string ID, string Symbol);
        /// <summary>
        /// Int interval, as in the spot KLine form.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeKLine", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeKLine(string ID, string Symbol, int Interval);
        /// <summary>
        /// Symbol and interval must match the subscribe call.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeKLine", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeKLine(string ID, string Symbol, int Interval);
        /// <summary>
        /// Mini ticker by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeMiniTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeMiniTicker(string ID, string Symbol);
        /// <summary>
        /// Mirror of the mini-ticker subscribe.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeMiniTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeMiniTicker(string ID, string Symbol);
        /// <summary>
        /// All mini tickers, with no symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeAllMiniTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeAllMiniTickers(string ID);
        /// <summary>
        /// Mirror of SubscribeAllMiniTickers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeAllMiniTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllMiniTickers(string ID);
        /// <summary>
        /// Ticker by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeTicker(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeTicker.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeTicker(string ID, string Symbol);
        /// <summary>
        /// All-market tickers, with no symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeAllMarketTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeAllMarketTickers(string ID);
        /// <summary>
        /// Mirror of SubscribeAllMarketTickers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeAllMarketTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllMarketTickers(string ID);
        /// <summary>
        /// Book ticker by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeBookTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeBookTicker(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeBookTicker.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeBookTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeBookTicker(string ID, string Symbol);
        /// <summary>
        /// All book tickers, with no symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeAllBookTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeAllBookTickers(string ID);
        /// <summary>
        /// Mirror of SubscribeAllBookTickers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeAllBookTickers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllBookTickers(string ID);
        /// <summary>
        /// Liquidation orders by symbol. The spot block has no such call.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeLiquidationOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeLiquidationOrders(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeLiquidationOrders.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeLiquidationOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeLiquidationOrders(string ID, string Symbol);
        /// <summary>
        /// All-market liquidation orders, with no symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeAllMarketLiquidationOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeAllMarketLiquidationOrders(string ID);
        /// <summary>
        /// Mirror of the all-market liquidation subscribe.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeAllMarketLiquidationOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeAllMarketLiquidationOrders(string ID);
        /// <summary>
        /// Int depth and UpdateSpeed string, as in the spot form.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribePartialBookDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribePartialBookDepth(string ID, string Symbol, int Depth, string UpdateSpeed);
        /// <summary>
        /// Depth only; the speed is not repeated.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribePartialBookDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribePartialBookDepth(string ID, string Symbol, int Depth);
        /// <summary>
        /// Diff depth by symbol.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_SubscribeDiffDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_SubscribeDiffDepth(string ID, string Symbol);
        /// <summary>
        /// Mirror of SubscribeDiffDepth.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_UnSubscribeDiffDepth", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_UnSubscribeDiffDepth(string ID, string Symbol);

        /// <summary>
        /// Bool return read from a 4-byte BOOL, as in the spot Ping.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_Ping", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern bool dll_velrivexWSClient_API_Binance_Futures_REST_API_Ping(string ID);
        /// <summary>
        /// BSTR result, converted and freed by the marshaler.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetServerTime", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetServerTime(string ID);
        /// <summary>
        /// ID-only query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetExchangeInformation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetExchangeInformation(string ID);
        /// <summary>
        /// Symbol and int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetOrderBook", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOrderBook(string ID, string Symbol, int Limit);
        /// <summary>
        /// Same shape as GetOrderBook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTrades(string ID, string Symbol, int Limit);
        /// <summary>
        /// Int FromId, as in the spot form.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetHistoricalTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetHistoricalTrades(string ID, string Symbol, int Limit, int FromId);
        /// <summary>
        /// Long time range between FromId and Limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetAggregateTrades", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAggregateTrades(string ID, string Symbol, int FromId, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Int interval, long time range, int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetKLines", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetKLines(string ID, string Symbol, int Interval, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Symbol-only query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_Get24hrTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_Get24hrTicker(string ID, string Symbol);
        /// <summary>
        /// Symbol-only price query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetPriceTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetPriceTicker(string ID, string Symbol);
        /// <summary>
        /// Symbol-only book query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetBookTicker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetBookTicker(string ID, string Symbol);
        /// <summary>
        /// Symbol-only mark-price query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetMarkPrice", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetMarkPrice(string ID, string Symbol);
        /// <summary>
        /// Long time range and int limit, with no FromId.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetFundingRateHistory", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetFundingRateHistory(string ID, string Symbol, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Symbol-only open-interest query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetOpenInterest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOpenInterest(string ID, string Symbol);
        /// <summary>
        /// Period is an int. This query and the four after it share the shape Symbol, Period,
        /// Limit, StartTime, EndTime and differ only by export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetOpenInterestStatistics", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOpenInterestStatistics(string ID, string Symbol, int Period, int Limit, long StartTime, long EndTime);
        /// <summary>
        /// Same five-argument shape as GetOpenInterestStatistics.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetTopTraderAccountRatio", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTopTraderAccountRatio(string ID, string Symbol, int Period, int Limit, long StartTime, long EndTime);
        /// <summary>
        /// Same shape as GetTopTraderAccountRatio.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetTopTraderPositionRatio", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTopTraderPositionRatio(string ID, string Symbol, int Period, int Limit, long StartTime, long EndTime);
        /// <summary>
        /// Same shape as the two ratio queries above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetGlobalAccountRatio", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetGlobalAccountRatio(string ID, string Symbol, int Period, int Limit, long StartTime, long EndTime);
        /// <summary>
        /// Same shape as the ratio queries above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetTakerVolume", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetTakerVolume(string ID, string Symbol, int Period, int Limit, long StartTime, long EndTime);        
        /// <summary>
        /// DualPosition crosses as a 4-byte BOOL, and the result is still a BSTR string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_ChangePositionMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_ChangePositionMode(string ID, bool DualPosition);
        /// <summary>
        /// ID-only query for the position mode.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetCurrentPositionMode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetCurrentPositionMode(string ID);
        /// <summary>
        /// Sixteen arguments. ReduceOnly and ClosePosition are strings, not bools, so they pass as
        /// text.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_NewOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_NewOrder(string ID, string Symbol, string Side, string PositionSide, string Type, string TimeInForce, double Quantity, string ReduceOnly, double Price, string NewClientOrderId, double StopPrice, string ClosePosition, double ActivationPrice, double CallbackRate, string WorkingType, string NewOrderRespType);
        /// <summary>
        /// Int Side placed before Symbol, as in the spot helpers.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_PlaceMarketOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceMarketOrder(string ID, int Side, string Symbol, double Quantity);
        /// <summary>
        /// Quantity then LimitPrice.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_PlaceLimitOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceLimitOrder(string ID, int Side, string Symbol, double Quantity, double LimitPrice);
        /// <summary>
        /// StopPrice before LimitPrice.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_PlaceStopOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceStopOrder(string ID, int Side, string Symbol, double Quantity, double StopPrice, double LimitPrice);
        /// <summary>
        /// ActivationPrice comes before CallbackRate, both doubles, so their order must be kept.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_PlaceTrailingStopOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_PlaceTrailingStopOrder(string ID, int Side, string Symbol, double Quantity, double ActivationPrice, double CallbackRate);
        /// <summary>
        /// Long OrderId with an OrigClientOrderId string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_QueryOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_QueryOrder(string ID, string Symbol, long OrderId, string OrigClientOrderId);
        /// <summary>
        /// Same shape as QueryOrder.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_CancelOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_CancelOrder(string ID, string Symbol, long OrderId, string OrigClientOrderId);
        /// <summary>
        /// Symbol-only cancel.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_CancelAllOpenOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_CancelAllOpenOrders(string ID, string Symbol);
        /// <summary>
        /// CountdownTime is an int whose unit is not stated.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_AutoCancelAllOpenOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_AutoCancelAllOpenOrders(string ID, string Symbol, int CountdownTime);
        /// <summary>
        /// Same shape as QueryOrder, bound to a different export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_QueryCurrentOpenOrder", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_QueryCurrentOpenOrder(string ID, string Symbol, long OrderId, string OrigClientOrderId);
        /// <summary>
        /// Symbol-only query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetOpenOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetOpenOrders(string ID, string Symbol);
        /// <summary>
        /// Long OrderId, long time range, int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetAllOrders", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAllOrders(string ID, string Symbol, long OrderId, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// ID-only balance query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetAccountBalance", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAccountBalance(string ID);
        /// <summary>
        /// ID-only account query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetAccountInformation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAccountInformation(string ID);
        /// <summary>
        /// Leverage is an int.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_ChangeInitialLeverage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_ChangeInitialLeverage(string ID, string Symbol, int Leverage);
        /// <summary>
        /// MarginType is passed as free text.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_ChangeMarginType", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_ChangeMarginType(string ID, string Symbol, string MarginType);
        /// <summary>
        /// Amount is a double and Type an int, followed by PositionSide as a string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_ModifyIsolatedPositionMargin", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_ModifyIsolatedPositionMargin(string ID, string Symbol, double Amount, int Type, string PositionSide);
        /// <summary>
        /// Int Type, then a long time range and an int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetPositionMarginChangeHistory", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetPositionMarginChangeHistory(string ID, string Symbol, int Type, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Symbol-only query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetPositionInformation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetPositionInformation(string ID, string Symbol);
        /// <summary>
        /// Time range before FromId and Limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetAccountTradeList", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetAccountTradeList(string ID, string Symbol, long StartTime, long EndTime, int FromId, int Limit);
        /// <summary>
        /// IncomeType is a string, before the long time range.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetIncomeHistory", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetIncomeHistory(string ID, string Symbol, string IncomeType, long StartTime, long EndTime, int Limit);
        /// <summary>
        /// Symbol-only query.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_REST_API_GetNotionalLeverageBracket", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexWSClient_API_Binance_Futures_REST_API_GetNotionalLeverageBracket(string ID, string Symbol);
        /// <summary>
        /// Same delegate type as the spot Binance exception hook, under the Futures export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_API_Binance_Futures_OnBinanceHTTPException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_API_Binance_Futures_OnBinanceHTTPException(string ID, OnBinanceHTTPException Func);

        // Plugin - velrivex WebSockets Broker
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Broker_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Broker_Clear(string ID);

        /// <summary>
        /// The Broker block exposes only Clear and Finalize here. Brokers are attached through the
        /// velrivex Broker call.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_Broker_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_Broker_Finalize();

        // Plugin - velrivex WebSockets API TDLib Telegram
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnAuthenticationCode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnAuthenticationCode(string ID, OnTelegramAuthenticationCode Func);

        /// <summary>
        /// Telegram password hook with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnAuthenticationPassword", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnAuthenticationPassword(string ID, OnTelegramAuthenticationPassword Func);

        /// <summary>
        /// Authorization status hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnAuthorizationStatus", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnAuthorizationStatus(string ID, OnTelegramAuthorizationStatus Func);
        /// <summary>
        /// Pairs by name with SetBeforeReadEvent further down.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnBeforeReadEvent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnBeforeReadEvent(string ID, OnTelegramBeforeReadEvent Func);

        /// <summary>
        /// Pairs by name with SetRegisterUser, which takes a first and last name.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnRegisterUser", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnRegisterUser(string ID, OnTelegramRegisterUser Func);

        /// <summary>
        /// Telegram exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnException(string ID, OnTelegramException Func);
        /// <summary>
        /// General event hook. Replies to TDLibSend cannot come back in its int return value.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnEvent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnEvent(string ID, OnTelegramEvent Func);


        /// <summary>
        /// Connection status hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnConnectionStatus", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnConnectionStatus(string ID, OnTelegramConnectionStatus Func);
        /// <summary>
        /// Document message hook, one of five message-type hooks, each with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnMessageDocument", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnMessageDocument(string ID, OnTelegramMessageDocument Func);
        /// <summary>
        /// Photo message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnMessagePhoto", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnMessagePhoto(string ID, OnTelegramMessagePhoto Func);
        /// <summary>
        /// Text message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnMessageText", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnMessageText(string ID, OnTelegramMessageText Func);
        /// <summary>
        /// Sponsored message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnMessageSponsored", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnMessageSponsored(string ID, OnTelegramMessageSponsored Func);
        /// <summary>
        /// Video message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnMessageVideo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnMessageVideo(string ID, OnTelegramMessageVideo Func);

        /// <summary>
        /// New chat hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnNewChat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnNewChat(string ID, OnTelegramNewChat Func);

        /// <summary>
        /// Callback query hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_OnNewCallbackQuery", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_OnNewCallbackQuery(string ID, OnTelegramNewCallbackQuery Func);

        // Plugin - velrivex TDLibTelegram
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_Clear(string ID);

        /// <summary>
        /// Telegram create by ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_Create(string ID);
        /// <summary>
        /// A single bool flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SetActive", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SetActive(string ID, bool Value);

        /// <summary>
        /// Telegram options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_LoadOptions(string ID, string aOptions);

        /// <summary>
        /// Parameterless Telegram finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_Finalize();

        /// <summary>
        /// Passes the request as one string. The int return carries no response body.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_TDLibSend", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_TDLibSend(string ID, string aRequest);

        /// <summary>
        /// Text and rich-text sends share the exact signature of chat ID, text, inline keyboard and
        /// show keyboard strings, and differ only in export.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SendTextMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SendTextMessage(string ID, string aChatId, string aText, string aInlineKeyboard, string aShowKeyboard);
        /// <summary>
        /// Same signature as SendTextMessage.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SendRichTextMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SendRichTextMessage(string ID, string aChatId, string aText, string aInlineKeyboard, string aShowKeyboard);
        /// <summary>
        /// A file path string takes the place of the text.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SendDocumentMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SendDocumentMessage(string ID, string aChatId, string aFilePath, string aInlineKeyboard, string aShowKeyboard);
        /// <summary>
        /// Adds width and height ints before the keyboard strings. The video form below also adds a
        /// 64-bit duration after them.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SendPhotoMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SendPhotoMessage(string ID, string aChatId, string aFilePath, int aWidth, int aHeight, string aInlineKeyboard, string aShowKeyboard);
        /// <summary>
        /// Width, height and a long duration, then the two keyboard strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SendVideoMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SendVideoMessage(string ID, string aChatId, string aFilePath, int aWidth, int aHeight, long aDuration, string aInlineKeyboard, string aShowKeyboard);
        /// <summary>
        /// The invoice travels as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SendInvoiceMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SendInvoiceMessage(string ID, string aChatId, string aInvoice, string aInlineKeyboard, string aShowKeyboard);

        /// <summary>
        /// Group IDs here are 64-bit longs, while chat IDs in this block are strings, so the two
        /// kinds of identifier are not interchangeable at this boundary.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_DeleteSupergroup", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_DeleteSupergroup(string ID, long aGroupId);
        /// <summary>
        /// Takes a long user ID and an int forward limit. AddChatMembers below takes several user
        /// IDs as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_AddChatMember", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_AddChatMember(string ID, string aChatId, long aUserId, int aForwardLimit);
        /// <summary>
        /// User IDs combined in a single string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_AddChatMembers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_AddChatMembers(string ID, string aChatId, string aUserIds);
        /// <summary>
        /// The invite link travels as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_JoinChatByInviteLink", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_JoinChatByInviteLink(string ID, string aLink);
        /// <summary>
        /// Long group ID only.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetBasicGroupFullInfo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetBasicGroupFullInfo(string ID, long aGroupId);
        /// <summary>
        /// Six arguments: long supergroup ID, int filter, query string, int offset and int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetSupergroupMembers", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetSupergroupMembers(string ID, long aSuperGroupId, int aSupergroupMembersFilter, string aSupergroupMembersQuery, int aOffset, int aLimit);
        /// <summary>
        /// String chat ID with a long user ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetChatMember", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetChatMember(string ID, string aChatId, long aUserId);

        /// <summary>
        /// Long user ID only.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_CreateNewSecretChat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_CreateNewSecretChat(string ID, long aUserId);
        /// <summary>
        /// User IDs as one string, then a title.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_CreateNewBasicGroupChat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_CreateNewBasicGroupChat(string ID, string aUserIds, string aTitle);
        /// <summary>
        /// aIsChannel crosses as a BOOL between the title and description strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_CreateNewSupergroupChat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_CreateNewSupergroupChat(string ID, string aTitle, bool aIsChannel, string aDescription);
        /// <summary>
        /// Long user ID and a BOOL force flag.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_CreatePrivateChat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_CreatePrivateChat(string ID, long aUserId, bool aForce);

        /// <summary>
        /// Offset order and offset chat ID are 32-bit ints, while other calls here carry IDs as
        /// 64-bit longs. Values beyond the Int32 range cannot be expressed through this signature.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetChats", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetChats(string ID, int aOffsetOrder, int aOffsetChatId, int aLimit);
        /// <summary>
        /// String chat ID only.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetChat", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetChat(string ID, string aChatId);
        /// <summary>
        /// The from-message ID is a string, followed by int offset and int limit.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetChatHistory", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetChatHistory(string ID, string aChatId, string aFromMessageId, int aOffset, int aLimit);
        /// <summary>
        /// Takes the user ID as an int, while CreatePrivateChat and GetChatMember take it as a
        /// long.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetUser", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetUser(string ID, int aUserId);

        /// <summary>
        /// Server and credentials travel as strings and the port as an int. aHTTPOnly is a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_AddProxyHTTP", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_AddProxyHTTP(string ID, string aServer, int aPort, string aUserName, string aPassword, bool aHTTPOnly);
        /// <summary>
        /// Server, int port and a secret string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_AddProxyMTProto", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_AddProxyMTProto(string ID, string aServer, int aPort, string aSecret);
        /// <summary>
        /// Same as the HTTP form but without the HTTP-only flag.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_AddProxySocks5", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_AddProxySocks5(string ID, string aServer, int aPort, string aUserName, string aPassword);
        /// <summary>
        /// EnableProxy and RemoveProxy take an int proxy number named aID, distinct from the string
        /// ID that names the instance.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_EnableProxy", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_EnableProxy(string ID, int aID);
        /// <summary>
        /// ID only; no proxy number is needed.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_DisableProxy", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_DisableProxy(string ID);
        /// <summary>
        /// Int proxy number, as in EnableProxy.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_RemoveProxy", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_RemoveProxy(string ID, int aID);
        /// <summary>
        /// ID only. The int return cannot carry a proxy list.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetProxies", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetProxies(string ID);

        /// <summary>
        /// ID-only logout.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_LogOut", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_LogOut(string ID);
        /// <summary>
        /// Pairs with OnBeforeReadEvent above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SetBeforeReadEvent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SetBeforeReadEvent(string ID, bool aHandled);
        /// <summary>
        /// Pairs with OnAuthenticationCode. The code travels as a string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SetAuthenticationCode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SetAuthenticationCode(string ID, string aCode);
        /// <summary>
        /// Pairs with OnAuthenticationPassword.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SetAuthenticationPassword", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SetAuthenticationPassword(string ID, string aPassword);
        /// <summary>
        /// First and last names as two strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SetRegisterUser", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SetRegisterUser(string ID, string aFirstName, string aLastName);
        /// <summary>
        /// Unlike its neighbours, this takes no instance ID, only a path, so it is not tied to any
        /// one Create.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_SetTDJsonPath", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_SetTDJsonPath(string aPath);

        /// <summary>
        /// String chat ID only.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_GetChatSponsoredMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_GetChatSponsoredMessage(string ID, string aChatId);
        /// <summary>
        /// Message IDs are strings here, like chat IDs, and aForceRead is a BOOL.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexTDLibTelegram_ViewMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexTDLibTelegram_ViewMessage(string ID, string aChatId, string aMessageId, bool aForceRead);

        // Plugin - velrivex WebSockets API WhatsApp
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_OnMessageReceived", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_OnMessageReceived(string ID, OnWhatsAppMessageReceived Func);
        /// <summary>
        /// Sent hook, distinct from the received hook above.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_OnMessageSent", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_OnMessageSent(string ID, OnWhatsAppMessageSent Func);
        /// <summary>
        /// Raw message hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_OnRawMessage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_OnRawMessage(string ID, OnWhatsAppRawMessage Func);
        /// <summary>
        /// Before-subscribe hook. SetAccept below takes a related flag.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_OnBeforeSubscribe", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_OnBeforeSubscribe(string ID, OnWhatsAppBeforeSubscribe Func);
        /// <summary>
        /// WhatsApp exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_OnException(string ID, OnWhatsAppException Func);

        /// <summary>
        /// Clear by ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_Clear(string ID);
        /// <summary>
        /// Create by ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_Create(string ID);
        /// <summary>
        /// Options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Parameterless finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_Finalize();

        /// <summary>
        /// The sends in this block return BSTR strings that the marshaler converts and frees.
        /// aPhoneNumberId is the last argument of every Send call here.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendTest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendTest(string ID, string aTo, string aPhoneNumberId);

        /// <summary>
        /// Recipient, message, then phone number ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageText", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageText(string ID, string aTo, string aMessage, string aPhoneNumberId);
        /// <summary>
        /// Link and caption come before the phone number ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageImage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageImage(string ID, string aTo, string aLink, string aCaption, string aPhoneNumberId);
        /// <summary>
        /// Adds a file-name string after the caption.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageDocument", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageDocument(string ID, string aTo, string aLink, string aCaption, string aFileName, string aPhoneNumberId);
        /// <summary>
        /// Link only, no caption.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageAudio", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageAudio(string ID, string aTo, string aLink, string aPhoneNumberId);
        /// <summary>
        /// Same shape as the audio send.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageVideo", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageVideo(string ID, string aTo, string aLink, string aPhoneNumberId);
        /// <summary>
        /// Same shape as the audio send.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageSticker", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageSticker(string ID, string aTo, string aLink, string aPhoneNumberId);
        /// <summary>
        /// Longitude comes before latitude, and both are strings, so numbers must be converted to
        /// text and kept in this order.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageLocation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageLocation(string ID, string aTo, string aLongitude, string aLatitude, string aName, string aAddress, string aPhoneNumberId);
        /// <summary>
        /// Name, phone and email as three strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageContact", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageContact(string ID, string aTo, string aName, string aPhone, string aEmail, string aPhoneNumberId);
        /// <summary>
        /// The ten row strings are fixed positional arguments, so a list with fewer rows still has
        /// to supply all ten.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageInteractiveList", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageInteractiveList(string ID, string aTo, string aHeader, string aBody, string aFooter, string aButtonText, string aRow1, string aRow2, string aRow3, string aRow4, string aRow5, string aRow6, string aRow7, string aRow8, string aRow9, string aRow10, string aPhoneNumberId);
        /// <summary>
        /// Three button strings in fixed positions after the button text.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageInteractiveButtons", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageInteractiveButtons(string ID, string aTo, string aHeader, string aBody, string aFooter, string aButtonText, string aButton1, string aButton2, string aButton3, string aPhoneNumberId);

        /// <summary>
        /// Template name and language code are separate strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SendMessageTemplate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public static extern String dll_velrivexLibWhatsApp_SendMessageTemplate(string ID, string aTo, string aTemplate, string aLanguageCode, string aPhoneNumberId);

        /// <summary>
        /// Returns a bool marshaled from a 4-byte BOOL, unlike the BSTR-returning sends.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_MarkMessageRead", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern bool dll_velrivexLibWhatsApp_MarkMessageRead(string ID, string aMessageId, string aPhoneNumberId);
        /// <summary>
        /// SetMarkAsRead, SetHandled and SetAccept each take one flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SetMarkAsRead", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_SetMarkAsRead(string ID, bool aValue);

        /// <summary>
        /// Handled flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SetHandled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_SetHandled(string ID, bool aValue);
        /// <summary>
        /// Accept flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_SetAccept", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_SetAccept(string ID, bool aValue);

        /// <summary>
        /// StartServer and StopServer take only the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_StartServer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_StartServer(string ID);
        /// <summary>
        /// Mirror of StartServer.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexLibWhatsApp_StopServer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexLibWhatsApp_StopServer(string ID);

        // Plugin - velrivex HTTP OAuth 2.0 client
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnAfterAuthorizeCode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnAfterAuthorizeCode(string ID, OnOAuth2ClientAfterAuthorizeCode Func);
        /// <summary>
        /// OAuth2 client registrations come in before, after and error triples for the authorize
        /// code, access token and refresh token.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnBeforeAuthorizeCode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnBeforeAuthorizeCode(string ID, OnOAuth2ClientBeforeAuthorizeCode Func);
        /// <summary>
        /// Error hook for the authorize-code step.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnErrorAuthorizeCode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnErrorAuthorizeCode(string ID, OnOAuth2ClientErrorAuthorizeCode Func);
        /// <summary>
        /// After hook for the access-token step.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnAfterAccessToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnAfterAccessToken(string ID, OnOAuth2ClientAfterAccessToken Func);

        /// <summary>
        /// Before hook for the access-token step.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnBeforeAccessToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnBeforeAccessToken(string ID, OnOAuth2ClientBeforeAccessToken Func);
        /// <summary>
        /// Error hook for the access-token step.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnErrorAccessToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnErrorAccessToken(string ID, OnOAuth2ClientErrorAccessToken Func);

        /// <summary>
        /// After hook for the refresh-token step.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnAfterRefreshToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnAfterRefreshToken(string ID, OnOAuth2ClientAfterRefreshToken Func);

        /// <summary>
        /// Before hook for the refresh-token step.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnBeforeRefreshToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnBeforeRefreshToken(string ID, OnOAuth2ClientBeforeRefreshToken Func);
        /// <summary>
        /// Error hook for the refresh-token step.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnErrorRefreshToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnErrorRefreshToken(string ID, OnOAuth2ClientErrorRefreshToken Func);

        /// <summary>
        /// HTTP response hook with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnHTTPResponse", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnHTTPResponse(string ID, OnOAuth2ClientHTTPResponse Func);

        /// <summary>
        /// OAuth2 client exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_OnException(string ID, OnOAuth2ClientException Func);
        /// <summary>
        /// OAuth2 client options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Parameterless OAuth2 client finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_Finalize();

        /// <summary>
        /// Start and Stop take only the ID. Refresh passes a refresh-token string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_Start", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_Start(string ID);
        /// <summary>
        /// The refresh token travels as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_Refresh", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_Refresh(string ID, string aRefresh_Token);
        /// <summary>
        /// Mirror of Start.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_Stop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_Stop(string ID);

        /// <summary>
        /// Handled flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_SetHandled", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_SetHandled(string ID, bool aValue);

        /// <summary>
        /// This and the next three setters each take one value. SetCode's value is an int, while
        /// the others are strings.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_SetURL", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_SetURL(string ID, string aValue);
        /// <summary>
        /// Parameters as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_SetParameters", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_SetParameters(string ID, string aValue);
        /// <summary>
        /// The int value sets the code.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_SetCode", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_SetCode(string ID, int aValue);
        /// <summary>
        /// Text value as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_OAuth2_SetText", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_OAuth2_SetText(string ID, string aValue);

        // Plugin - velrivex HTTP OAuth 2.0 Server
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_OnBeforeDispatchPage", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_OnBeforeDispatchPage(string ID, OnOAuth2BeforeDispatchPage Func);

        /// <summary>
        /// OAuth2 server authentication hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_OnAuthentication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_OnAuthentication(string ID, OnOAuth2Authentication Func);
        /// <summary>
        /// Before-request hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_OnBeforeRequest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_OnBeforeRequest(string ID, OnOAuth2BeforeRequest Func);

        /// <summary>
        /// After-access-token hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_OnAfterAccessToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_OnAfterAccessToken(string ID, OnOAuth2AfterAccessToken Func);

        /// <summary>
        /// After-refresh-token hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_OnAfterRefreshToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_OnAfterRefreshToken(string ID, OnOAuth2AfterRefreshToken Func);
        /// <summary>
        /// After-validate hook with its own delegate type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_OnAfterValidateAccessToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_OnAfterValidateAccessToken(string ID, OnOAuth2AfterValidateAccessToken Func);

        /// <summary>
        /// OAuth2 server options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Parameterless OAuth2 server finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_Finalize();

        /// <summary>
        /// Name, redirect URI, client ID and secret travel as four strings. UnRegisterApp below
        /// takes only the name.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_RegisterApp", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_RegisterApp(string ID, string aName, string aRedirectURI, string aClientId, string aClientSecret);
        /// <summary>
        /// Name only.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_UnRegisterApp", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_UnRegisterApp(string ID, string aName);

        /// <summary>
        /// SetIsValid, SetAuthenticated and SetCancel are flags, while SetHTML passes a string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_SetIsValid", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_SetIsValid(string ID, bool aValue);
        /// <summary>
        /// Authenticated flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_SetAuthenticated", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_SetAuthenticated(string ID, bool aValue);
        /// <summary>
        /// HTML as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_SetHTML", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_SetHTML(string ID, string aValue);
        /// <summary>
        /// Cancel flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_SetCancel", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_SetCancel(string ID, bool aValue);
        /// <summary>
        /// Takes an app name, the token, a 64-bit expiry value and a refresh token. RemoveToken
        /// takes only the token string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_AddToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_AddToken(string ID, string aAppName, string aToken, long aExpires, string aRefreshToken);
        /// <summary>
        /// Token string only.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_OAuth2_RemoveToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_OAuth2_RemoveToken(string ID, string aToken);

        // Plugin - velrivex HTTP JWT client
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_JWT_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_JWT_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Parameterless JWT client finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSClient_HTTP_JWT_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSClient_HTTP_JWT_Finalize();

        // Plugin - velrivex HTTP JWT Server
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_OnAfterValidateToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_OnAfterValidateToken(string ID, OnJWTAfterValidateToken Func);
        /// <summary>
        /// JWT before-request hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_OnBeforeRequest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_OnBeforeRequest(string ID, OnJWTBeforeRequest Func);
        /// <summary>
        /// Before-signature hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_OnBeforeValidateSignature", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_OnBeforeValidateSignature(string ID, OnJWTBeforeValidateSignature Func);
        /// <summary>
        /// Before-validate hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_OnBeforeValidateToken", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_OnBeforeValidateToken(string ID, OnJWTBeforeValidateToken Func);
        /// <summary>
        /// JWT exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_OnException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_OnException(string ID, OnJWTException Func);

        /// <summary>
        /// JWT server options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Parameterless JWT server finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_Finalize();

        /// <summary>
        /// SetValid and SetCancel are flags, and SetSecret passes a string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_SetValid", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_SetValid(string ID, bool aValue);
        /// <summary>
        /// Secret as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_SetSecret", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_SetSecret(string ID, string aValue);
        /// <summary>
        /// Cancel flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_HTTP_JWT_SetCancel", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_HTTP_JWT_SetCancel(string ID, bool aValue);

        // Plugin - velrivex RTCMultiConnection
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_API_RTCMUltiConnection_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_API_RTCMUltiConnection_Clear(string ID);
        /// <summary>
        /// RTCMUltiConnection create by ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_API_RTCMUltiConnection_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_API_RTCMUltiConnection_Create(string ID);
        /// <summary>
        /// Options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_API_RTCMUltiConnection_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_API_RTCMUltiConnection_LoadOptions(string ID, string aOptions);
        /// <summary>
        /// Parameterless finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_API_RTCMUltiConnection_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_API_RTCMUltiConnection_Finalize();
        /// <summary>
        /// Passes a server's ID as a second string, mirroring SetClient in the client API blocks.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexWSServer_API_RTCMUltiConnection_SetServer", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexWSServer_API_RTCMUltiConnection_SetServer(string ID, string IDServer);



        // TURN Server
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_Clear(string ID);
        /// <summary>
        /// TURN server create by ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_Create(string ID);
        /// <summary>
        /// Parameterless TURN server finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_Finalize();

        /// <summary>
        /// Start and Stop take only the ID, with no type argument.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_Start", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_Start(string ID);
        /// <summary>
        /// Mirror of Start.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_Stop", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_Stop(string ID);
        /// <summary>
        /// TURN server options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_LoadOptions(string ID, string aOptions);

        /// <summary>
        /// SetReject, SetPassword and SetAccept pair by name with the authorization and allocation
        /// hooks below.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_SetReject", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_SetReject(string ID, bool aReject);
        /// <summary>
        /// Password as one string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_SetPassword", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_SetPassword(string ID, string aPassword);
        /// <summary>
        /// Accept flag for the ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_SetAccept", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_SetAccept(string ID, bool aAccept);

        /// <summary>
        /// STUN exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnSTUNException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnSTUNException(string ID, OnSTUNException Func);
        /// <summary>
        /// Request authorization hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnSTUNRequestAuthorization", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnSTUNRequestAuthorization(string ID, OnSTUNRequestAuthorization Func);
        /// <summary>
        /// Request error hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnSTUNRequestError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnSTUNRequestError(string ID, OnSTUNRequestError Func);
        /// <summary>
        /// Request success hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnSTUNRequestSuccess", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnSTUNRequestSuccess(string ID, OnSTUNRequestSuccess Func);

        /// <summary>
        /// Before-allocate hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnTURNBeforeAllocate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnTURNBeforeAllocate(string ID, OnTURNBeforeAllocate Func);
        /// <summary>
        /// Channel-data-discarded hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnTURNChannelDataDiscarded", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnTURNChannelDataDiscarded(string ID, OnTURNChannelDataDiscarded Func);
        /// <summary>
        /// Create-allocation hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnTURNCreateAllocation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnTURNCreateAllocation(string ID, OnTURNCreateAllocation Func);
        /// <summary>
        /// Delete-allocation hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnTURNDeleteAllocation", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnTURNDeleteAllocation(string ID, OnTURNDeleteAllocation Func);
        /// <summary>
        /// Message-discarded hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNServer_OnTURNMessageDiscarded", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNServer_OnTURNMessageDiscarded(string ID, OnTURNMessageDiscarded Func);

        // TURN Client
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_Clear", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_Clear(string ID);
        /// <summary>
        /// TURN client create by ID.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_Create", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_Create(string ID);
        /// <summary>
        /// Parameterless TURN client finalize.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_Finalize", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_Finalize();

        /// <summary>
        /// TURN client options string.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_LoadOptions", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_LoadOptions(string ID, string aOptions);

        /// <summary>
        /// ID-only send request.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_SendRequest", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_SendRequest(string ID);
        /// <summary>
        /// ID-only allocate.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_Allocate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_Allocate(string ID);
        /// <summary>
        /// Lifetime is an int whose unit is not stated.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_Refresh", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_Refresh(string ID, int aLifeTime);

        /// <summary>
        /// Indications address a peer by IP string and int port. The text and byte forms differ
        /// only in the data argument type.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_SendIndication_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_SendIndication_Text(string ID, string aPeerIP, int aPeerPort, string aData);
        /// <summary>
        /// The byte array is pinned and passed with no length argument.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_SendIndication_Bytes", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_SendIndication_Bytes(string ID, string aPeerIP, int aPeerPort, byte[] aData);

        /// <summary>
        /// Channel data addresses a numeric channel rather than a peer address. ChannelBind below
        /// takes the peer IP and port.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_SendChannelData_Text", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_SendChannelData_Text(string ID, int aChannelID, string aData);
        /// <summary>
        /// Byte form, with an int channel and no length argument.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_SendChannelData_Bytes", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_SendChannelData_Bytes(string ID, int aChannelID, byte[] aData);

        /// <summary>
        /// Peer IP string and int port.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_ChannelBind", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_ChannelBind(string ID, string aPeerIP, int aPeerPort);
        /// <summary>
        /// Names the peer by IP only, with no port.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_CreatePermission", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_CreatePermission(string ID, string aPeerIP);

        /// <summary>
        /// TURN client STUN exception hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnSTUNException", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnSTUNException(string ID, OnSTUNException Func);
        /// <summary>
        /// STUN response error hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnSTUNResponseError", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnSTUNResponseError(string ID, OnSTUNResponseError Func);
        /// <summary>
        /// STUN response success hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnSTUNResponseSuccess", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnSTUNResponseSuccess(string ID, OnSTUNResponseSuccess Func);

        /// <summary>
        /// Before-send hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnSTUNBeforeSend", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnSTUNBeforeSend(string ID, OnSTUNBeforeSend Func);

        /// <summary>
        /// Allocate hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnTURNAllocate", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnTURNAllocate(string ID, OnTURNAllocate Func);
        /// <summary>
        /// Channel-bind hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnTURNChannelBind", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnTURNChannelBind(string ID, OnTURNChannelBind Func);
        /// <summary>
        /// Channel-data hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnTURNChannelData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnTURNChannelData(string ID, OnTURNChannelData Func);
        /// <summary>
        /// Create-permission hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnTURNCreatePermission", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnTURNCreatePermission(string ID, OnTURNCreatePermission Func);
        /// <summary>
        /// Data-indication hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnTURNDataIndication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnTURNDataIndication(string ID, OnTURNDataIndication Func);
        /// <summary>
        /// ICMP-indication hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnTURNICMPIndication", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnTURNICMPIndication(string ID, OnTURNICMPIndication Func);
        /// <summary>
        /// Refresh hook.
        /// </summary>
        [DllImport(CS_DLL_NAME, EntryPoint = "velrivexP2PTURNClient_OnTURNRefresh", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int dll_velrivexP2PTURNClient_OnTURNRefresh(string ID, OnTURNRefresh Func);
    }
}
