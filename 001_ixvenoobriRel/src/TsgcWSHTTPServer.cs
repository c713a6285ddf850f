using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ixveno.obriRel
{
/// <summary>
/// Subclass of TsgcWSServer that turns callbacks from the obriRel instance into .NET events. Each
/// handler runs either on the calling thread or, through MainThreadContext, on the main thread.
/// </summary>
public class TsgcWSHTTPServer : TsgcWSServer
{
    /// <summary>
    /// The callbacks are held in fields rather than passed as temporary delegates, so each delegate
    /// stays reachable for as long as this component lives while obriRel.Instance holds it.
    /// </summary>
    protected OnCommandGet OnCommandGetCallback;
    protected OnCommandOther OnCommandOtherCallback;
    protected OnSessionStart OnSessionStartCallback;
    protected OnSessionEnd OnSessionEndCallback;
    protected OnBeforeForwardHTTP OnBeforeForwardHTTPCallback;
    protected OnAfterForwardHTTP OnAfterForwardHTTPCallback;
    protected OnHTTPUploadBeforeSaveFile OnHTTPUploadBeforeSaveFileCallback;
    protected OnHTTPUploadAfterSaveFile OnHTTPUploadAfterSaveFileCallback;

    /// <summary>
    /// Registers a callback with obriRel only for events that already have a subscriber at this
    /// point. A handler attached after DoInitialize gets no registration here.
    /// </summary>
    protected internal override void DoInitialize()
    {
        // The base initialization runs first, so this.ID and the base state are set before any
        // registration uses the ID.
        base.DoInitialize();
        // The fields must be set before the Server_On... calls below, or null delegates would be
        // passed.
        OnCommandGetCallback = OnCommandGetEvent;
        OnCommandOtherCallback = OnCommandOtherEvent;
        OnSessionStartCallback = OnSessionStartEvent;
        OnSessionEndCallback = OnSessionEndEvent;
        OnBeforeForwardHTTPCallback = OnBeforeForwardHTTPEvent;
        OnAfterForwardHTTPCallback = OnAfterForwardHTTPEvent;
        OnHTTPUploadBeforeSaveFileCallback = OnHTTPUploadBeforeSaveFileEvent;
        OnHTTPUploadAfterSaveFileCallback = OnHTTPUploadAfterSaveFileEvent;
        if (OnCommandGet != null) 
            obriRel.Instance.Server_OnCommandGet(this.OnCommandGetCallback, this.ID);
        if (OnCommandOther != null) 
            obriRel.Instance.Server_OnCommandOther(this.OnCommandOtherCallback, this.ID);
        if (OnSessionStart != null) 
            obriRel.Instance.Server_OnSessionStart(this.OnSessionStartCallback, this.ID);
        if (OnSessionEnd != null) 
            obriRel.Instance.Server_OnSessionEnd(this.OnSessionEndCallback, this.ID);
        if (OnBeforeForwardHTTP != null) 
            obriRel.Instance.Server_OnBeforeForwardHTTP(this.OnBeforeForwardHTTPCallback, this.ID);
        if (OnAfterForwardHTTP != null) 
            obriRel.Instance.Server_OnAfterForwardHTTP(this.OnAfterForwardHTTPCallback, this.ID);
        if (OnHTTPUploadBeforeSaveFile != null) 
            obriRel.Instance.Server_OnHTTPUploadBeforeSaveFile(this.OnHTTPUploadBeforeSaveFileCallback, this.ID);
        if (OnHTTPUploadAfterSaveFile != null) 
            obriRel.Instance.Server_OnHTTPUploadAfterSaveFile(this.OnHTTPUploadAfterSaveFileCallback, this.ID);
    }

    #region Events

    #region dCommandGetEvent

    public delegate void TsgcHTTPCommandGetEvent(TsgcWSConnection Connection,
        TsgcWSHTTPRequestInfo aRequestInfo,
        ref TsgcWSHTTPResponseInfo aResponseInfo);

    /// <summary>
    /// State object passed through SynchronizationContext.Send, which takes a single object
    /// argument. It carries every value an event needs to the main thread, and carries back the
    /// values a handler changes.
    /// </summary>
    protected class TsgcWSConnectionHTTPServerSync : TsgcWSConnectionServerSync
    {
        /// <summary>
        /// Holds the raw request text, not a parsed object, so the request is parsed on the main
        /// thread inside the marshalled handler.
        /// </summary>
        public string HttpRequestInfo { get; set; }
        public TsgcWSHTTPResponseInfo HttpResponseInfo { get; set; }
        public TsgcWSServerForwardHTTP ForwardHTTP { get; set; }

        public string Exception { get; set; }

        public string FileName { get; set; }

        public string FilePath { get; set; }
    }


    /// <summary>
    /// Main-thread half of the GET dispatch. The request is rebuilt from its text here. The handler
    /// fills the response object that the caller created and later reads back.
    /// </summary>
    private void DoCommandGetEvent(object state)
    {
        TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
        aRequestInfo.ReadText((state as TsgcWSConnectionHTTPServerSync).HttpRequestInfo);

        TsgcWSHTTPResponseInfo aResponseInfo = (state as TsgcWSConnectionHTTPServerSync).HttpResponseInfo;
        OnCommandGet?.Invoke((state as TsgcWSConnectionHTTPServerSync).Connection, aRequestInfo, ref aResponseInfo);
    }

    /// <summary>
    ///   <para>
    ///     Event fired when a GET http command is received
    ///   </para>
    /// </summary>
    protected virtual void DoCommandGetEvent(TsgcWSConnection Connection, string RequestInfo)
    {
        // With no subscriber or no known connection the method returns early, so no response text
        // is sent to obriRel for this request.
        if (OnCommandGet == null) return;
        if (Connection == null) return;
        try
        {
            TsgcWSHTTPResponseInfo aResponseInfo = new TsgcWSHTTPResponseInfo();

            // The handler runs on the calling thread when events are asynchronous or no
            // main-thread context exists. Otherwise Send blocks until the main-thread handler has
            // returned, so aResponseInfo is complete before GetText is called.
            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
                aRequestInfo.ReadText(RequestInfo);

                OnCommandGet?.Invoke(Connection, aRequestInfo, ref aResponseInfo);
            }
            else
            {
                TsgcWSConnectionHTTPServerSync aValue = new TsgcWSConnectionHTTPServerSync()
                {
                    Connection = Connection,
                    HttpRequestInfo = RequestInfo,
                    HttpResponseInfo =  aResponseInfo
                };
                // Send is synchronous. Post would let the next line read aResponseInfo before the
                // handler had filled it.
                MainThreadContext.Send(DoCommandGetEvent, aValue);
            }
            // The response goes back to obriRel as text, keyed by this component's ID. If the
            // handler throws, this line is skipped and no response is set.
            obriRel.Instance.Server_SetHTTPResponseInfo(aResponseInfo.GetText(), this.ID);
        }
        catch (Exception E)
        {
            // Handler exceptions are reported through the component's exception event with the
            // connection, and are not rethrown to the native caller.
            DoExceptionEvent(Connection, E);
        }
    }

    /// <summary>
    /// Entry point called by obriRel with the connection as a string. GetConnection maps it to a
    /// TsgcWSConnection. A result of null makes DoCommandGetEvent return without raising the event.
    /// </summary>
    protected virtual void OnCommandGetEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection,[MarshalAs(UnmanagedType.LPWStr)] string RequestInfo) 
    {
        TsgcWSConnection aConnection = GetConnection(Connection);

        DoCommandGetEvent(aConnection, RequestInfo);
    }

    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnCommandGetEvent">OnCommandGetEvent</see> event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Connection">
    ///   <para>
    ///     Connection.
    ///   </para>
    /// </param>
    /// <param name="aRequestInfo">
    ///   <para>
    ///     Http Request info.
    ///   </para>
    /// </param>
    /// <param name="aResponseInfo">
    ///   <para>
    ///     Http Response Info.
    ///   </para>
    /// </param>
    public event TsgcHTTPCommandGetEvent OnCommandGet;

    #endregion

    #region dCommandOtherEvent

    public delegate void TsgcHTTPCommandOtherEvent(TsgcWSConnection Connection,
        TsgcWSHTTPRequestInfo aRequestInfo,
        ref TsgcWSHTTPResponseInfo aResponseInfo);

    /// <summary>
    /// Main-thread half of the dispatch for non-GET commands. It works the same way as the GET
    /// path.
    /// </summary>
    private void DoCommandOtherEvent(object state)
    {
        TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
        aRequestInfo.ReadText((state as TsgcWSConnectionHTTPServerSync).HttpRequestInfo);

        TsgcWSHTTPResponseInfo aResponseInfo = (state as TsgcWSConnectionHTTPServerSync).HttpResponseInfo;
        OnCommandOther?.Invoke((state as TsgcWSConnectionHTTPServerSync).Connection, aRequestInfo, ref aResponseInfo);
    }

    /// <summary>
    ///   <para>
    ///     Event fired when a OTHER http command is received
    ///   </para>
    /// </summary>
    protected virtual void DoCommandOtherEvent(TsgcWSConnection Connection, string RequestInfo)
    {
        // Like GET, this returns without sending a response when there is no subscriber or no
        // connection.
        if (OnCommandOther == null) return;
        if (Connection == null) return;
        try
        {
            TsgcWSHTTPResponseInfo aResponseInfo = new TsgcWSHTTPResponseInfo();
            // Same threading rule as GET. Send blocks, so the response is complete before it is
            // sent back.
            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
                aRequestInfo.ReadText(RequestInfo);

                OnCommandOther?.Invoke(Connection, aRequestInfo, ref aResponseInfo);
            }
            else
            {
                TsgcWSConnectionHTTPServerSync aValue = new TsgcWSConnectionHTTPServerSync()
                {
                    Connection = Connection,
                    HttpRequestInfo = RequestInfo,
                    HttpResponseInfo = aResponseInfo
                };
                MainThreadContext.Send(DoCommandOtherEvent, aValue);
            }
            // If the handler throws, this line is skipped and no response is set for the request.
            obriRel.Instance.Server_SetHTTPResponseInfo(aResponseInfo.GetText(), this.ID);
        }
        catch (Exception E)
        {
            DoExceptionEvent(Connection, E);
        }
    }

    protected virtual void OnCommandOtherEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string RequestInfo)
    {
        TsgcWSConnection aConnection = GetConnection(Connection);

        DoCommandOtherEvent(aConnection, RequestInfo);
    }


    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnCommandOtherEvent">OnCommandOtherEvent</see> event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Connection">
    ///   <para>
    ///     Connection.
    ///   </para>
    /// </param>
    /// <param name="aRequestInfo">
    ///   <para>
    ///     Http Request info.
    ///   </para>
    /// </param>
    /// <param name="aResponseInfo">
    ///   <para>
    ///     Http Response Info.
    ///   </para>
    /// </param>
    public event TsgcHTTPCommandGetEvent OnCommandOther;

    #endregion

    #region dSessionStartEvent

    public delegate void TsgcHTTPSessionStartEvent(TsgcWSHTTPSession Session);
    /// <summary>
    /// Main-thread half of the session start dispatch. The session object itself is the Send state,
    /// so no wrapper is needed.
    /// </summary>
    private void DoSessionStartEvent(object state)
    {
        OnSessionStart?.Invoke(state as TsgcWSHTTPSession);
    }

    /// <summary>
    ///   <para>
    ///     Event fired when a session starts.
    ///   </para>
    /// </summary>
    protected virtual void DoSessionStartEvent(TsgcWSHTTPSession Session)
    {
        // A session that failed to parse into a null object is not reported.
        if (OnSessionStart == null) return;
        if (Session == null) return;
        try
        {
            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                OnSessionStart?.Invoke(Session);
            }
            else
            {

                // Send blocks until the handler returns, so this callback from obriRel does not
                // return before the handler has run.
                MainThreadContext.Send(DoSessionStartEvent, Session);
            }
        }
        catch (Exception E)
        {
            // Session events have no connection, so the exception overload without one is used.
            DoExceptionEvent(E);
        }
    }

    /// <summary>
    /// The session arrives as text and is parsed into a new TsgcWSHTTPSession for each call.
    /// </summary>
    protected virtual void OnSessionStartEvent([MarshalAs(UnmanagedType.LPWStr)] string Session)
    {
        TsgcWSHTTPSession aSession = new TsgcWSHTTPSession();
        aSession.ReadText(Session);

        DoSessionStartEvent(aSession);        
    }

    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnSessionStartEvent">OnSessionStartEvent</see>
    ///     event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Session">
    ///   <para>
    ///     Http Server session.
    ///   </para>
    /// </param>
    public event TsgcHTTPSessionStartEvent OnSessionStart;
    #endregion

    #region dSessionEndEvent

    public delegate void TsgcHTTPSessionEndEvent(TsgcWSHTTPSession Session);
    /// <summary>
    /// Main-thread half of the session end dispatch. The session object is passed as the Send
    /// state.
    /// </summary>
    private void DoSessionEndEvent(object state)
    {
        OnSessionEnd?.Invoke(state as TsgcWSHTTPSession);
    }

    /// <summary>
    ///   <para>
    ///     Event fired when a session ends.
    ///   </para>
    /// </summary>
    protected virtual void DoSessionEndEvent(TsgcWSHTTPSession Session)
    {
        if (OnSessionEnd == null) return;
        if (Session == null) return;
        try
        {
            // Same threading rule as session start.
            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                OnSessionEnd?.Invoke(Session);
            }
            else
            {

                MainThreadContext.Send(DoSessionEndEvent, Session);
            }
        }
        catch (Exception E)
        {
            DoExceptionEvent(E);
        }
    }

    /// <summary>
    /// The session text is parsed into a fresh object, like session start.
    /// </summary>
    protected virtual void OnSessionEndEvent([MarshalAs(UnmanagedType.LPWStr)] string Session)
    {
        TsgcWSHTTPSession aSession = new TsgcWSHTTPSession();
        aSession.ReadText(Session);

        DoSessionEndEvent(aSession);
    }

    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnSessionEndEvent">OnSessionEndEvent</see>
    ///     event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Session">
    ///   <para>
    ///     Http Server session.
    ///   </para>
    /// </param>
    public event TsgcHTTPSessionEndEvent OnSessionEnd;

    #endregion

    #region dBeforeForwardHTTPEvent

    public delegate void TsgcHTTPBeforeForwardHTTPEvent(TsgcWSConnection Connection,
        TsgcWSHTTPRequestInfo aRequestInfo,
        ref TsgcWSServerForwardHTTP aForwardHTTP);

    /// <summary>
    /// Main-thread half of the before-forward dispatch. The handler edits the
    /// TsgcWSServerForwardHTTP object that the caller created and later reads back.
    /// </summary>
    private void DoBeforeForwardHTTPEvent(object state)
    {
        TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
        aRequestInfo.ReadText((state as TsgcWSConnectionHTTPServerSync).HttpRequestInfo);

        TsgcWSServerForwardHTTP aForwardHTTP = 
            (state as TsgcWSConnectionHTTPServerSync).ForwardHTTP;
        OnBeforeForwardHTTP?.Invoke((state as TsgcWSConnectionHTTPServerSync).Connection, aRequestInfo,
            ref aForwardHTTP);
    }

    /// <summary>
    ///   <para>
    ///     Event fired before a Http Forward
    ///   </para>
    /// </summary>
    protected virtual void DoBeforeForwardHTTPEvent(TsgcWSConnection Connection,
        string RequestInfo,
        string ForwardHTTP)
    {
        if (OnBeforeForwardHTTP == null) return;
        if (Connection == null) return;
        try
        {

            // The forward settings are parsed before the threading branch, because both paths need
            // them and the result is read after either path.
            TsgcWSServerForwardHTTP aFWDHTTP = new TsgcWSServerForwardHTTP();
            aFWDHTTP.ReadText(ForwardHTTP);

            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
                aRequestInfo.ReadText(RequestInfo);

                OnBeforeForwardHTTP?.Invoke(Connection,
                    aRequestInfo,
                    ref aFWDHTTP);
            }
            else
            {
                TsgcWSConnectionHTTPServerSync aValue = new TsgcWSConnectionHTTPServerSync()
                {
                    Connection = Connection,
                    HttpRequestInfo = RequestInfo,
                    ForwardHTTP = aFWDHTTP
                };
                // Send blocks, so the handler's changes to aFWDHTTP are in place before GetText.
                MainThreadContext.Send(DoBeforeForwardHTTPEvent, aValue);
            }
            // The forward settings, possibly changed by the handler, go back to obriRel as text
            // keyed by this.ID. They are not sent when the handler throws.
            obriRel.Instance.Server_SetForwardHTTP(aFWDHTTP.GetText(), this.ID);
        }
        catch (Exception E)
        {
            DoExceptionEvent(Connection, E);
        }
    }

    protected virtual void OnBeforeForwardHTTPEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection,
        [MarshalAs(UnmanagedType.LPWStr)] string RequestInfo, [MarshalAs(UnmanagedType.LPWStr)] string ForwardHTTP)
    {
        TsgcWSConnection aConnection = GetConnection(Connection);

        DoBeforeForwardHTTPEvent(aConnection, RequestInfo, ForwardHTTP);
    }


    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnBeforeForwardHTTPEvent">OnBeforeForwardHTTPEvent</see>
    ///     event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Connection">
    ///   <para>
    ///     Connection.
    ///   </para>
    /// </param>
    /// <param name="aRequestInfo">
    ///   <para>
    ///     Http Request info.
    ///   </para>
    /// </param>
    /// <param name="aForwardHTTP">
    ///   <para>
    ///     Forward HTTP Info.
    ///   </para>
    /// </param>
    public event TsgcHTTPBeforeForwardHTTPEvent OnBeforeForwardHTTP;
    #endregion

    #region dAfterForwardHTTPEvent

    public delegate void TsgcHTTPAfterForwardHTTPEvent(TsgcWSConnection Connection,
        TsgcWSHTTPRequestInfo aRequestInfo,
        ref TsgcWSHTTPResponseInfo aResponseInfo,
        string Exception);

    /// <summary>
    /// Main-thread half of the after-forward dispatch. It also carries the exception text from the
    /// forward.
    /// </summary>
    private void DoAfterForwardHTTPEvent(object state)
    {
        TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
        aRequestInfo.ReadText((state as TsgcWSConnectionHTTPServerSync).HttpRequestInfo);

        TsgcWSHTTPResponseInfo aResponseInfo = (state as TsgcWSConnectionHTTPServerSync).HttpResponseInfo;
        OnAfterForwardHTTP?.Invoke((state as TsgcWSConnectionHTTPServerSync).Connection, aRequestInfo, ref aResponseInfo,
            (state as TsgcWSConnectionHTTPServerSync).Exception);
    }

    /// <summary>
    ///   <para>
    ///     Event fired after a Http Forward
    ///   </para>
    /// </summary>
    protected virtual void DoAfterForwardHTTPEvent(TsgcWSConnection Connection,
        string RequestInfo, string ResponseInfo, string Exception)
    {
        // Returns without updating the response when there is no subscriber or no connection.
        if (OnAfterForwardHTTP == null) return;
        if (Connection == null) return;
        try
        {

            // The response is parsed before branching, because it is written back after either
            // path.
            TsgcWSHTTPResponseInfo aRSPHTTP = new TsgcWSHTTPResponseInfo();
            aRSPHTTP.ReadText(ResponseInfo);

            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                TsgcWSHTTPRequestInfo aRequestInfo = new TsgcWSHTTPRequestInfo();
                aRequestInfo.ReadText(RequestInfo);

                OnAfterForwardHTTP?.Invoke(Connection,
                    aRequestInfo,
                    ref aRSPHTTP, Exception);
            }
            else
            {
                TsgcWSConnectionHTTPServerSync aValue = new TsgcWSConnectionHTTPServerSync()
                {
                    Connection = Connection,
                    HttpRequestInfo = RequestInfo,
                    HttpResponseInfo = aRSPHTTP,
                    Exception = Exception
                };
                MainThreadContext.Send(DoAfterForwardHTTPEvent, aValue);
            }

            // The response goes back to obriRel, possibly changed by the handler.
            obriRel.Instance.Server_SetHTTPResponseInfo(aRSPHTTP.GetText(), this.ID);
        }
        catch (System.Exception E)
        {
            DoExceptionEvent(Connection, E);
        }
    }

    protected virtual void OnAfterForwardHTTPEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection,
        [MarshalAs(UnmanagedType.LPWStr)] string RequestInfo, [MarshalAs(UnmanagedType.LPWStr)] string ResponseInfo,
        [MarshalAs(UnmanagedType.LPWStr)] string Exception)
    {
        TsgcWSConnection aConnection = GetConnection(Connection);

        DoAfterForwardHTTPEvent(aConnection, RequestInfo, ResponseInfo, Exception);
    }


    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnAfterForwardHTTPEvent">OnAfterForwardHTTPEvent</see>
    ///     event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Connection">
    ///   <para>
    ///     Connection.
    ///   </para>
    /// </param>
    /// <param name="aRequestInfo">
    ///   <para>
    ///     Http Request info.
    ///   </para>
    /// </param>
    /// <param name="aResponseInfo">
    ///   <para>
    ///     Http Response Info.
    ///   </para>
    /// </param>
    /// <param name="Exception">
    ///   <para>
    ///     Exception message
    ///   </para>
    /// </param>
    public event TsgcHTTPAfterForwardHTTPEvent OnAfterForwardHTTP;
    #endregion

    #region dHTTPUploadBeforeSaveFileEvent

    public delegate void TsgcHTTPUploadBeforeSaveFileEvent(Object Sender, ref string aFileName, ref string aFilePath);

    /// <summary>
    /// Strings are immutable, so the handler's ref changes are copied back into the state object.
    /// Without this the caller could not see the new name or path after Send.
    /// </summary>
    private void DoHTTPUploadBeforeSaveFileEvent(object state)
    {
        string aFileName = (state as TsgcWSConnectionHTTPServerSync).FileName;
        string aFilePath = (state as TsgcWSConnectionHTTPServerSync).FilePath;

        OnHTTPUploadBeforeSaveFile?.Invoke(this, ref aFileName, ref aFilePath);

        (state as TsgcWSConnectionHTTPServerSync).FileName = aFileName;
        (state as TsgcWSConnectionHTTPServerSync).FilePath = aFilePath;
    }

    /// <summary>
    ///   <para>
    ///     Event fired before Http Server save a file
    ///   </para>
    /// </summary>
    protected virtual void DoHTTPUploadBeforeSaveFileEvent(string FileName, string FilePath)
    {
        // This event has no connection, so there is no connection check.
        if (OnHTTPUploadBeforeSaveFile == null) return;
        try
        {
            // Local copies let the handler change the values through ref without touching the
            // parameters.
            string aFileName = FileName;
            string aFilePath = FilePath;

            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                OnHTTPUploadBeforeSaveFile?.Invoke(this, ref aFileName, ref aFilePath);
            }
            else
            {
                TsgcWSConnectionHTTPServerSync aValue = new TsgcWSConnectionHTTPServerSync()
                {
                    FileName = aFileName,
                    FilePath = aFilePath
                };
                MainThreadContext.Send(DoHTTPUploadBeforeSaveFileEvent, aValue);
                // Reads back whatever the handler wrote into the state object on the main thread.
                aFileName = aValue.FileName;
                aFilePath = aValue.FilePath;
            }

            // Both values are sent even when the handler changed neither, so obriRel always
            // receives a name and a path for this upload.
            obriRel.Instance.Server_SetFileName(aFileName, ID);
            obriRel.Instance.Server_SetFilePath(aFilePath, ID);
        }
        catch (Exception E)
        {
            DoExceptionEvent(E);
        }
    }

    protected virtual void OnHTTPUploadBeforeSaveFileEvent([MarshalAs(UnmanagedType.LPWStr)] string FileName,
        [MarshalAs(UnmanagedType.LPWStr)] string FilePath)
    {
        DoHTTPUploadBeforeSaveFileEvent(FileName, FilePath);        
    }

    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnHTTPUploadBeforeSaveFileEvent">OnHTTPUploadBeforeSaveFileEvent</see>
    ///     event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Sender">
    ///   <para>
    ///     TsgcWSHTTPServer object.
    ///   </para>
    /// </param>
    /// <param name="aFileName">
    ///   <para>
    ///     File Name to be saved.
    ///   </para>
    /// </param>
    /// <param name="aFilePath">
    ///   <para>
    ///     File Path to be saved.
    ///   </para>
    /// </param>
    public event TsgcHTTPUploadBeforeSaveFileEvent OnHTTPUploadBeforeSaveFile;
    #endregion

    #region dHTTPUploadAfterSaveFileEvent

    public delegate void TsgcHTTPUploadAfterSaveFileEvent(Object Sender, string aFileName, string aFilePath);

    /// <summary>
    /// Main-thread half of the after-save dispatch. The values are passed by value only, and
    /// nothing is sent back.
    /// </summary>
    private void DoHTTPUploadAfterSaveFileEvent(object state)
    {
        OnHTTPUploadAfterSaveFile?.Invoke(this, (state as TsgcWSConnectionHTTPServerSync).FileName,  
            (state as TsgcWSConnectionHTTPServerSync).FilePath);
    }

    /// <summary>
    ///   <para>
    ///     Event fired after Http Server saves a file
    ///   </para>
    /// </summary>
    protected virtual void DoHTTPUploadAfterSaveFileEvent(string FileName, string FilePath)
    {
        // There is no write-back after this event. It only notifies.
        if (OnHTTPUploadAfterSaveFile == null) return;
        try
        {
            if ((NotifyEvents == TNotifyEvents.neAsynchronous) || (MainThreadContext == null))
            {
                OnHTTPUploadAfterSaveFile?.Invoke(this, FileName, FilePath);
            }
            else
            {
                TsgcWSConnectionHTTPServerSync aValue = new TsgcWSConnectionHTTPServerSync()
                {
                    FileName = FileName,
                    FilePath = FilePath
                };
                MainThreadContext.Send(DoHTTPUploadAfterSaveFileEvent, aValue);
            }
        }
        catch (Exception E)
        {
            DoExceptionEvent(E);
        }
    }

    protected virtual void OnHTTPUploadAfterSaveFileEvent([MarshalAs(UnmanagedType.LPWStr)] string FileName,
        [MarshalAs(UnmanagedType.LPWStr)] string FilePath)
    {
        DoHTTPUploadAfterSaveFileEvent(FileName, FilePath);
    }

    /// <summary>
    ///   <para>
    ///     Corresponds to the <see cref="OnHTTPUploadAfterSaveFileEvent">OnHTTPUploadAfterSaveFileEvent</see>
    ///     event.
    ///   </para>
    /// </summary>
    /// 
    /// <param name="Sender">
    ///   <para>
    ///     TsgcWSHTTPServer object.
    ///   </para>
    /// </param>
    /// <param name="aFileName">
    ///   <para>
    ///     File Name saved.
    ///   </para>
    /// </param>
    /// <param name="aFilePath">
    ///   <para>
    ///     File Path saved.
    ///   </para>
    /// </param>
    public event TsgcHTTPUploadAfterSaveFileEvent OnHTTPUploadAfterSaveFile;
    #endregion    
    #endregion

    #region Properties

    /// <summary>
    /// Each of the following properties only stores a value. The values reach obriRel as text
    /// through LoadOptions.
    /// </summary>
    private bool keepAlive = false;
    /// <summary>
    ///   <para>
    ///     Indicates if it is a Keep-Alive http connection
    ///   </para>
    /// </summary>
    [Description("Keep Alive")]
    [Category("HTTP Options")]
    public bool KeepAlive
    {
        get
        {
            return keepAlive;
        }
        set
        {
            keepAlive = value;
        }
    }

    private string documentRoot;
    [Description("Document Root")]
    [Category("HTTP Options")]
    public string DocumentRoot
    {
        get
        {
            return documentRoot;
        }
        set
        {
            documentRoot = value;
        }
    }

    private string charset;
    [Description("Charset")]
    [Category("HTTP Options")]
    public string Charset
    {
        get
        {
            return charset;
        }
        set
        {
            charset = value;
        }
    }

    private bool sessionState = false;
    [Description("Session State")]
    [Category("HTTP Options")]
    public bool SessionState
    {
        get
        {
            return sessionState;
        }
        set
        {
            sessionState = value;
        }
    }

    /// <summary>
    /// Defaults to 0. The value is passed on through LoadOptions as it is, with no range check
    /// here.
    /// </summary>
    private int sessionTimeOut = 0;
    [Description("Session TimeOut")]
    [Category("HTTP Options")]
    public int SessionTimeOut
    {
        get
        {
            return sessionTimeOut;
        }
        set
        {
            sessionTimeOut = value;
        }
    }

    private bool autoStartSession = false;
    [Description("AutoStart Session")]
    [Category("HTTP Options")]
    public bool AutoStartSession
    {
        get
        {
            return autoStartSession;
        }
        set
        {
            autoStartSession = value;
        }
    }
    #endregion

    #region Functions

    /// <summary>
    /// Adds an INI-style section named after the ID to the base options text. Booleans are written
    /// as 1 or 0. For example, with ID "S1", KeepAlive true and SessionTimeOut 0, the text includes
    /// "[S1.ServerHTTP]", "KeepAlive=1" and "SessionTimeOut=0".
    /// </summary>
    protected internal override string LoadOptions()
    {
        TsgcArrayList mOptions = new TsgcArrayList();
        mOptions.Add("[" + this.ID + ".ServerHTTP]");
        // DocumentRoot and Charset have no default, so while they are unset the key is written
        // with an empty value.
        mOptions.Add("DocumentRoot=" + DocumentRoot);
        mOptions.Add("Charset=" + Charset);
        mOptions.Add("KeepAlive=" + (KeepAlive ? "1" : "0"));
        mOptions.Add("SessionState=" + (SessionState ? "1" : "0"));
        mOptions.Add("SessionTimeOut=" + SessionTimeOut.ToString());
        mOptions.Add("AutoStartSession=" + (AutoStartSession ? "1" : "0"));
        return base.LoadOptions() + mOptions.Text(); 
    }
    #endregion
}

/// <summary>
/// Base for API add-ons that attach to a server component and take over its threading settings.
/// </summary>
public class TsgcWSAPI_Server : TsgcWSAPI
{
    private TsgcTCPComponent_Server server = null;

    /// <summary>
    ///   <para>
    ///     Adds Http Server component.
    ///   </para>
    /// </summary>
    public TsgcTCPComponent_Server Server
    {
        get
        {
            return server;
        }
        set
        {
            // MainThreadContext and NotifyEvents are copied when the server is assigned. Later
            // changes on the server are not picked up until it is assigned again.
            if (value != null)
            {
                server = value;
                this.MainThreadContext = server.MainThreadContext;
                this.NotifyEvents = server.NotifyEvents;
                // Registering lets the server know about this API.
                server.RegisterAPI(this);
            }
            else
            {
                // Assigning null unregisters from the current server and lets subclasses clear
                // their native-side link. When no server was set, only the field is cleared.
                if (server != null)
                {
                    server.UnRegisterAPI(this);
                    DoClearAPIServer();
                }
                server = null;
            }
        }
    }

    /// <summary>
    /// Hook for subclasses, called after unregistering. It does nothing here.
    /// </summary>
    protected internal virtual void DoClearAPIServer()
    {        
    }
}

public class TsgcWSAPI_Server_Base : TsgcWSAPI_Server
{
}

/// <summary>
/// Server add-on that sends the RTCMultiConnection page, server and video settings to obriRel.
/// </summary>
public class TsgcWSServer_API_RTCMultiConnection : TsgcWSAPI_Server_Base
{
    private TsgcWSRTCMultiConnection_Options rtcMultiConnection;

    #region Functions

    #region Procedures

    /// <summary>
    /// An empty server ID is sent to obriRel when the server is unassigned.
    /// </summary>
    protected internal override void DoClearAPIServer()
    {
        obriRel.Instance.Server_API_RTCMultiConnection_SetServer("", this.ID);
    }

    /// <summary>
    /// Builds the options text, sends it to obriRel and returns it. This requires Server and the
    /// nested option objects to be non-null.
    /// </summary>
    protected internal override string LoadOptions()
    {
        TsgcArrayList aOptions = new TsgcArrayList();
        aOptions.Add("[" + this.ID + ".ServerAPI_RTCMC]");
        aOptions.Add("Server=" + this.Server.ID);
        aOptions.Add("[" + this.ID + ".ServerAPI_RTCMC.RTCMultiConnection.HTMLDocuments]");
        aOptions.Add("VideoConferencing=" + this.RTCMultiConnection.HTMLDocuments.VideoConferencing);
        aOptions.Add("ScreenSharing=" + this.RTCMultiConnection.HTMLDocuments.ScreenSharing);
        aOptions.Add("VideoBroadcasting=" + this.RTCMultiConnection.HTMLDocuments.VideoBroadcasting);
        aOptions.Add("[" + this.ID + ".ServerAPI_RTCMC.RTCMultiConnection]");
        // ICEServers is Base64 encoded so that content such as line breaks or "=" stays inside one
        // key=value line.
        aOptions.Add("ICEServers=" + Helpers.Base64Encode(this.RTCMultiConnection.ICEServers));
        aOptions.Add("[" + this.ID + ".ServerAPI_RTCMC.RTCMultiConnection.Server]");
        aOptions.Add("Host=" + this.RTCMultiConnection.Server.Host);
        aOptions.Add("Port=" + this.RTCMultiConnection.Server.Port.ToString());
        aOptions.Add("[" + this.ID + ".ServerAPI_RTCMC.RTCMultiConnection.VideoResolution]");
        aOptions.Add("Width=" + this.RTCMultiConnection.VideoResolution.Width.ToString());
        aOptions.Add("Height=" + this.RTCMultiConnection.VideoResolution.Height.ToString());
        aOptions.Add("FrameRate=" + this.RTCMultiConnection.VideoResolution.FrameRate.ToString());
        // The enum is written as its integer value, not its name.
        aOptions.Add("Resolution=" + ((int)this.RTCMultiConnection.VideoResolution.Resolution).ToString());
        string aText = base.LoadOptions() + aOptions.Text();
        obriRel.Instance.Server_API_RTCMultiConnection_LoadOptions(aText, this.ID);
        return aText;
    }

    /// <summary>
    /// Options are pushed to obriRel at initialization, so changes made after this are not sent
    /// unless LoadOptions runs again.
    /// </summary>
    protected internal override void DoInitialize()
    {
        base.DoInitialize();

        LoadOptions();
    }
    #endregion
    #endregion

    #region Constructors

    /// <summary>
    /// Creates the option tree so that RTCMultiConnection and its children are non-null by default.
    /// </summary>
    public TsgcWSServer_API_RTCMultiConnection()
    {
        rtcMultiConnection = new TsgcWSRTCMultiConnection_Options();
    }
    #endregion

    #region Properties

    /// <summary>
    ///   <para>
    ///     RTCMultiConnection options.
    ///   </para>
    /// </summary>
    [Description("RTCMultiConnection Options")]
    [Category("RTCMultiConnection Options")]
    [Browsable(true)]
    public TsgcWSRTCMultiConnection_Options RTCMultiConnection
    {
        get
        {
            return rtcMultiConnection;
        }
        set
        {
            rtcMultiConnection = value;
        }
    }
    #endregion

    #region Classes

    /// <summary>
    /// ExpandableObjectConverter lets a property grid show the nested options as expandable
    /// entries.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSRTCMultiConnection_Options
    {
        private TsgcWSRTCMultiConnection_HTMLDocuments htmlDocuments = null;
        private string iceServers = "";
        private TsgcWSRTCMultiConnection_ServerOptions server = null;
        private TsgcWSRTCMultiConnection_VideoResolutionOptions videoResolution = null;

        [Category("HTMLDocuments")]
        [Description("Documents RTCMultiConnections")]
        public TsgcWSRTCMultiConnection_HTMLDocuments HTMLDocuments
        {
            get
            {
                return htmlDocuments;
            }
            set
            {
                htmlDocuments = value;
            }
        }

        [Category("IceServers")]
        [Description("ICE Servers Configuration")]
        public string ICEServers
        {
            get
            {
                return iceServers;
            }
            set
            {
                iceServers = value;
            }
        }

        [Category("Server")]
        [Description("Server Host/Port")]
        public TsgcWSRTCMultiConnection_ServerOptions Server
        {
            get
            {
                return server;
            }
            set
            {
                server = value;
            }
        }

        [Category("VideoResolution")]
        [Description("Video Resolution Options.")]
        public TsgcWSRTCMultiConnection_VideoResolutionOptions VideoResolution
        {
            get
            {
                return videoResolution;
            }
            set
            {
                videoResolution = value;
            }
        }

        /// <summary>
        /// All child option objects are created here, so LoadOptions finds them non-null unless a
        /// setter replaces them with null.
        /// </summary>
        public TsgcWSRTCMultiConnection_Options()
        {
            htmlDocuments = new TsgcWSRTCMultiConnection_HTMLDocuments();
            server = new TsgcWSRTCMultiConnection_ServerOptions();
            videoResolution = new TsgcWSRTCMultiConnection_VideoResolutionOptions();
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSRTCMultiConnection_HTMLDocuments
    {
        /// <summary>
        /// The default page paths are relative to the server root, with a leading slash.
        /// </summary>
        private string videoConferencing = "/RTCMultiConnection-VideoConferencing.html";
        private string screenSharing = "/RTCMultiConnection-ScreenSharing.html";
        private string videoBroadcasting = "/RTCMultiConnection-VideoBroadcasting.html";

        [Category("VideoConferencing")]
        [Description("VideoConferencing HTML Document")]
        public string VideoConferencing
        {
            get
            {
                return videoConferencing;
            }
            set
            {
                videoConferencing = value;
            }
        }

        [Category("ScreenSharing")]
        [Description("ScreenSharing HTML Document")]
        public string ScreenSharing
        {
            get
            {
                return screenSharing;
            }
            set
            {
                screenSharing = value;
            }
        }

        [Category("VideoBroadcasting")]
        [Description("VideoBroadcasting HTML Document")]
        public string VideoBroadcasting
        {
            get
            {
                return videoBroadcasting;
            }
            set
            {
                videoBroadcasting = value;
            }
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSRTCMultiConnection_ServerOptions
    {
        /// <summary>
        /// Defaults are the loopback host on port 443.
        /// </summary>
        private string host = "127.0.0.1";
        private int port = 443;

        [Category("Host")]
        [Description("Server Host")]
        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }

        [Category("Port")]
        [Description("Server Listenting Port")]
        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcWSRTCMultiConnection_VideoResolutionOptions
    {
        /// <summary>
        /// Defaults are 1280x720 at 30 frames per second with Resolution set to rtcvrHDReady.
        /// Width, Height and FrameRate are stored separately from Resolution and are not derived
        /// from it here.
        /// </summary>
        private int width = 1280;
        private int height = 720;
        private int frameRate = 30;
        private TsgcWSRTCMultiConnectionVideoResolution resolution = TsgcWSRTCMultiConnectionVideoResolution.rtcvrHDReady;

        [Category("Width")]
        [Description("Video Resolution Width")]
        public int Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        [Category("Height")]
        [Description("Video Resolution Height")]
        public int Height
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        [Category("FrameRate")]
        [Description("Video Resolution FrameRate")]
        public int FrameRate
        {
            get
            {
                return frameRate;
            }
            set
            {
                frameRate = value;
            }
        }

        [Category("Resolution")]
        [Description("Video Resolution Type")]
        public TsgcWSRTCMultiConnectionVideoResolution Resolution
        {
            get
            {
                return resolution;
            }
            set
            {
                resolution = value;
            }
        }
    }
    #endregion
}

public class TsgcHTTPComponent_Base : TsgcComponent_Base
{
}

public class TsgcHTTPComponentClient_Base : TsgcHTTPComponent_Base
{
}

public class TsgcHTTPComponentServer_Base : TsgcHTTPComponent_Base
{
}
}
