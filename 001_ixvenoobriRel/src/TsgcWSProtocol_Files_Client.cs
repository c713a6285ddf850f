/*
 * Wraps a file-transfer protocol held by obriRel.Instance under this object's ID, forwarding sends
 * and subscriptions there and turning its string-based callbacks into typed .NET events.
 * LoadOptions serialises the settings into section text, and DoInitialize registers the
 * connection-level callbacks plus a callback for each file event that already has a handler. Each
 * incoming callback resolves the connection text with GetConnection and parses the message text
 * into a new TsgcWSMessageFile. A Do...Event method then runs the handler directly or marshals it
 * through MainThreadContext, as NotifyEvents chooses. Fragment and authorization events report the
 * handler's answer back to obriRel.Instance afterwards.
 */
namespace ixveno.obriRel
{
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Threading;
  //---------------------------------------------------------------------------
  public class TsgcWSProtocol_Files_Client : TsgcWSProtocol_Client_Base
  {
    // private
    private TsgcWSFilesClient_Options files;

    // callbacks
    protected OnFilesFileError OnFileReceivedErrorCallback;
    protected OnFilesFile OnFileReceivedCallback;
    protected OnFilesFileFragment OnFileReceivedFragmentCallback;
    protected OnFilesFileAuthorization OnFileReceivedAuthorizationCallback;
    protected OnFilesFile OnFileSentAcknowledgmentCallback;
    protected OnFilesFileError OnFileSentErrorCallback;
    protected OnFilesFile OnFileSentCallback;
    protected OnFilesFileBefore OnFileBeforeSentCallback;
    protected OnFilesFileFragmentRequest OnFileSentFragmentRequestCallback;

    //-------------------------------------------------------------------------
    public TsgcWSProtocol_Files_Client() : base()
    {
      // Files Client Options
      files = new TsgcWSFilesClient_Options();
    }
    //-------------------------------------------------------------------------
    protected internal override string LoadOptions()
    {
      // Builds bracketed section headers, each followed by key=value lines; with an ID of P1, the
      // first header reads [P1.FilesClient] and the QoS values go under
      // [P1.FilesClient.Files.QoS].
      TsgcArrayList lOptions = new TsgcArrayList();
      lOptions.Add($"[{ID}.FilesClient]");
      lOptions.Add($"Client={Client.ID}");
      lOptions.Add($"Guid={Guid}");

      lOptions.Add($"[{ID}.FilesClient.Files]");
      // Files and its QoS object are dereferenced without null checks, so assigning null to either
      // makes this method throw.
      lOptions.Add($"BufferSize={Files.BufferSize.ToString()}");
      // Booleans are written as 1 or 0, not as True or False.
      lOptions.Add($"ClearReceivedStreamsOnDisconnect={(Files.ClearReceivedStreamsOnDisconnect ? "1" : "0")}");
      lOptions.Add($"ClearSentStreamsOnDisconnect={(Files.ClearSentStreamsOnDisconnect ? "1" : "0")}");
      lOptions.Add($"SaveDirectory={Files.SaveDirectory}");
      lOptions.Add($"[{ID}.FilesClient.Files.QoS]");
      lOptions.Add($"Interval={Files.QoS.Interval.ToString()}");
      // Level is cast to int, so the enum's numeric value is written rather than its member name.
      lOptions.Add($"Level={((int)Files.QoS.Level).ToString()}");
      lOptions.Add($"Timeout={Files.QoS.Timeout.ToString()}");

      // The base class's options come first and this class's sections are appended after them; the
      // combined text is passed to obriRel.Instance under ID and also returned.
      string sOptions = base.LoadOptions() + lOptions.Text();
      obriRel.Instance.Protocol_Files_Client_LoadOptions(sOptions, ID);
      return sOptions;
    }
    //-------------------------------------------------------------------------
    protected internal override void DoInitialize()
    {
      // Base initialization runs first, then the five connection-level registrations, each of
      // which goes through the files-client overrides below.
      base.DoInitialize();
      DoRegisterOnConnect();
      DoRegisterOnMessage();
      DoRegisterOnDisconnect();
      DoRegisterOnError();
      DoRegisterOnException();

      // Each field is assigned from the matching protected virtual method, so a subclass override
      // is what gets registered; the fields keep every delegate referenced for as long as this
      // object lives.
      OnFileReceivedErrorCallback = OnFileReceivedErrorEvent;
      OnFileReceivedCallback = OnFileReceivedEvent;
      OnFileReceivedFragmentCallback = OnFileReceivedFragmentEvent;
      OnFileReceivedAuthorizationCallback = OnFileReceivedAuthorizationEvent;
      OnFileSentAcknowledgmentCallback = OnFileSentAcknowledgmentEvent;
      OnFileSentErrorCallback = OnFileSentErrorEvent;
      OnFileSentCallback = OnFileSentEvent;
      OnFileBeforeSentCallback = OnFileBeforeSentEvent;
      OnFileSentFragmentRequestCallback = OnFileSentFragmentRequestEvent;


      // A file callback is registered only if its public event already has a handler at this
      // point, so handlers must be attached before DoInitialize runs; an event that is empty here
      // is never registered with obriRel.Instance.
      if (OnFileReceivedError != null) obriRel.Instance.Client_Files_OnFileReceivedError(OnFileReceivedErrorCallback, ID);
      if (OnFileReceived != null) obriRel.Instance.Client_Files_OnFileReceived(OnFileReceivedCallback, ID);
      if (OnFileReceivedFragment != null) obriRel.Instance.Client_Files_OnFileReceivedFragment(OnFileReceivedFragmentCallback, ID);
      if (OnFileReceivedAuthorization != null) obriRel.Instance.Client_Files_OnFileReceivedAuthorization(OnFileReceivedAuthorizationCallback, ID);
      if (OnFileSentAcknowledgment != null) obriRel.Instance.Client_Files_OnFileSentAcknowledgment(OnFileSentAcknowledgmentCallback, ID);
      if (OnFileSentError != null) obriRel.Instance.Client_Files_OnFileSentError(OnFileSentErrorCallback, ID);
      if (OnFileSent != null) obriRel.Instance.Client_Files_OnFileSent(OnFileSentCallback, ID);
      if (OnFileBeforeSent != null) obriRel.Instance.Client_Files_OnFileBeforeSent(OnFileBeforeSentCallback, ID);
      if (OnFileSentFragmentRequest != null) obriRel.Instance.Client_Files_OnFileSentFragmentRequest(OnFileSentFragmentRequestCallback, ID);

    }
    //-------------------------------------------------------------------------

    #region Callbacks
    protected override void DoRegisterOnConnect()
    {
      // Each override runs the base registration first and then registers the same callback again
      // through the files-client entry point under this ID.
      base.DoRegisterOnConnect();
      obriRel.Instance.Client_Files_OnConnect(OnConnectCallback, ID);
    }

    protected override void DoRegisterOnMessage()
    {
      base.DoRegisterOnMessage();
      obriRel.Instance.Client_Files_OnMessage(OnMessageCallback, ID);
    }

    protected override void DoRegisterOnDisconnect()
    {
      base.DoRegisterOnDisconnect();
      obriRel.Instance.Client_Files_OnDisconnect(OnDisconnectCallback, ID);
    }

    protected override void DoRegisterOnError()
    {
      base.DoRegisterOnError();
      obriRel.Instance.Client_Files_OnError(OnErrorCallback, ID);
    }

    protected override void DoRegisterOnException()
    {
      base.DoRegisterOnException();
      obriRel.Instance.Client_Files_OnException(OnExceptionCallback, ID);
    }

    protected override void DoRegisterOnRawMessage()
    {
      base.DoRegisterOnRawMessage();
      obriRel.Instance.Client_Files_OnRawMessage(OnRawMessageCallback, ID);
    }

    protected override void DoSetRawHandled(bool Value)
    {
      // Forwards the flag straight to the files-client protocol without calling the base
      // implementation.
      obriRel.Instance.Protocol_Files_Client_SetRawHandled(Value, ID);
    }
    #endregion

    #region Properties
      [Category("Files Options")]
      [Description("Files")]
      [Browsable(true)]
      public TsgcWSFilesClient_Options Files
    {
      get { return files; }
      set { files = value; }
    }
    #endregion

    #region Methods

    public void WriteData(string aText)
    {
      obriRel.Instance.Protocol_Files_Client_WriteData(aText, ID);
    }

    public void Subscribe(string aChannel, string aGuid = "")
    {
      obriRel.Instance.Protocol_Files_Client_Subscribe(aChannel, aGuid, ID);
    }

    public void UnSubscribe(string aChannel, string aGuid = "")
    {
      obriRel.Instance.Protocol_Files_Client_UnSubscribe(aChannel, aGuid, ID);
    }

    public void SendFile(string aFileName)
    {
      // The three SendFile overloads each map to a different obriRel.Instance call; aFileId is an
      // empty string when omitted.
      obriRel.Instance.Protocol_Files_Client_SendFile(aFileName, ID);
    }

    public void SendFile(string aFileName, string aData, string aFileId = "")
    {
      obriRel.Instance.Protocol_Files_Client_SendFile_Data(aFileName, aData, aFileId, ID);
    }

    public void SendFile(string aFileName, int aSize, TwsQoS aQoS, string aData, string aFileId = "")
    {
      // The QoS is sent as the enum member's name from ToString, so TwsQoS.qosLevel0 becomes the
      // string qosLevel0.
      obriRel.Instance.Protocol_Files_Client_SendFile_QoS(aFileName, aSize, aQoS.ToString(), aData, aFileId, ID);
    }

    
    /// <summary>
    /// Each call returns a new message file object, so queued handlers keep their own values.
    /// </summary>
    protected virtual TsgcWSMessageFile GetMessageFile(string MessageFile)
    {
      // Null or empty text leaves the object at its defaults because ReadText returns early;
      // malformed text makes ReadText throw here, before any Do...Event method's try block is
      // entered.
      TsgcWSMessageFile oMessageFile = new TsgcWSMessageFile();
      oMessageFile.ReadText(MessageFile);
      return oMessageFile;
    }
    #endregion

    #region Events

    #region OnFileReceivedErrorEvent
    public event TsgcWSPFiles_OnFileError OnFileReceivedError;
    /// <summary>
    /// Runs on the main thread through MainThreadContext and unpacks the TsgcWSConnectionFilesSync
    /// passed as state; the event is read again at that moment, so if the last handler has been
    /// removed the null-conditional call does nothing.
    /// </summary>
    private void DoFileReceivedErrorEvent(object state)
    {
      OnFileReceivedError?.Invoke(
        (state as TsgcWSConnectionFilesSync).Connection,
        (state as TsgcWSConnectionFilesSync).MessageFile,
        (state as TsgcWSConnectionFilesSync).Error);
    }
    /// <summary>
    /// This dispatch is repeated by the notification events below: nothing is raised when there is
    /// no handler or when Connection is null.
    /// </summary>
    protected virtual void DoFileReceivedErrorEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, String Error)
    {
      if ((OnFileReceivedError == null) || (Connection == null)) return;
      try
      {
        // With neNoSync, or when no MainThreadContext was captured, the handler runs on the
        // calling thread; otherwise neAsynchronous queues it with Post and neSynchronous blocks
        // with Send, and any other NotifyEvents value raises nothing.
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileReceivedError(Connection, MessageFile, Error);
        }
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            // Asynchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;
            lConn.Error = Error;

            // Post returns at once and the handler runs later, outside this try, so its exceptions
            // never reach the catch below.
            MainThreadContext.Post(new SendOrPostCallback(DoFileReceivedErrorEvent), lConn);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            // Synchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;
            lConn.Error = Error;

            // Send blocks the calling thread until the handler has finished on the main thread.
            MainThreadContext.Send(new SendOrPostCallback(DoFileReceivedErrorEvent), lConn);
          }
        }
      }
      catch (Exception E)
      {
        // Exceptions from a directly run handler, or from the dispatch itself, go to
        // DoExceptionEvent with the same connection instead of propagating to the caller.
        DoExceptionEvent(Connection, E);
      }
    }
    protected virtual void OnFileReceivedErrorEvent([MarshalAs(UnmanagedType.LPWStr)] String Connection, [MarshalAs(UnmanagedType.LPWStr)] String MessageFile, [MarshalAs(UnmanagedType.LPWStr)] String Error)
    {
      // Entry point registered with obriRel.Instance: the connection and message texts are turned
      // into objects before dispatch, and Error is passed on unchanged.
      DoFileReceivedErrorEvent(GetConnection(Connection), GetMessageFile(MessageFile), Error);
    }
    #endregion

    #region OnFileReceivedEvent
    public event TsgcWSPFiles_OnFile OnFileReceived;
    private void DoFileReceivedEvent(object state)
    {
      OnFileReceived?.Invoke(
        (state as TsgcWSConnectionFilesSync).Connection,
        (state as TsgcWSConnectionFilesSync).MessageFile);
    }
    protected virtual void DoFileReceivedEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile)
    {
      // Same dispatch as DoFileReceivedErrorEvent, but with no error text carried.
      if ((OnFileReceived == null) || (Connection == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileReceived(Connection, MessageFile);
        }
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            // Asynchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;

            MainThreadContext.Post(new SendOrPostCallback(DoFileReceivedEvent), lConn);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            // Synchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;

            MainThreadContext.Send(new SendOrPostCallback(DoFileReceivedEvent), lConn);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }
    protected virtual void OnFileReceivedEvent([MarshalAs(UnmanagedType.LPWStr)] String Connection, [MarshalAs(UnmanagedType.LPWStr)] String MessageFile)
    {
      // Both arguments are converted before the Do...Event guard runs, so GetConnection and
      // GetMessageFile run even when no handler is attached.
      DoFileReceivedEvent(GetConnection(Connection), GetMessageFile(MessageFile));
    }
    #endregion

    #region OnFileReceivedFragmentEvent
    public event TsgcWSPFiles_OnFileFragment OnFileReceivedFragment;
    private void DoFileReceivedFragmentEvent(object state)
    {
      // The ref parameter changes a local, which is copied back to lConn.Cancel after the handler
      // runs. The caller reads lConn.Cancel back after Send.
      bool lCancel = (state as TsgcWSConnectionFilesSync).Cancel;
      OnFileReceivedFragment?.Invoke(
        (state as TsgcWSConnectionFilesSync).Connection,
        (state as TsgcWSConnectionFilesSync).MessageFile,
        ref lCancel);
      (state as TsgcWSConnectionFilesSync).Cancel = lCancel;
    }
    protected virtual void DoFileReceivedFragmentEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, bool Cancel)
    {
      if ((OnFileReceivedFragment == null) || (Connection == null)) return;
      try
      {
        // The answer starts as the Cancel value that came in; if the handler leaves it alone, that
        // same value is reported back.
        bool lCancel = Cancel;
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileReceivedFragment(Connection, MessageFile, ref lCancel);
        }
        else
        {
          // Both threaded modes use Send, never Post, because the handler's Cancel must be known
          // before it is reported below; under neAsynchronous this call therefore blocks too.
          TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
          lConn.Connection = Connection;
          lConn.MessageFile = MessageFile;
          lConn.Cancel = lCancel;

          MainThreadContext.Send(new SendOrPostCallback(DoFileReceivedFragmentEvent), lConn);
          // Picks up the value that DoFileReceivedFragmentEvent(object) copied from its ref local
          // into lConn.Cancel.
          lCancel = lConn.Cancel;
        }
        // Reported after every handler run, neNoSync included; when the method returned early, or
        // the handler threw, nothing is reported.
        obriRel.Instance.Protocol_Files_Client_SetCancelReceivedFragment(lCancel, ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }
    protected virtual void OnFileReceivedFragmentEvent([MarshalAs(UnmanagedType.LPWStr)] String Connection, [MarshalAs(UnmanagedType.LPWStr)] String MessageFile, [MarshalAs(UnmanagedType.LPWStr)] Boolean Cancel)
    {
      DoFileReceivedFragmentEvent(GetConnection(Connection), GetMessageFile(MessageFile), Cancel);
    }
    #endregion

    #region OnFileReceivedAuthorizationEvent
    public event TsgcWSPFiles_OnFileAuthorization OnFileReceivedAuthorization;
    private void DoFileReceivedAuthorizationEvent(object state)
    {
      // Changes the handler makes through ref go to these locals and are copied back to lConn.
      // The caller reads lConn after Send.
      string lFileName = (state as TsgcWSConnectionFilesSync).FileName;
      bool lAccept = (state as TsgcWSConnectionFilesSync).Accept;
      OnFileReceivedAuthorization?.Invoke(
        (state as TsgcWSConnectionFilesSync).Connection,
        (state as TsgcWSConnectionFilesSync).MessageFile,
        ref lFileName,
        ref lAccept);
      (state as TsgcWSConnectionFilesSync).FileName = lFileName;
      (state as TsgcWSConnectionFilesSync).Accept = lAccept;
    }
    /// <summary>
    /// As with fragments, both threaded modes go through Send so FileName and Accept can be read
    /// back; a handler that sets Accept to false and changes FileName has exactly those two values
    /// passed to SetAuthorization.
    /// </summary>
    protected virtual void DoFileReceivedAuthorization(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, string FileName, bool Accept)
    {
      if ((OnFileReceivedAuthorization == null) || (Connection == null)) return;

      try
      {
        string lFileName = FileName;
        bool lAccept = Accept;
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileReceivedAuthorization(Connection, MessageFile, ref lFileName, ref lAccept);
        }
        else
        {
          TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
          lConn.Connection = Connection;
          lConn.MessageFile = MessageFile;
          lConn.FileName = lFileName;
          lConn.Accept = lAccept;
          // The handler runs in DoFileReceivedAuthorizationEvent(object), which writes its ref
          // results back into lConn before Send returns.
          MainThreadContext.Send(new SendOrPostCallback(DoFileReceivedAuthorizationEvent), lConn);
          lFileName = lConn.FileName;
          lAccept = lConn.Accept;
        }
        // Sent after every handler run, even when nothing changed; values the handler leaves alone
        // go back as they arrived.
        obriRel.Instance.Protocol_Files_Client_SetAuthorization(lAccept, lFileName, ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }
    protected virtual void OnFileReceivedAuthorizationEvent([MarshalAs(UnmanagedType.LPWStr)] String Connection, [MarshalAs(UnmanagedType.LPWStr)] String MessageFile, [MarshalAs(UnmanagedType.LPWStr)] String FileName, bool Accept)
    {
      DoFileReceivedAuthorization(GetConnection(Connection), GetMessageFile(MessageFile), FileName, Accept);
    }
    #endregion

    #region OnFileSentAcknowledgmentEvent
    public event TsgcWSPFiles_OnFile OnFileSentAcknowledgment;
    private void DoFileSentAcknowledgmentEvent(object state)
    {
      OnFileSentAcknowledgment?.Invoke(
        (state as TsgcWSConnectionFilesSync).Connection,
        (state as TsgcWSConnectionFilesSync).MessageFile
        );
    }
    protected virtual void DoFileSentAcknowledgmentEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile)
    {
      // Same dispatch as the other notification events; nothing is returned to obriRel.Instance.
      if ((OnFileSentAcknowledgment == null) || (Connection == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileSentAcknowledgment(Connection, MessageFile);
        }
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            // Asynchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;

            MainThreadContext.Post(new SendOrPostCallback(DoFileSentAcknowledgmentEvent), lConn);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            // Synchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;

            MainThreadContext.Send(new SendOrPostCallback(DoFileSentAcknowledgmentEvent), lConn);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }
    protected virtual void OnFileSentAcknowledgmentEvent([MarshalAs(UnmanagedType.LPWStr)] String Connection, [MarshalAs(UnmanagedType.LPWStr)] String MessageFile)
    {
      // The message file is a new object parsed from the callback text, so the handler cannot
      // alter what the protocol holds through it.
      DoFileSentAcknowledgmentEvent(GetConnection(Connection), GetMessageFile(MessageFile));
    }
    #endregion

    #region OnFileSentErrorEvent
    public event TsgcWSPFiles_OnFileError OnFileSentError;
    private void DoFileSentErrorEvent(object state)
    {
      OnFileSentError?.Invoke(
        (state as TsgcWSConnectionFilesSync).Connection,
        (state as TsgcWSConnectionFilesSync).MessageFile,
        (state as TsgcWSConnectionFilesSync).Error);
    }
    protected virtual void DoFileSentErrorEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, String Error)
    {
      // Same guard and dispatch as DoFileReceivedErrorEvent, with the error text carried on the
      // TsgcWSConnectionFilesSync for the threaded modes.
      if ((OnFileSentError == null) || (Connection == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileSentError(Connection, MessageFile, Error);
        }
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            // Asynchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;
            lConn.Error = Error;

            MainThreadContext.Post(new SendOrPostCallback(DoFileSentErrorEvent), lConn);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            // Synchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;
            lConn.Error = Error;

            MainThreadContext.Send(new SendOrPostCallback(DoFileSentErrorEvent), lConn);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }
    protected virtual void OnFileSentErrorEvent([MarshalAs(UnmanagedType.LPWStr)] String Connection, [MarshalAs(UnmanagedType.LPWStr)] String MessageFile, [MarshalAs(UnmanagedType.LPWStr)] String Error)
    {
      // Error is passed on as received, with no conversion.
      DoFileSentErrorEvent(GetConnection(Connection), GetMessageFile(MessageFile), Error);
    }
    #endregion

    #region OnFileSentEvent
    public event TsgcWSPFiles_OnFile OnFileSent;
    private void DoFileSentEvent(object state)
    {
      OnFileSent?.Invoke(
        (state as TsgcWSConnectionFilesSync).Connection,
        (state as TsgcWSConnectionFilesSync).MessageFile);
    }
    protected virtual void DoFileSentEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile)
    {
      // Same dispatch as DoFileReceivedEvent, for a file whose sending has been reported.
      if ((OnFileSent == null) || (Connection == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileSent(Connection, MessageFile);
        }
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            // Asynchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;

            MainThreadContext.Post(new SendOrPostCallback(DoFileSentEvent), lConn);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            // Synchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.Connection = Connection;
            lConn.MessageFile = MessageFile;

            MainThreadContext.Send(new SendOrPostCallback(DoFileSentEvent), lConn);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }
    protected virtual void OnFileSentEvent([MarshalAs(UnmanagedType.LPWStr)] String Connection, [MarshalAs(UnmanagedType.LPWStr)] String MessageFile)
    {
      DoFileSentEvent(GetConnection(Connection), GetMessageFile(MessageFile));
    }
    #endregion

    #region OnFileBeforeSentEvent
    public event TsgcWSPFiles_OnFileBefore OnFileBeforeSent;
    private void DoFileBeforeSentEvent(object state)
    {
      OnFileBeforeSent?.Invoke(
        (state as TsgcWSConnectionFilesSync).MessageFile);
    }
    protected virtual void DoFileBeforeSentEvent(TsgcWSMessageFile MessageFile)
    {
      // There is no connection here, so only the handler and MessageFile are checked;
      // GetMessageFile always returns a new object, so a null can come only from a direct call.
      if ((OnFileBeforeSent == null) || (MessageFile == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileBeforeSent(MessageFile);
        }
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            // Asynchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            // Only MessageFile is set on the TsgcWSConnectionFilesSync; Connection stays null.
            lConn.MessageFile = MessageFile;

            MainThreadContext.Post(new SendOrPostCallback(DoFileBeforeSentEvent), lConn);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            // Synchronous
            TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
            lConn.MessageFile = MessageFile;

            MainThreadContext.Send(new SendOrPostCallback(DoFileBeforeSentEvent), lConn);
          }
        }
      }
      catch (Exception E)
      {
        // Reported with a null connection because this event has none.
        DoExceptionEvent(null, E);
      }
    }
    protected virtual void OnFileBeforeSentEvent([MarshalAs(UnmanagedType.LPWStr)] String MessageFile)
    {
      DoFileBeforeSentEvent(GetMessageFile(MessageFile));
    }
    #endregion

    #region OnFileSentFragmentRequestEvent
    public event TsgcWSPFiles_OnFileFragmentRequest OnFileSentFragmentRequest;
    private void DoFileSentFragmentRequestEvent(object state)
    {
      // Uses the same copy-back as the received-fragment handler: the change made through ref is
      // stored on the TsgcWSConnectionFilesSync for the caller blocked in Send.
      bool lCancel = (state as TsgcWSConnectionFilesSync).Cancel;
      OnFileSentFragmentRequest?.Invoke(
        (state as TsgcWSConnectionFilesSync).MessageFile,
        ref lCancel);
      (state as TsgcWSConnectionFilesSync).Cancel = lCancel;
    }
    protected virtual void DoFileSentFragmentRequestEvent(TsgcWSMessageFile MessageFile, bool Cancel)
    {
      if ((OnFileSentFragmentRequest == null) || (MessageFile == null)) return;
      try
      {
        bool lCancel = Cancel;
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnFileSentFragmentRequest(MessageFile, ref lCancel);
        }
        else
        {
          // Every threaded mode uses Send, so the Cancel answer is ready for the call below.
          TsgcWSConnectionFilesSync lConn = new TsgcWSConnectionFilesSync();
          lConn.MessageFile = MessageFile;
          lConn.Cancel = lCancel;

          MainThreadContext.Send(new SendOrPostCallback(DoFileSentFragmentRequestEvent), lConn);
          lCancel = lConn.Cancel;
        }
        // Tells the protocol whether to cancel the outgoing fragment; the call is skipped if the
        // handler throws or the method returned early.
        obriRel.Instance.Protocol_Files_Client_SetCancelSentFragment(lCancel, ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(null, E);
      }
    }
    protected virtual void OnFileSentFragmentRequestEvent([MarshalAs(UnmanagedType.LPWStr)] String MessageFile, [MarshalAs(UnmanagedType.LPWStr)] Boolean Cancel)
    {
      // The incoming Cancel becomes the handler's starting value, so it is reported back unchanged
      // if the handler does not modify it.
      DoFileSentFragmentRequestEvent(GetMessageFile(MessageFile), Cancel);
    }
    #endregion
    #endregion


  }
}
