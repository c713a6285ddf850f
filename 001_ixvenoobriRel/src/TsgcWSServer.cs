/*
 * Configures a WebSocket server on top of TsgcTCPServer and turns authentication and load-balancer
 * notifications into .NET events. DoInitialize hands a stored delegate for each notification to
 * obriRel.Instance, but only for events that already have a subscriber at that moment. When a
 * registered callback fires, its connection text goes through GetConnection to become a
 * TsgcWSConnectionServer tagged with this server's ID. A Do...Event method then either calls the
 * handler directly or runs it on MainThreadContext through a TsgcWSConnectionServerSync holder.
 * The handler's verdict on the two authentication events goes back through
 * Server_SetAuthentication or Server_SetUnknownAuthentication, and LoadOptions flattens every
 * option object into bracketed key=value sections appended to the base class text.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ixveno.obriRel
{
    /// <summary>
    /// Every call into obriRel.Instance passes this server's ID as its last argument, so the same
    /// ID ties registrations, counts and authentication replies to this particular server.
    /// </summary>
    public class TsgcWSServer : TsgcTCPServer
    {

        /// <summary>
        /// Authenticated is passed by ref; the value the handler leaves in it is the one reported
        /// back through Server_SetAuthentication.
        /// </summary>
        public delegate void TsgcWSAuthenticationEvent(TsgcWSConnection Connection, string User, string Password,
            ref bool Authenticated);
        public delegate void TsgcWSLoadBalancerConnectEvent(TsgcWSConnection Connection);
        public delegate void TsgcWSLoadBalancerDisconnectEvent(TsgcWSConnection Connection, int Code);
        public delegate void TsgcWSLoadBalancerErrorEvent(string Error);
        /// <summary>
        /// AuthType and AuthData are inputs only, while User, Password and Authenticated are by ref
        /// so a handler can both accept the request and supply the credentials it resolved.
        /// </summary>
        public delegate void TsgcWSUnknownAuthenticationEvent(TsgcWSConnection Connection, string AuthType,
            string AuthData, ref string User, ref string Password, ref bool Authenticated);

        /// <summary>
        /// Delegate instances built in DoInitialize and handed to obriRel.Instance; keeping them in
        /// fields keeps them referenced by this server after the registration call returns, rather
        /// than leaving them as temporaries.
        /// </summary>
        protected OnAuthentication OnAuthenticationCallback;
        protected OnUnknownAuthentication OnUnknownAuthenticationCallback;
        protected OnLoadBalancerConnect OnLoadBalancerConnectCallback;
        protected OnLoadBalancerDisconnect OnLoadBalancerDisconnectCallback;
        protected OnLoadBalancerError OnLoadBalancerErrorCallback;

		/// <summary>
		/// Option groups are created once in the constructor and exposed through settable
		/// properties; LoadOptions reads whichever objects the properties hold when it runs.
		/// </summary>
		private TsgcWSAuthenticationServer_Options authentication;
        private TsgcWSExtensions extensions;
        private TsgcWSFallBack_Options fallBack;
        private TsgcWSHeartBeat_Options heartBeat;
        private TsgcWSIOHandler_Options iOHandlerOptions;
        private TsgcWSLoadBalancerServer_Options loadBalancer;
        private TsgcWSOptionsServer options;
        private TsgcWSQueueOptions queueOptions;
        private TsgcWSSecurity_Options securityOptions;
        private TsgcWSSpecifications specifications;
        private TsgcWSHTTP2Server_Options http2Options;
        private TsgcWSHTTPUploadFiles httpUploadFiles;

		/// <summary>
		/// Every option group is non-null after construction, which LoadOptions relies on because
		/// it dereferences each of them without checks.
		/// </summary>
		public TsgcWSServer()
            : base()
        {
			authentication = new TsgcWSAuthenticationServer_Options();
            // The three authentication modes are set explicitly here, leaving Basic off and
            // Session and URL on, whatever the option object's own constructor chose.
            authentication.Basic.Enabled = false; //default
            authentication.Session.Enabled = true; //default
            authentication.URL.Enabled = true; //default
            extensions = new TsgcWSExtensions();
            fallBack = new TsgcWSFallBack_Options();
            heartBeat = new TsgcWSHeartBeat_Options();
            iOHandlerOptions = new TsgcWSIOHandler_Options();
            loadBalancer = new TsgcWSLoadBalancerServer_Options();
            options = new TsgcWSOptionsServer();
            queueOptions = new TsgcWSQueueOptions();
            securityOptions = new TsgcWSSecurity_Options();
            specifications = new TsgcWSSpecifications();
            http2Options = new TsgcWSHTTP2Server_Options();
            httpUploadFiles = new TsgcWSHTTPUploadFiles();
        }

        /// <summary>
        /// Builds a fresh connection object for every notification: nothing is cached, so two
        /// events for the same peer give two distinct instances.
        /// </summary>
        protected override TsgcWSConnection GetConnection(string Connection)
        {
            TsgcWSConnectionServer oInstance = new TsgcWSConnectionServer();

            // The connection arrives as one string, and ReadText fills the new object's fields
            // from it.
            oInstance.ReadText(Connection);

            // Stamping ServerID lets handlers tell which server raised the event when several
            // servers share handlers.
            oInstance.ServerID = ID;

            return oInstance;
        }

        /// <summary>
        /// Order matters here: the OAuth2 and JWT components attached to Authentication are
        /// initialized before the base class, then callbacks are created and registered.
        /// </summary>
        protected internal override void DoInitialize()
        {
            // OAuth2 and JWT are optional references; when null they are skipped here and written
            // as an empty value by LoadOptions.
            if (Authentication.OAuth.OAuth2 != null)
            {
                Authentication.OAuth.OAuth2.DoInitialize();
            }
            if (Authentication.JWT.JWT != null)
            {
                Authentication.JWT.JWT.DoInitialize();
            }
            // The base class runs before callback registration, so anything it sets up is in place
            // before obriRel.Instance can call back into this server.
            base.DoInitialize();

            // All five delegates are created every time, even for events nobody subscribed to, but
            // only some of them are registered below.
            OnAuthenticationCallback = new OnAuthentication(OnAuthenticationEvent);
            OnUnknownAuthenticationCallback = new OnUnknownAuthentication(OnUnknownAuthenticationEvent);
            OnLoadBalancerConnectCallback = new OnLoadBalancerConnect(OnLoadBalancerConnectEvent);
            OnLoadBalancerDisconnectCallback = new OnLoadBalancerDisconnect(OnLoadBalancerDisconnectEvent);
            OnLoadBalancerErrorCallback = new OnLoadBalancerError(OnLoadBalancerErrorEvent);

            // Registration depends on a subscriber existing now: a handler attached after
            // DoInitialize is never registered and so never fires, unless DoInitialize runs again.
            if (this.OnAuthentication != null) obriRel.Instance.Server_OnAuthentication(OnAuthenticationCallback, ID);
            if (this.OnUnknownAuthentication != null) obriRel.Instance.Server_OnUnknownAuthentication(OnUnknownAuthenticationCallback, ID);
            if (this.OnLoadBalancerConnect != null) obriRel.Instance.Server_OnLoadBalancerConnect(OnLoadBalancerConnectCallback, ID);
            if (this.OnLoadBalancerDisconnect != null) obriRel.Instance.Server_OnLoadBalancerDisconnect(OnLoadBalancerDisconnectCallback, ID);
            if (this.OnLoadBalancerError != null) obriRel.Instance.Server_OnLoadBalancerError(OnLoadBalancerErrorCallback, ID);
        }

        /// <summary>
        /// Raised from the Do...Event methods; which thread the handler runs on depends on
        /// NotifyEvents and MainThreadContext.
        /// </summary>
        public event TsgcWSAuthenticationEvent OnAuthentication = null;
        public event TsgcWSUnknownAuthenticationEvent OnUnknownAuthentication = null;
        public event TsgcWSLoadBalancerConnectEvent OnLoadBalancerConnect = null;
        public event TsgcWSLoadBalancerDisconnectEvent OnLoadBalancerDisconnect = null;
        public event TsgcWSLoadBalancerErrorEvent OnLoadBalancerError = null;

		//SERVER Options
        protected internal override string LoadOptions()
        {
#pragma warning disable IDE0028 // Simplify collection initialization
            // Produces one section per option group, each headed "[" + ID + ".Server.<group>]" and
            // followed by key=value lines. Booleans become 1 or 0 and enums become their integer
            // value. For ID "srv1" with authentication enabled, the first two entries are
            // "[srv1.Server.Authentication]" and "Enabled=1". Section names are emitted exactly as
            // written, including QueueOptons.
            TsgcArrayList oOptions = new TsgcArrayList();
#pragma warning restore IDE0028 // Simplify collection initialization
            oOptions.Add("[" + ID + ".Server.Authentication]");
            oOptions.Add("Enabled=" + (Authentication.Enabled ? "1" : "0"));
            oOptions.Add("AllowNonAuth=" + (Authentication.AllowNonAuth ? "1" : "0"));
            oOptions.Add("AuthUsers=" + Authentication.AuthUsers);
            oOptions.Add("[" + ID + ".Server.Authentication.Basic]");
            oOptions.Add("Enabled=" + (Authentication.Basic.Enabled ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.Authentication.URL]");
            oOptions.Add("Enabled=" + (Authentication.URL.Enabled ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.Authentication.Session]");
            oOptions.Add("Enabled=" + (Authentication.Session.Enabled ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.Authentication.OAuth]");
            // Only the ID of the linked OAuth2 component is written, not its settings; when no
            // component is linked the line is "OAuth2=" with an empty value.
            oOptions.Add("OAuth2=" + ((Authentication.OAuth.OAuth2 != null) ? Authentication.OAuth.OAuth2.ID : ""));
            oOptions.Add("[" + ID + ".Server.Authentication.JWT]");
            oOptions.Add("JWT=" + ((Authentication.JWT.JWT != null) ? Authentication.JWT.JWT.ID : ""));
            oOptions.Add("[" + ID + ".Server.Extensions.DeflateFrame]");
            oOptions.Add("Enabled=" + (Extensions.DeflateFrame.Enabled ? "1" : "0"));
            oOptions.Add("WindowBits=" + Extensions.DeflateFrame.WindowBits);
            oOptions.Add("[" + ID + ".Server.Extensions.PerMessage_Deflate]");
            oOptions.Add("Enabled=" + (Extensions.PerMessage_Deflate.Enabled ? "1" : "0"));
            oOptions.Add("ClientMaxWindowBits=" + Extensions.PerMessage_Deflate.ClientMaxWindowBits);
            oOptions.Add("ClientNoContextTakeOver=" + (Extensions.PerMessage_Deflate.ClientNoContextTakeOver ? "1" : "0"));
            oOptions.Add("MemLevel=" + Extensions.PerMessage_Deflate.MemLevel);
            oOptions.Add("ServerMaxWindowBits=" + Extensions.PerMessage_Deflate.ServerMaxWindowBits);
            oOptions.Add("ServerNoContextTakeOver=" + (Extensions.PerMessage_Deflate.ServerNoContextTakeOver ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.FallBack.Flash]");
            oOptions.Add("Enabled=" + (FallBack.Flash.Enabled ? "1" : "0"));
            oOptions.Add("Domain=" + FallBack.Flash.Domain);
            oOptions.Add("Ports=" + FallBack.Flash.Ports);
            oOptions.Add("[" + ID + ".Server.FallBack.ServerSentEvents]");
            oOptions.Add("Enabled=" + (FallBack.ServerSentEvents.Enabled ? "1" : "0"));
            oOptions.Add("Retry=" + FallBack.ServerSentEvents.Retry);
            oOptions.Add("[" + ID + ".Server.HeartBeat]");
            oOptions.Add("Enabled=" + (HeartBeat.Enabled ? "1" : "0"));
            oOptions.Add("Interval=" + HeartBeat.Interval);
            oOptions.Add("Timeout=" + HeartBeat.Timeout);
            oOptions.Add("[" + ID + ".Server.IOHandlerOptions]");
            // The enum is cast to int, so the text carries the member's numeric value; reordering
            // that enum changes what is written.
            oOptions.Add("IOHandlerType=" + ((int)IOHandlerOptions.IOHandlerType));
            oOptions.Add("[" + ID + ".Server.IOHandlerOptions.IOCP]");
            oOptions.Add("IOCPThreads=" + IOHandlerOptions.IOCP.IOCPThreads);
            oOptions.Add("WorkOpThreads=" + IOHandlerOptions.IOCP.WorkOpThreads);
            oOptions.Add("TimeOut=" + IOHandlerOptions.IOCP.TimeOut);
            oOptions.Add("[" + ID + ".Server.LoadBalancer]");
            oOptions.Add("Enabled=" + (LoadBalancer.Enabled ? "1" : "0"));
            oOptions.Add("AutoRegisterBindings=" + (LoadBalancer.AutoRegisterBindings ? "1" : "0"));
            oOptions.Add("AutoRestart=" + (LoadBalancer.AutoRestart));
            oOptions.Add("Bindings=" + LoadBalancer.Bindings);
            oOptions.Add("Guid=" + LoadBalancer.Guid);
            oOptions.Add("Host=" + LoadBalancer.Host);
            oOptions.Add("Port=" + LoadBalancer.Port);
            oOptions.Add("[" + ID + ".Server.Options]");
            oOptions.Add("CleanDisconnect=" + (Options.CleanDisconnect ? "1" : "0"));
            oOptions.Add("FragmentedMessages=" + ((int)Options.FragmentedMessages));
            oOptions.Add("HTMLFiles=" + (Options.HTMLFiles ? "1" : "0"));
            oOptions.Add("JavascriptFiles=" + (Options.JavascriptFiles ? "1" : "0"));
            oOptions.Add("ValidateUTF8=" + (Options.ValidateUTF8 ? "1" : "0"));
            oOptions.Add("RaiseDisconnectExceptions=" + (Options.RaiseDisconnectExceptions ? "1" : "0"));
            oOptions.Add("ReadTimeOut=" + (Options.ReadTimeOut));
            oOptions.Add("WriteTimeOut=" + (Options.WriteTimeOut));
            oOptions.Add("[" + ID + ".Server.QueueOptons.Binary]");
            oOptions.Add("Level=" + ((int)QueueOptions.Binary.Level));
            oOptions.Add("[" + ID + ".Server.QueueOptons.Ping]");
            oOptions.Add("Level=" + ((int)QueueOptions.Ping.Level));
            oOptions.Add("[" + ID + ".Server.QueueOptons.Text]");
            oOptions.Add("Level=" + ((int)QueueOptions.Text.Level));
            oOptions.Add("[" + ID + ".Server.SecurityOptions]");
            oOptions.Add("OriginsAllowed=" + SecurityOptions.OriginsAllowed);
            oOptions.Add("[" + ID + ".Server.Specifications]");
            oOptions.Add("RFC6455=" + (Specifications.RFC6455 ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.Specifications.Drafts]");
            oOptions.Add("Hixie76=" + (Specifications.Drafts.Hixie76 ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.HTTP2Options]");
            oOptions.Add("Enabled=" + (HTTP2Options.Enabled ? "1" : "0"));
            oOptions.Add("FragmentedData=" + ((int)HTTP2Options.FragmentedData));
            oOptions.Add("[" + ID + ".Server.HTTP2Options.Settings]");
            oOptions.Add("EnablePush=" + (HTTP2Options.Settings.EnablePush ? "1" : "0"));
            oOptions.Add("HeaderTableSize=" + HTTP2Options.Settings.HeaderTableSize);
            oOptions.Add("InitialWindowSize=" + HTTP2Options.Settings.InitialWindowSize);
            oOptions.Add("MaxConcurrentStreams=" + HTTP2Options.Settings.MaxConcurrentStreams);
            oOptions.Add("MaxFrameSize=" + HTTP2Options.Settings.MaxFrameSize);
            oOptions.Add("MaxHeaderListSize=" + HTTP2Options.Settings.MaxHeaderListSize);
            oOptions.Add("[" + ID + ".Server.HTTP2Options.Events]");
            oOptions.Add("OnConnect=" + (HTTP2Options.Events.OnConnect ? "1" : "0"));
            oOptions.Add("OnDisconnect=" + (HTTP2Options.Events.OnDisconnect ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.HTTP2Options.AltSvc]");
            oOptions.Add("Enabled=" + (HTTP2Options.AltSvc.Enabled ? "1" : "0"));
            oOptions.Add("[" + ID + ".Server.HTTPUploadFiles]");
            oOptions.Add("MinSize=" + HTTPUploadFiles.MinSize);
            oOptions.Add("RemoveBoundaries=" + (HTTPUploadFiles.RemoveBoundaries ? "1" : "0"));
            oOptions.Add("SaveDirectory=" + HTTPUploadFiles.SaveDirectory);
            oOptions.Add("StreamType=" + ((int)HTTPUploadFiles.StreamType));

            // The base class's sections come first and this server's follow, so the combined text
            // is the TCP-level options followed by the WebSocket-level ones.
            return base.LoadOptions() + oOptions.Text();
        }

		/// <summary>Register Websocket protocol.</summary>
        public void RegisterProtocol(string Protocol)
        {
            // Forwards the protocol name with this server's ID; any validation of the name is left
            // to obriRel.Instance.
            obriRel.Instance.Server_RegisterProtocol(Protocol, ID);
        }

        /// <summary>UnRegister Websocket protocol.</summary>
        public void UnRegisterProtocol(string Protocol)
        {
            obriRel.Instance.Server_UnRegisterProtocol(Protocol, ID);
        }

        /// <summary>Returns connections count.</summary>
        public int Count()
        {
            // The count comes from obriRel.Instance for this server's ID on every call; nothing is
            // kept on the .NET side.
            return obriRel.Instance.Server_Count(ID);
        }

        /// <summary>
        /// Runs on MainThreadContext through Send. It unpacks the holder, raises
        /// OnUnknownAuthentication, then writes User, Password and Authenticated back into the same
        /// holder so the waiting caller can read them once Send returns.
        /// </summary>
        void DoUnknownAuthenticationEvent(object state)
        {
            TsgcWSConnection oConnection = (state as TsgcWSConnectionServerSync).Connection;
            Boolean vAuthenticated = (state as TsgcWSConnectionServerSync).Authenticated;
			String vAuthType = (state as TsgcWSConnectionServerSync).AuthType;
			String vAuthData = (state as TsgcWSConnectionServerSync).AuthData;
			String vUser = (state as TsgcWSConnectionServerSync).User;
            String vPassword = (state as TsgcWSConnectionServerSync).Password;

            // The ?. guards against the handler being removed between the check in the caller and
            // this call on the other thread.
            this.OnUnknownAuthentication?.Invoke(oConnection,
                                                              vAuthType,
                                                              vAuthData,
                                                              ref vUser,
                                                              ref vPassword,
                                                              ref vAuthenticated);

            (state as TsgcWSConnectionServerSync).Authenticated = vAuthenticated;
            (state as TsgcWSConnectionServerSync).User = vUser;
            (state as TsgcWSConnectionServerSync).Password = vPassword;
        }

        /// <summary>
        /// Returns without reporting anything when no handler is attached or the connection is
        /// null, so Server_SetUnknownAuthentication is never called in those cases.
        /// </summary>
        protected virtual void DoUnknownAuthenticationEvent(TsgcWSConnection Connection, String AuthType,
			String AuthData, String User, String Password, Boolean Authenticated)
        {
            // With no subscriber this callback is normally never registered, so this check mainly
            // covers a handler removed after DoInitialize.
            if (this.OnUnknownAuthentication == null) return;
            if (Connection == null) return;

            try
            {
                //VAR
                Boolean vAuthenticated = Authenticated;
                String vAuthType = AuthType;
                String vAuthData = AuthData;
                String vUser = User;
                String vPassword = Password;
                // Called directly on the current thread when NotifyEvents is neNoSync or no
                // MainThreadContext exists. Every other mode uses Send, never Post, because the
                // result must be known before it can be reported.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    this.OnUnknownAuthentication?.Invoke(Connection,
                                                              AuthType,
                                                              AuthData,
                                                              ref vUser,
                                                              ref vPassword,
                                                              ref vAuthenticated);
                }
                else
                {
                    // The holder carries inputs to the other thread and carries the handler's
                    // by-ref outputs back, since ref locals cannot cross a SendOrPostCallback.
                    TsgcWSConnectionServerSync oConnection = new TsgcWSConnectionServerSync
                    {
                        Connection = Connection,
                        AuthType = AuthType,
                        AuthData = AuthData,
                        User = User,
                        Password = Password,
                        Authenticated = Authenticated
                    };

                    // Send blocks until DoUnknownAuthenticationEvent(object) has finished on the
                    // context, so the reads that follow see the handler's values.
                    MainThreadContext.Send(new SendOrPostCallback(DoUnknownAuthenticationEvent), oConnection);

                    // AuthType and AuthData are not read back, because the handler cannot change
                    // them.
                    vAuthenticated = oConnection.Authenticated;
                    vUser = oConnection.User;
                    vPassword = oConnection.Password;
                }

                // Reached on both paths. If the handler left its ref arguments alone, the original
                // User, Password and Authenticated are echoed back unchanged.
                obriRel.Instance.Server_SetUnknownAuthentication(vUser, vPassword, vAuthenticated, ID);
            }
            catch (Exception E)
            {
                // An exception anywhere before the report skips Server_SetUnknownAuthentication
                // and is routed, with the connection, to DoExceptionEvent.
                DoExceptionEvent(Connection, E);
            }
        }

        /// <summary>
        /// Entry point registered with obriRel.Instance; LPWStr marshals each string as a
        /// null-terminated UTF-16 pointer. The connection text is parsed before any handler check,
        /// so it is parsed even when the event is then dropped.
        /// </summary>
        protected virtual void OnUnknownAuthenticationEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection,
            [MarshalAs(UnmanagedType.LPWStr)] string AuthType, [MarshalAs(UnmanagedType.LPWStr)] string AuthData,
            [MarshalAs(UnmanagedType.LPWStr)] string User, [MarshalAs(UnmanagedType.LPWStr)] string Password,
            bool Authenticated)
        {
            DoUnknownAuthenticationEvent(GetConnection(Connection), AuthType, AuthData, User, Password,
                Authenticated);
        }

        /// <summary>
        /// Main-thread half of DoAuthenticationEvent. Only Authenticated is written back, since
        /// User and Password are plain inputs for this event.
        /// </summary>
        void DoAuthenticationEvent(object state)
        {
            TsgcWSConnection oConnection = (state as TsgcWSConnectionServerSync).Connection;
            Boolean vAuthenticated = (state as TsgcWSConnectionServerSync).Authenticated;
            string vUser = (state as TsgcWSConnectionServerSync).User;
            string vPassword = (state as TsgcWSConnectionServerSync).Password;

            // The ?. covers a handler that was detached after the caller's null check but before
            // this runs on the context.
            this.OnAuthentication?.Invoke(oConnection,
                                                       vUser,
                                                       vPassword,
                                                       ref vAuthenticated);

            (state as TsgcWSConnectionServerSync).Authenticated = vAuthenticated;
        }

        /// <summary>
        /// Same flow as the unknown-authentication path, but only the boolean verdict is reported.
        /// With no handler or a null connection, nothing is reported.
        /// </summary>
        protected virtual void DoAuthenticationEvent(TsgcWSConnection Connection, string User, string Password,
            bool Authenticated)
        {
            if (this.OnAuthentication == null) return;
            if (Connection == null) return;

            try
            { //VAR
                Boolean vAuthenticated = Authenticated;
                // Any mode other than neNoSync with a context present goes through Send, so the
                // handler always finishes before the verdict is reported.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    this.OnAuthentication?.Invoke(Connection,
                                                               User,
                                                               Password,
                                                               ref vAuthenticated);
                }
                else
                {
                    // Authenticated is seeded from vAuthenticated, so a handler that does not
                    // touch it passes the incoming value straight through.
                    TsgcWSConnectionServerSync oConnection = new TsgcWSConnectionServerSync
                    {
                        Connection = Connection,
                        User = User,
                        Password = Password,
                        Authenticated = vAuthenticated
                    };

                    // Send waits for DoAuthenticationEvent(object) to finish on the context; Post
                    // would return before the handler had set a verdict.
                    MainThreadContext.Send(new SendOrPostCallback(DoAuthenticationEvent), oConnection);

                    vAuthenticated = oConnection.Authenticated;
                }

                // Reports the final verdict. Example: incoming false, and the handler sets it
                // true, so true is sent for this ID.
                obriRel.Instance.Server_SetAuthentication(vAuthenticated, ID);
            }
            catch (Exception E)
            {
                DoExceptionEvent(Connection, E);
            }
        }

        /// <summary>
        /// Entry point registered with obriRel.Instance. UnmanagedType.Bool marshals the flag as a
        /// 4-byte Win32 BOOL, and the strings arrive as UTF-16 pointers.
        /// </summary>
        protected virtual void OnAuthenticationEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection,
            [MarshalAs(UnmanagedType.LPWStr)]string User, [MarshalAs(UnmanagedType.LPWStr)]string Password,
            [MarshalAs(UnmanagedType.Bool)]bool Authenticated)
        {
            DoAuthenticationEvent(GetConnection(Connection), User, Password, Authenticated);
        }

        /// <summary>
        /// Accepts either a sync holder, from the synchronous path, or the bare connection, from
        /// the asynchronous path that posts it unwrapped; the as-casts pick whichever one was
        /// passed.
        /// </summary>
        void DoLoadBalancerConnectEvent(object state)
        {
            TsgcWSConnectionServerSync oSync = state as TsgcWSConnectionServerSync;
            this.OnLoadBalancerConnect?.Invoke(oSync != null ? oSync.Connection : state as TsgcWSConnection);
        }

        /// <summary>
        /// Unlike the authentication events, this one reports nothing back, so it can also be
        /// delivered with Post in asynchronous mode.
        /// </summary>
        protected virtual void DoLoadBalancerConnectEvent(TsgcWSConnection Connection)
        {
            if (this.OnLoadBalancerConnect == null) return;
            if (Connection == null) return;

            try
            {
                // Here the handler is called without ?., and the null check above is what makes
                // that call valid.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    this.OnLoadBalancerConnect(Connection);
                }
                else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                {
                    // Post queues the callback and returns at once, so the handler may run after
                    // this method, and after the caller, have finished.
                    MainThreadContext.Post(new SendOrPostCallback(DoLoadBalancerConnectEvent), Connection);
                }
                else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                {
                    // The synchronous path wraps the connection in a holder even though only the
                    // connection is carried; the object callback handles both forms.
                    TsgcWSConnectionServerSync oConnection = new TsgcWSConnectionServerSync
                    {
                        Connection = Connection
                    };

                    MainThreadContext.Send(new SendOrPostCallback(DoLoadBalancerConnectEvent), oConnection);
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(Connection, E);
            }
        }

        protected virtual void OnLoadBalancerConnectEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection)
        {
            DoLoadBalancerConnectEvent(GetConnection(Connection));
        }

        /// <summary>
        /// Reads Connection and Code from the holder. Both Do paths that reach it, Post and Send,
        /// always pass a TsgcWSConnectionServerSync.
        /// </summary>
        void DoLoadBalancerDisconnectEvent(object state)
        {
            this.OnLoadBalancerDisconnect?.Invoke((state as TsgcWSConnectionServerSync).Connection,
                                                                (state as TsgcWSConnectionServerSync).Code);
        }

        /// <summary>
        /// Code is the disconnect code given by the caller and is passed to the handler unchanged.
        /// </summary>
        protected virtual void DoLoadBalancerDisconnectEvent(TsgcWSConnection Connection, int Code)
        {
            if (this.OnLoadBalancerDisconnect == null) return;
            if (Connection == null) return;

            try
            {
                // The direct path runs the handler on the calling thread; its exceptions are
                // caught below and reported with the connection.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    this.OnLoadBalancerDisconnect(Connection, Code);
                }
                else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                {
                    // Asynchronous mode still needs a holder, because Post carries a single state
                    // object and both the connection and the code must travel.
                    TsgcWSConnectionServerSync oConnection = new TsgcWSConnectionServerSync
                    {
                        Connection = Connection,
                        Code = Code
                    };
                    MainThreadContext.Post(new SendOrPostCallback(DoLoadBalancerDisconnectEvent), oConnection);
                }
                else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                {
                    TsgcWSConnectionServerSync oConnection = new TsgcWSConnectionServerSync
                    {
                        Connection = Connection,
                        Code = Code
                    };
                    MainThreadContext.Send(new SendOrPostCallback(DoLoadBalancerDisconnectEvent), oConnection);
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(Connection, E);
            }
        }

        protected virtual void OnLoadBalancerDisconnectEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int aCode)
        {
            DoLoadBalancerDisconnectEvent(GetConnection(Connection), aCode);
        }

        /// <summary>
        /// Reads the error text from the holder's Text field; this event has no connection.
        /// </summary>
        void DoLoadBalancerErrorEvent(object state)
        {
            this.OnLoadBalancerError?.Invoke((state as TsgcWSConnectionServerSync).Text);
        }

        /// <summary>
        /// No connection check here, since errors are not tied to a connection; a null Error string
        /// is passed on as-is.
        /// </summary>
        protected virtual void DoLoadBalancerErrorEvent(string Error)
        {
            if (this.OnLoadBalancerError == null) return;

            try
            {
                // Same three-way dispatch as the connect and disconnect events: direct, Post in
                // asynchronous mode, or Send in synchronous mode.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    this.OnLoadBalancerError(Error);
                }
                else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                {
                    // The message travels in the holder's Text field, so the object callback can
                    // read it on the context thread.
                    TsgcWSConnectionServerSync oConnection = new TsgcWSConnectionServerSync { Text = Error };
                    MainThreadContext.Post(new SendOrPostCallback(DoLoadBalancerErrorEvent), oConnection);
                }
                else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                {
                    TsgcWSConnectionServerSync oConnection = new TsgcWSConnectionServerSync { Text = Error };
                    MainThreadContext.Send(new SendOrPostCallback(DoLoadBalancerErrorEvent), oConnection);
                }
            }
            catch (Exception E)
            {
                // There is no connection to attach, so the overload that takes only the exception
                // is used.
                DoExceptionEvent(E);
            }
        }

        /// <summary>
        /// Entry point registered with obriRel.Instance; the UTF-16 error text is passed straight
        /// through.
        /// </summary>
        protected virtual void OnLoadBalancerErrorEvent([MarshalAs(UnmanagedType.LPWStr)] string aError)
        {
            DoLoadBalancerErrorEvent(aError);
        }

        /// <summary>
        /// State object passed through SendOrPostCallback. The base type supplies Connection,
        /// Authenticated, Code and Text, and this class adds the credential fields the
        /// authentication events need. One instance is built per dispatched event and read back by
        /// the caller after Send.
        /// </summary>
        protected class TsgcWSConnectionServerSync : TsgcTCPComponent_Base.TsgcWSConnectionSync
        {
            /// <summary>
            /// Plain storage behind the properties below; no validation or copying, so the caller
            /// reads back exactly what the handler assigned.
            /// </summary>
            private String user;
            private String password;
            private String authType;
            private String authData;

            public String User
            {
                get
                {
                    return user;
                }
                set
                {
                    user = value;
                }
            }

            public String Password
            {
                get
                {
                    return password;
                }
                set
                {
                    password = value;
                }
            }

            public String AuthType
            {
                get
                {
                    return authType;
                }
                set
                {
                    authType = value;
                }
            }

            public String AuthData
            {
                get
                {
                    return authData;
                }
                set
                {
                    authData = value;
                }
            }
        }

		/// <summary>
		/// Setters replace the whole option object, and LoadOptions then serializes whatever object
		/// is assigned at the time it runs.
		/// </summary>
		[Description("Authentication Options")]
		[Category("WebSocket Options")]
		[Browsable(true)]
		public TsgcWSAuthenticationServer_Options Authentication
        {
            get
            {
                return authentication;
            }
            set
            {
                this.authentication = value;
            }
        }

        /// <summary>
        /// The DeflateFrame and PerMessage_Deflate settings of this object are what LoadOptions
        /// writes under the Extensions sections.
        /// </summary>
        [Description("WebSocket Extensions")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSExtensions Extensions
        {
            get
            {
                return extensions;
            }
            set
            {
                this.extensions = value;
            }
        }

        [Description("WebSocket FallBack")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSFallBack_Options FallBack
        {
            get
            {
                return fallBack;
            }
            set
            {
                this.fallBack = value;
            }
        }

        [Description("WebSocket HeartBeat")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSHeartBeat_Options HeartBeat
        {
            get
            {
                return heartBeat;
            }
            set
            {
                this.heartBeat = value;
            }
        }

        [Description("WebSocket IOHandler")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSIOHandler_Options IOHandlerOptions
        {
            get
            {
                return iOHandlerOptions;
            }
            set
            {
                this.iOHandlerOptions = value;
            }
        }

        [Description("WebSocket LoadBalancer")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSLoadBalancerServer_Options LoadBalancer
        {
            get
            {
                return loadBalancer;
            }
            set
            {
                this.loadBalancer = value;
            }
        }

        /// <summary>
        /// Holds the timeouts and the message-handling switches written under the Server.Options
        /// section.
        /// </summary>
        [Description("WebSocket Options")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSOptionsServer Options
        {
            get
            {
                return options;
            }
            set
            {
                this.options = value;
            }
        }

        [Description("WebSocket Queue Options")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSQueueOptions QueueOptions
        {
            get
            {
                return queueOptions;
            }
            set
            {
                this.queueOptions = value;
            }
        }

        [Description("WebSocket SecurityOptions")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSSecurity_Options SecurityOptions
        {
            get
            {
                return securityOptions;
            }
            set
            {
                this.securityOptions = value;
            }
        }

        [Description("WebSocket Specifications")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSSpecifications Specifications
        {
            get
            {
                return specifications;
            }
            set
            {
                this.specifications = value;
            }
        }

        [Description("HTTP/2 Options")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSHTTP2Server_Options HTTP2Options
        {
            get
            {
                return http2Options;
            }
            set
            {
                this.http2Options = value;
            }
        }

        /// <summary>
        /// MinSize, RemoveBoundaries, SaveDirectory and StreamType from this object make up the
        /// last section LoadOptions writes.
        /// </summary>
        [Description("HTTP Upload Files")]
        [Category("WebSocket Options")]
        [Browsable(true)]
        public TsgcWSHTTPUploadFiles HTTPUploadFiles
        {
            get
            {
                return httpUploadFiles;
            }
            set
            {
                this.httpUploadFiles = value;
            }
        }

    }
}
