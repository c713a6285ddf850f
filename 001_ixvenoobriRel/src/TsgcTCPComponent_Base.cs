/*
 * Turns the engine's connection callbacks into .NET events. DoInitialize builds one delegate per
 * callback, stores it in a field and runs the DoRegisterOn* hooks. When the engine calls a
 * delegate, the matching On*Event method copies any native bytes, builds a fresh connection object
 * from the connection text through GetConnection, and calls the Do*Event method. That method
 * returns at once when no handler is attached; otherwise DoNotifyEvent runs the handler inline,
 * posts it or sends it to MainThreadContext. Exceptions end in DoExceptionEvent, which dispatches
 * on its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ixveno.obriRel
{
    #region TsgcTCPComponent_Base
    /// <summary>
    /// Connection events shared by clients, servers, protocols and APIs: the engine calls the
    /// nine callbacks kept in the fields below with a connection text; each is turned into a
    /// connection object by GetConnection and raised as the public event on the thread that
    /// NotifyEvents chooses.
    /// </summary>
    public class TsgcTCPComponent_Base : TsgcComponentSync_Base
    {
        #region TsgcWSConnectionSync
        /// <summary>
        /// State object passed through SynchronizationContext.Send; handlers' changes are read
        /// back from it.
        /// </summary>
        protected class TsgcWSConnectionSync
        {
            public TsgcWSConnection Connection { get; set; }
            public string Text { get; set; }
            public bool Handled { get; set; }
            public bool Accept { get; set; }
            public string Protocols { get; set; }
            public string Protocol { get; set; }
            public int Code { get; set; }
            public bool Authenticated { get; set; }
        }
        #endregion

        #region Callbacks
        /// <summary>
        /// Delegates handed to the engine, kept here so they live as long as the component.
        /// </summary>
        protected OnConnect OnConnectCallback;
        protected OnMessage OnMessageCallback;
        protected OnBinary OnBinaryCallback;
        protected OnFragmented OnFragmentedCallback;
        protected OnDisconnect OnDisconnectCallback;
        protected OnError OnErrorCallback;
        protected OnException OnExceptionCallback;
        protected OnHandshake OnHandshakeCallback;
        protected OnBeforeHeartBeat OnBeforeHeartBeatCallback;
        #endregion

        #region Events
        public event TsgcWSConnectEvent OnConnect;
        public event TsgcWSDisconnectEvent OnDisconnect;
        public event TsgcWSMessageEvent OnMessage;
        public event TsgcWSBinaryEvent OnBinary;
        public event TsgcWSFragmentedEvent OnFragmented;
        public event TsgcWSErrorEvent OnError;
        public event TsgcWSExceptionEvent OnException;
        public event TsgcWSHandshakeEvent OnHandshake;
        public event TsgcWSBeforeHeartBeatEvent OnBeforeHeartBeat;
        #endregion

        #region Initialize
        /// <summary>
        /// Creates the nine callbacks and registers them through the DoRegisterOn* hooks, which
        /// the client, server and protocol classes point at their own engine entry points.
        /// </summary>
        protected internal override void DoInitialize()
        {
            base.DoInitialize();
            // All nine delegates are created before any hook runs, so an override that reads
            // several callback fields finds every one of them set.
            OnConnectCallback = new OnConnect(OnConnectEvent);
            OnMessageCallback = new OnMessage(OnMessageEvent);
            OnBinaryCallback = new OnBinary(OnBinaryEvent);
            OnFragmentedCallback = new OnFragmented(OnFragmentedEvent);
            OnDisconnectCallback = new OnDisconnect(OnDisconnectEvent);
            OnErrorCallback = new OnError(OnErrorEvent);
            OnExceptionCallback = new OnException(OnExceptionEvent);
            OnHandshakeCallback = new OnHandshake(OnHandshakeEvent);
            OnBeforeHeartBeatCallback = new OnBeforeHeartBeat(OnBeforeHeartBeatEvent);
            // Each hook is empty in this class, so a subclass that does not override one never
            // hands that delegate to the engine from here.
            DoRegisterOnConnect();
            DoRegisterOnMessage();
            DoRegisterOnBinary();
            DoRegisterOnFragmented();
            DoRegisterOnDisconnect();
            DoRegisterOnError();
            DoRegisterOnException();
            DoRegisterOnHandshake();
            DoRegisterOnBeforeHeartBeat();
        }

        protected virtual void DoRegisterOnConnect() { }
        protected virtual void DoRegisterOnMessage() { }
        protected virtual void DoRegisterOnBinary() { }
        protected virtual void DoRegisterOnFragmented() { }
        protected virtual void DoRegisterOnDisconnect() { }
        protected virtual void DoRegisterOnError() { }
        protected virtual void DoRegisterOnException() { }
        protected virtual void DoRegisterOnHandshake() { }
        protected virtual void DoRegisterOnBeforeHeartBeat() { }
        #endregion

        #region Connection
        /// <summary>
        /// A new client connection read from the engine's text for each call, so queued handlers
        /// keep their own values; servers and server protocols override this with their own
        /// connection class.
        /// </summary>
        protected virtual TsgcWSConnection GetConnection(string Connection)
        {
            // Any exception thrown by ReadText is not caught here. It leaves the On*Event method
            // that called GetConnection before the Do*Event method is reached, so no handler runs.
            TsgcWSConnectionClient oConnection = new TsgcWSConnectionClient();
            oConnection.ReadText(Connection);
            return oConnection;
        }
        #endregion

        #region Dispatch
        /// <summary>
        /// Runs aEvent inline (neNoSync, or no main thread context), queued (neAsynchronous) or
        /// waiting for the main thread (neSynchronous); a handler's exception goes to the
        /// exception event.
        /// </summary>
        private void DoNotifyEvent(TsgcWSConnection Connection, Action aEvent)
        {
            try
            {
                // A component created on a thread without a synchronization context has a null
                // MainThreadContext. Even with neSynchronous or neAsynchronous, its handlers then
                // run on the engine's calling thread.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                    aEvent();
                else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    MainThreadContext.Post(delegate { aEvent(); }, null);
                else
                    MainThreadContext.Send(delegate { aEvent(); }, null);
            }
            catch (Exception E)
            {
                // The connection passed on is the one already built, so the exception handler sees
                // the connection whose handler failed.
                DoExceptionEvent(Connection, E);
            }
        }
        #endregion

        #region Event methods
        protected virtual void DoConnectEvent(TsgcWSConnection Connection)
        {
            // Testing for handlers before dispatch saves a Post or Send when nobody listens. The
            // ?.Invoke inside repeats the test because a handler may be removed before a queued
            // call runs.
            if (OnConnect == null) return;
            DoNotifyEvent(Connection, () => OnConnect?.Invoke(Connection));
        }

        protected virtual void DoDisconnectEvent(TsgcWSConnection Connection, int aCode)
        {
            if (OnDisconnect == null) return;
            // aCode is captured by the lambda, so a posted handler gets the code of this
            // disconnect, not of a later one.
            DoNotifyEvent(Connection, () => OnDisconnect?.Invoke(Connection, aCode));
        }

        protected virtual void DoMessageEvent(TsgcWSConnection Connection, string Text)
        {
            if (OnMessage == null) return;
            DoNotifyEvent(Connection, () => OnMessage?.Invoke(Connection, Text));
        }

        protected virtual void DoBinaryEvent(TsgcWSConnection Connection, byte[] Bytes)
        {
            if (OnBinary == null) return;
            // Every handler in the invocation list receives the same array built in OnBinaryEvent,
            // so changes one handler makes are seen by the next.
            DoNotifyEvent(Connection, () => OnBinary?.Invoke(Connection, Bytes));
        }

        protected virtual void DoFragmentedEvent(TsgcWSConnection Connection, byte[] Bytes, TOpcode OpCode, bool Continuation)
        {
            if (OnFragmented == null) return;
            DoNotifyEvent(Connection, () => OnFragmented?.Invoke(Connection, Bytes, OpCode, Continuation));
        }

        protected virtual void DoErrorEvent(TsgcWSConnection Connection, string Error)
        {
            if (OnError == null) return;
            DoNotifyEvent(Connection, () => OnError?.Invoke(Connection, Error));
        }

        /// <summary>
        /// Raises OnException; an exception thrown by that handler is dropped, so it cannot loop.
        /// </summary>
        protected virtual void DoExceptionEvent(TsgcWSConnection Connection, Exception E)
        {
            if (OnException == null) return;
            try
            {
                // The dispatch is repeated here instead of calling DoNotifyEvent, because that
                // method's catch calls this one and the two would recurse on a failing handler.
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                    OnException?.Invoke(Connection, E);
                else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    MainThreadContext.Post(delegate { OnException?.Invoke(Connection, E); }, null);
                else
                    MainThreadContext.Send(delegate { OnException?.Invoke(Connection, E); }, null);
            }
            catch (Exception)
            {
                // NP
            }
        }

        protected virtual void DoExceptionEvent(Exception E)
        {
            // Connection is null for exceptions not tied to a connection, so OnException handlers
            // must accept a null connection.
            DoExceptionEvent((TsgcWSConnection)null, E);
        }

        protected virtual void DoHandshakeEvent(TsgcWSConnection Connection, string Headers)
        {
            if (OnHandshake == null) return;
            DoNotifyEvent(Connection, () => OnHandshake?.Invoke(Connection, ref Headers));
        }

        protected virtual void DoBeforeHeartBeatEvent(TsgcWSConnection Connection, bool Handled)
        {
            if (OnBeforeHeartBeat == null) return;
            DoNotifyEvent(Connection, () => OnBeforeHeartBeat?.Invoke(Connection, ref Handled));
        }
        #endregion

        #region Engine callbacks
        /// <summary>
        /// Strings arrive as UTF-16 (LPWStr) from the engine. Each method here converts its native
        /// arguments and hands off to the Do*Event method of the same name.
        /// </summary>
        protected virtual void OnConnectEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection)
        {
            DoConnectEvent(GetConnection(Connection));
        }

        protected virtual void OnDisconnectEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, int Code)
        {
            DoDisconnectEvent(GetConnection(Connection), Code);
        }

        protected virtual void OnMessageEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Text)
        {
            DoMessageEvent(GetConnection(Connection), Text);
        }

        protected virtual void OnBinaryEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, IntPtr Bytes, int Size, int Continue)
        {
            // A Size of 0 gives an empty array and skips Marshal.Copy, so a zero-size pointer is
            // never read. A negative Size throws when the array is created.
            byte[] aBytes = new byte[Size];
            // The bytes are copied into managed memory because under Post the handler runs after
            // this callback has returned.
            if (Size > 0) Marshal.Copy(Bytes, aBytes, 0, Size);
            DoBinaryEvent(GetConnection(Connection), aBytes);
        }

        protected virtual void OnFragmentedEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, IntPtr Bytes, int Size, int Continue, int aOpCode, int aContinuation)
        {
            byte[] aBytes = new byte[Size];
            if (Size > 0) Marshal.Copy(Bytes, aBytes, 0, Size);
            // aContinuation counts as true for any nonzero value. aOpCode is cast unchecked, so a
            // number with no TOpcode member arrives as an undeclared enum value.
            DoFragmentedEvent(GetConnection(Connection), aBytes, (TOpcode)aOpCode, aContinuation != 0);
        }

        protected virtual void OnErrorEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Error)
        {
            DoErrorEvent(GetConnection(Connection), Error);
        }

        protected virtual void OnExceptionEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Exception)
        {
            // Only the engine's message text survives. The new Exception has no inner exception,
            // and its stack trace stays empty because it is never thrown.
            DoExceptionEvent(GetConnection(Connection), new Exception(Exception));
        }

        protected virtual void OnHandshakeEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Headers)
        {
            DoHandshakeEvent(GetConnection(Connection), Headers);
        }

        protected virtual void OnBeforeHeartBeatEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, bool Handled)
        {
            DoBeforeHeartBeatEvent(GetConnection(Connection), Handled);
        }
        #endregion
    }
    #endregion
}
