/*
 * Wraps a files-protocol server whose work is done through obriRel.Instance, with each call tagged
 * by this object's ID. Options and commands go out as strings. DoInitialize registers connection
 * callbacks and, for each file event that already has a subscriber, a delegate that
 * obriRel.Instance calls back with a connection string and a message-file string. Those entry
 * points turn the strings into objects and raise the public event. The event runs directly or on
 * MainThreadContext, chosen by NotifyEvents. For fragment and authorization events, the handler's
 * Cancel, Accept and FileName results are reported back. Handlers must be attached before
 * DoInitialize runs.
 */
using System;
using System.Runtime.InteropServices;

namespace ixveno.obriRel
{
  /// <summary>
  ///   <para>Files Server Options</para>
  /// </summary>
  public class TsgcWSFilesServer_Options : TsgcWSFiles_Options
  {
    public TsgcWSFilesServer_Options()
      : base()
    {
      
    }
  }

  /// <summary>
  /// Every forwarding call passes ID so obriRel.Instance can tell which server instance is meant.
  /// </summary>
  public class TsgcWSProtocol_Files_Server : TsgcWSProtocol_Server_Base
  {
    #region Variables

    /// <summary>
    /// Created in the constructor and replaceable through Files. LoadOptions reads it each time it
    /// runs, so changes made before that call are the ones sent.
    /// </summary>
    private TsgcWSFilesServer_Options files;
    /// <summary>
    /// These fields keep references to the delegate instances handed to obriRel.Instance in
    /// DoInitialize, one per file event.
    /// </summary>
    protected OnFilesFileError OnFileReceivedErrorCallback;
    protected OnFilesFile OnFileReceivedCallback;
    protected OnFilesFileFragment OnFileReceivedFragmentCallback;
    protected OnFilesFileAuthorization OnFileReceivedAuthorizationCallback;
    protected OnFilesFile OnFileSentAcknowledgmentCallback;
    protected OnFilesFileError OnFileSentErrorCallback;
    protected OnFilesFile OnFileSentCallback;
    protected OnFilesFileBefore OnFileBeforeSentCallback;
    protected OnFilesFileFragmentRequest OnFileSentFragmentRequestCallback;
    #endregion

    public TsgcWSProtocol_Files_Server() : base()
    {
      files = new TsgcWSFilesServer_Options();
    }

    internal protected override string LoadOptions()
    {
      // Builds INI-style sections whose names are prefixed by ID. For example, ID "P1" gives
      // "[P1.FilesServer]", "[P1.FilesServer.Files]" and "[P1.FilesServer.Files.QoS]". Booleans
      // are written as "1"/"0" and the QoS level as the integer value of its enum.
      var list = new TsgcArrayList()
      {
        "["+ ID +".FilesServer]",
        "Server=" + this.Server.ID,
        "Guid=" + Guid,

        "["+ ID +".FilesServer.Files]",
        "BufferSize=" + this.files.BufferSize,
        "ClearReceivedStreamsOnDisconnect=" + ((this.files.ClearReceivedStreamsOnDisconnect) ? "1" : "0"),
        "ClearSentStreamsOnDisconnect=" + ((this.files.ClearSentStreamsOnDisconnect) ? "1" : "0"),
        "SaveDirectory=" + this.files.SaveDirectory,

        "["+ ID +".FilesServer.Files.QoS]",
        "Interval=" + this.Files.QoS.Interval,
        "Level=" + Convert.ToInt32(this.Files.QoS.Level).ToString(),
        "Timeout=" + this.Files.QoS.Timeout

      };

      // The base options come first and the files sections are appended after them. The whole text
      // is both sent to obriRel.Instance and returned.
      var c = base.LoadOptions() + list.Text();
      obriRel.Instance.Protocol_Files_Server_LoadOptions(c, ID);
      return c;
    }

    internal protected override void DoInitialize()
    {
      // Base initialization runs first, then the five connection callbacks are registered, then
      // the file-event delegates.
      base.DoInitialize();
      DoRegisterOnConnect();
      DoRegisterOnMessage();
      DoRegisterOnDisconnect();
      DoRegisterOnError();
      DoRegisterOnException();

      // A file-event callback is handed to obriRel.Instance below only if its public event has a
      // subscriber at this point. A handler attached later gets no registration from this method.
      OnFileReceivedErrorCallback = OnFileReceivedErrorEvent;
      OnFileReceivedCallback = OnFileReceivedEvent;
      OnFileReceivedFragmentCallback = OnFileReceivedFragmentEvent;
      OnFileReceivedAuthorizationCallback = OnFileReceivedAuthorizationEvent;
      OnFileSentAcknowledgmentCallback = OnFileSentAcknowledgmentEvent;
      OnFileSentErrorCallback = OnFileSentErrorEvent;
      OnFileSentCallback = OnFileSentEvent;
      OnFileBeforeSentCallback = OnFileBeforeSentEvent;
      OnFileSentFragmentRequestCallback = OnFileSentFragmentRequestEvent;

      if (OnFileReceivedError != null)
        obriRel.Instance.Server_Files_OnFileReceivedError(OnFileReceivedErrorCallback, ID);
      if (OnFileReceived != null)
        obriRel.Instance.Server_Files_OnFileReceived(OnFileReceivedCallback, ID);
      if (OnFileReceivedFragment != null)
        obriRel.Instance.Server_Files_OnFileReceivedFragment(OnFileReceivedFragmentCallback, ID);
      if (OnFileReceivedAuthorization != null)
        obriRel.Instance.Server_Files_OnFileReceivedAuthorization(OnFileReceivedAuthorizationCallback, ID);
      if (OnFileSentAcknowledgment != null)
        obriRel.Instance.Server_Files_OnFileSentAcknowledgment(OnFileSentAcknowledgmentCallback, ID);
      if (OnFileSentError != null)
        obriRel.Instance.Server_Files_OnFileSentError(OnFileSentErrorCallback, ID);
      if (OnFileSent != null)
        obriRel.Instance.Server_Files_OnFileSent(OnFileSentCallback, ID);
      if (OnFileBeforeSent != null)
        obriRel.Instance.Server_Files_OnFileBeforeSent(OnFileBeforeSentCallback, ID);
      if (OnFileSentFragmentRequest != null)
        obriRel.Instance.Server_Files_OnFileSentFragmentRequest(OnFileSentFragmentRequestCallback, ID);
    }

    protected override void DoRegisterOnConnect()
    {
      base.DoRegisterOnConnect();
      // Registers the files-specific connect callback after the base registration. The other
      // DoRegisterOn overrides below follow the same base-then-files order.
      obriRel.Instance.Server_Files_OnConnect(OnConnectCallback, ID);
    }

    protected override void DoRegisterOnMessage()
    {
      base.DoRegisterOnMessage();
      obriRel.Instance.Server_Files_OnMessage(OnMessageCallback, ID);
    }

    protected override void DoRegisterOnDisconnect()
    {
      base.DoRegisterOnDisconnect();
      obriRel.Instance.Server_Files_OnDisconnect(OnDisconnectCallback, ID);
    }

    protected override void DoRegisterOnError()
    {
      base.DoRegisterOnError();
      obriRel.Instance.Server_Files_OnError(OnErrorCallback, ID);
    }
    protected override void DoRegisterOnException()
    {
      base.DoRegisterOnException();
      obriRel.Instance.Server_Files_OnException(OnExceptionCallback, ID);
    }

    protected override void DoRegisterOnRawMessage()
    {
      base.DoRegisterOnRawMessage();
      obriRel.Instance.Server_Files_OnRawMessage(OnRawMessageCallback, ID);
    }

    /// <summary>
    /// Does not call the base method; the flag goes straight to obriRel.Instance for this ID.
    /// </summary>
    protected override void DoSetRawHandled(bool Value)
    {
      obriRel.Instance.Protocol_Files_Server_SetRawHandled(Value, ID);
    }

    #region Properties

    [System.ComponentModel.Description("Files")]
    [System.ComponentModel.Category("Files Options")]
    [System.ComponentModel.Browsable(true)]
    public TsgcWSFilesServer_Options Files
    {
      // Setting null here makes the next LoadOptions throw when it reads BufferSize.
      set { this.files = value; }
      get { return files; }
    }

    #endregion

    #region Methods

    public void WriteData(string aText)
    {
      // This and the following methods only forward their arguments plus ID. Empty-string defaults
      // are passed on unchanged.
      obriRel.Instance.Protocol_Files_Server_WriteData(aText, ID);
    }

    public void Subscribe(string aChannel, string aGuid = "")
    {
      obriRel.Instance.Protocol_Files_Server_Subscribe(aChannel, aGuid, ID);
    }

    public void UnSubscribe(string aChannel, string aGuid = "")
    {
      obriRel.Instance.Protocol_Files_Server_UnSubscribe(aChannel, aGuid, ID);
    }

    public void SendFile(string aGuid, string aFileName)
    {
      obriRel.Instance.Protocol_Files_Server_SendFile(aGuid, aFileName, ID);
    }

    public void SendFile(string aGuid, string aFileName, string aData, string aFileId = "")
    {
      obriRel.Instance.Protocol_Files_Server_SendFile_Data(aGuid, aFileName, aData, aFileId, ID);
    }

    public void SendFile(string aGuid, string aFileName, int aSize, TwsQoS aQoS, string aData, string aFileId = "")
    {
      // The QoS enum is sent as its member name through ToString, not as a number.
      obriRel.Instance.Protocol_Files_Server_SendFile_QoS(aGuid, aFileName, aSize, aQoS.ToString(), aData, aFileId, ID);
    }

    public void BroadcastFile(string aFileName, string aData = "", string aChannel = "", string aExclude = "", string aInclude = "", string aFileId = "")
    {
      obriRel.Instance.Protocol_Files_Server_BroadcastFile(aFileName, aData, aChannel, aExclude, aInclude, aFileId, ID);
    }

    /// <summary>
    /// This overload carries the SendFile name but forwards to the broadcast-with-data call. It
    /// takes channel, exclude and include arguments and no target guid.
    /// </summary>
    public void SendFile(string aFileName, int aSize, string aData, string aChannel = "", string aExclude = "", string aInclude = "", string aFileId = "")
    {
      obriRel.Instance.Protocol_Files_Server_BroadcastFile_Data(aFileName, aSize, aData, aChannel, aExclude, aInclude, aFileId, ID);
    }

    public void BroadcastFile(string aFileName, int aSize, string aData, TwsQoS aQoS, string aChannel = "", string aExclude = "", string aInclude = "", string aFileId = "")
    {
      // Broadcast variant carrying size, data and a QoS name. The channel, exclude and include
      // filters default to empty strings.
      obriRel.Instance.Protocol_Files_Server_BroadcastFile_QoS(aFileName, aSize, aData, aQoS.ToString(), aChannel, aExclude, aInclude, aFileId, ID);
    }

    /// <summary>
    /// Each call returns a new message file object, so queued handlers keep their own values.
    /// </summary>
    protected virtual TsgcWSMessageFile GetMessageFile(string MessageFile)
    {
      TsgcWSMessageFile oMessageFile = new TsgcWSMessageFile();
      oMessageFile.ReadText(MessageFile);
      return oMessageFile;
    }

    /// <summary>
    /// SendOrPostCallback target. It unpacks the sync record and checks the event again, since a
    /// posted call may run after handlers were removed.
    /// </summary>
    private void DoFileReceivedErrorEvent(object state)
    {
      if (OnFileReceivedError != null)
        OnFileReceivedError((state as TsgcWSConnectionFilesSync).Connection, (state as TsgcWSConnectionFilesSync).MessageFile, (state as TsgcWSConnectionFilesSync).Error);
    }

    protected virtual void DoFileReceivedErrorEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, string Error)
    {
      // A connection that GetConnection could not resolve, or no subscriber, means nothing is
      // raised.
      if ((Connection == null) || (OnFileReceivedError == null)) return;
      try
      {
        // With neNoSync or no captured context, the handler runs on the calling thread.
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
            OnFileReceivedError(Connection, MessageFile, Error);
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile,
              Error = Error
            };
            // Post queues the handler and returns at once, so an exception the handler throws
            // later happens on the context and is not caught by this try block.
            MainThreadContext.Post(DoFileReceivedErrorEvent, state);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile,
              Error = Error
            };
            // Send blocks until the handler has run on the context. A NotifyEvents value other
            // than these three raises nothing.
            MainThreadContext.Send(DoFileReceivedErrorEvent, state);
          }
        }
      }
      catch (Exception E)
      {
        // Exceptions reaching this block are reported through DoExceptionEvent with the same
        // connection.
        DoExceptionEvent(Connection, E);
      }
    }

    /// <summary>
    /// Callback target for obriRel.Instance, which passes strings. It resolves the connection and
    /// builds a fresh message-file object before dispatching.
    /// </summary>
    protected virtual void OnFileReceivedErrorEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string MessageFile, [MarshalAs(UnmanagedType.LPWStr)]string Error)
    {
      DoFileReceivedErrorEvent(GetConnection(Connection), GetMessageFile(MessageFile), Error);
    }

    private void DoFileReceivedEvent(object state)
    {
      if (OnFileReceived != null)
        OnFileReceived((state as TsgcWSConnectionFilesSync).Connection, (state as TsgcWSConnectionFilesSync).MessageFile);
    }

    /// <summary>
    /// Same dispatch rules as the received-error event, without the error text.
    /// </summary>
    protected virtual void DoFileReceivedEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile)
    {
      if ((Connection == null) || (OnFileReceived == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
            OnFileReceived(Connection, MessageFile);
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile
            };
            MainThreadContext.Post(DoFileReceivedEvent, state);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile
            };
            MainThreadContext.Send(DoFileReceivedEvent, state);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    protected virtual void OnFileReceivedEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string MessageFile)
    {
      DoFileReceivedEvent(GetConnection(Connection), GetMessageFile(MessageFile));
    }

    private void DoFileReceivedFragmentEvent(object state)
    {
      // Copies Cancel out of the record, lets the handler change it by ref, and writes it back so
      // the caller of Send can read it.
      var Cancel = (state as TsgcWSConnectionFilesSync).Cancel;
      if (OnFileReceivedFragment != null)
        OnFileReceivedFragment((state as TsgcWSConnectionFilesSync).Connection, 
          (state as TsgcWSConnectionFilesSync).MessageFile, ref Cancel);
      (state as TsgcWSConnectionFilesSync).Cancel = Cancel;
    }

    protected virtual void DoFileReceivedFragmentEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, bool Cancel)
    {
      // An early return here also skips reporting the cancel flag to obriRel.Instance.
      if ((Connection == null) || (OnFileReceivedFragment == null)) return;
      try
      {
        var iCancel = Cancel;
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
          OnFileReceivedFragment(Connection, MessageFile, ref iCancel);
        else
        {
          var state = new TsgcWSConnectionFilesSync()
          {
            Connection = Connection,
            MessageFile = MessageFile,
            Cancel = iCancel
          };
          // Always Send, never Post, even in asynchronous mode, because the handler's Cancel value
          // is needed before continuing.
          MainThreadContext.Send(DoFileReceivedFragmentEvent, state);
          iCancel = state.Cancel;
        }
        // Reports the final flag. For example, Cancel false in and the handler sets true, so
        // SetCancelReceivedFragment(true, ID) is called. A handler that leaves it alone passes the
        // incoming value through.
        obriRel.Instance.Protocol_Files_Server_SetCancelReceivedFragment(iCancel, ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    protected virtual void OnFileReceivedFragmentEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string MessageFile, 
      [MarshalAs(UnmanagedType.LPWStr)]bool Cancel)
    {
      DoFileReceivedFragmentEvent(GetConnection(Connection), GetMessageFile(MessageFile), Cancel);
    }

    private void DoFileReceivedAuthorizationEvent(object state)
    {
      // The handler may change the file name as well as the accept flag. Both are copied back into
      // the record.
      string FileName = (state as TsgcWSConnectionFilesSync).FileName;
      var Accept = (state as TsgcWSConnectionFilesSync).Accept;

      if (OnFileReceivedAuthorization != null)
        OnFileReceivedAuthorization((state as TsgcWSConnectionFilesSync).Connection,
          (state as TsgcWSConnectionFilesSync).MessageFile, ref FileName, ref Accept);
      (state as TsgcWSConnectionFilesSync).FileName = FileName;
      (state as TsgcWSConnectionFilesSync).Accept = Accept;
    }

    protected virtual void DoFileReceivedAuthorization(TsgcWSConnection Connection,
      TsgcWSMessageFile MessageFile, string FileName, bool Accept)
    {
      // With no connection or no handler, the method returns before SetAuthorization, so nothing
      // is reported.
      if ((Connection == null) || (OnFileReceivedAuthorization == null)) return;
      try
      {
        var iFileName = FileName;
        var iAccept = Accept;
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
          OnFileReceivedAuthorization(Connection, MessageFile, ref iFileName, ref iAccept);
        else
        {
          var state = new TsgcWSConnectionFilesSync()
          {
            Connection = Connection,
            MessageFile = MessageFile,
            FileName = iFileName,
            Accept = iAccept
          };
          // Blocks on the context so the handler's FileName and Accept can be read back right
          // after.
          MainThreadContext.Send(DoFileReceivedAuthorizationEvent, state);
          iFileName = state.FileName;
          iAccept = state.Accept;
        }
        // For example, FileName "a.txt" with Accept false in, and the handler sets Accept true and
        // FileName "b.txt", gives SetAuthorization(true, "b.txt", ID).
        obriRel.Instance.Protocol_Files_Server_SetAuthorization(iAccept, iFileName, ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    protected virtual void OnFileReceivedAuthorizationEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string MessageFile, 
      [MarshalAs(UnmanagedType.LPWStr)]string FileName, bool Accept)
    {
      // Native entry point that resolves the connection and message file, then passes on the file
      // name and accept flag unchanged.
      DoFileReceivedAuthorization(GetConnection(Connection), GetMessageFile(MessageFile), FileName, Accept);
    }

    private void DoFileSentAcknowledgmentEvent(object state)
    {
      if (OnFileSentAcknowledgment != null)
        OnFileSentAcknowledgment((state as TsgcWSConnectionFilesSync).Connection, (state as TsgcWSConnectionFilesSync).MessageFile);
    }

    /// <summary>
    /// Same Post/Send dispatch as the other notify-only events.
    /// </summary>
    protected virtual void DoFileSentAcknowledgmentEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile)
    {
      if ((Connection == null) || (OnFileSentAcknowledgment == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
            OnFileSentAcknowledgment(Connection, MessageFile);
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile
            };
            MainThreadContext.Post(DoFileSentAcknowledgmentEvent, state);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile
            };
            MainThreadContext.Send(DoFileSentAcknowledgmentEvent, state);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    protected virtual void OnFileSentAcknowledgmentEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string MessageFile)
    {
      DoFileSentAcknowledgmentEvent(GetConnection(Connection), GetMessageFile(MessageFile));
    }

    private void DoFileSentErrorEvent(object state)
    {
      if (OnFileSentError != null)
        OnFileSentError((state as TsgcWSConnectionFilesSync).Connection,
          (state as TsgcWSConnectionFilesSync).MessageFile, (state as TsgcWSConnectionFilesSync).Error);
    }

    /// <summary>
    /// Same dispatch as the received-error event, for failures on the sending side.
    /// </summary>
    protected virtual void DoFileSentErrorEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile, string Error)
    {
      if ((Connection == null) || (OnFileSentError == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
            OnFileSentError(Connection, MessageFile, Error);
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile,
              Error = Error
            };
            MainThreadContext.Post(DoFileSentErrorEvent, state);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile,
              Error = Error
            };
            MainThreadContext.Send(DoFileSentErrorEvent, state);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    protected virtual void OnFileSentErrorEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string MessageFile, [MarshalAs(UnmanagedType.LPWStr)]string Error)
    {
      DoFileSentErrorEvent(GetConnection(Connection), GetMessageFile(MessageFile), Error);
    }

    private void DoFileSentEvent(object state)
    {
      if (OnFileSent != null)
        OnFileSent((state as TsgcWSConnectionFilesSync).Connection, (state as TsgcWSConnectionFilesSync).MessageFile);
    }

    /// <summary>
    /// Same dispatch rules as the received event, raised after a file has been sent.
    /// </summary>
    protected virtual void DoFileSentEvent(TsgcWSConnection Connection, TsgcWSMessageFile MessageFile)
    {
      if ((Connection == null) || (OnFileSent == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
            OnFileSent(Connection, MessageFile);
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile
            };
            MainThreadContext.Post(DoFileSentEvent, state);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              Connection = Connection,
              MessageFile = MessageFile
            };
            MainThreadContext.Send(DoFileSentEvent, state);
          }
        }
      }
      catch (Exception E)
      {
        DoExceptionEvent(Connection, E);
      }
    }

    protected virtual void OnFileSentEvent([MarshalAs(UnmanagedType.LPWStr)]string Connection, [MarshalAs(UnmanagedType.LPWStr)]string MessageFile)
    {
      DoFileSentEvent(GetConnection(Connection), GetMessageFile(MessageFile));
    }

    private void DoFileBeforeSentEvent(object state)
    {
      if (OnFileBeforeSent != null)
        OnFileBeforeSent((state as TsgcWSConnectionFilesSync).MessageFile);
    }

    /// <summary>
    /// Has no connection, so the guard is on MessageFile. The message file comes from
    /// GetMessageFile, which always builds a new object, so from the native path only the
    /// subscriber check can stop it.
    /// </summary>
    protected virtual void DoFileBeforeSentEvent(TsgcWSMessageFile MessageFile)
    {
      if ((MessageFile == null) || (OnFileBeforeSent == null)) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
            OnFileBeforeSent(MessageFile);
        else
        {
          if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              MessageFile = MessageFile
            };
            MainThreadContext.Post(DoFileBeforeSentEvent, state);
          }
          else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
          {
            var state = new TsgcWSConnectionFilesSync()
            {
              MessageFile = MessageFile
            };
            MainThreadContext.Send(DoFileBeforeSentEvent, state);
          }
        }
      }
      catch (Exception E)
      {
        // No connection exists here, so the exception is reported with a null connection.
        DoExceptionEvent(null, E);
      }
    }

    protected virtual void OnFileBeforeSentEvent([MarshalAs(UnmanagedType.LPWStr)]string MessageFile)
    {
      DoFileBeforeSentEvent(GetMessageFile(MessageFile));
    }

    private void DoFileSentFragmentRequestEvent(object state)
    {
      var Cancel = (state as TsgcWSConnectionFilesSync).Cancel;
      if (OnFileSentFragmentRequest != null)
        OnFileSentFragmentRequest((state as TsgcWSConnectionFilesSync).MessageFile, ref Cancel);
      (state as TsgcWSConnectionFilesSync).Cancel = Cancel;
    }

    /// <summary>
    /// Works like the received-fragment event but without a connection. Send is used whenever a
    /// context exists, so Cancel can be read back.
    /// </summary>
    protected virtual void DoFileSentFragmentRequestEvent(TsgcWSMessageFile MessageFile, bool Cancel)
    {
      if ((MessageFile == null) || (OnFileSentFragmentRequest == null)) return;
      try
      {
        var iCancel = Cancel;
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
          OnFileSentFragmentRequest(MessageFile, ref iCancel);
        else
        {
          var state = new TsgcWSConnectionFilesSync()
          {
            MessageFile = MessageFile,
            Cancel = iCancel
          };
          MainThreadContext.Send(DoFileSentFragmentRequestEvent, state);
          iCancel = state.Cancel;
        }
        // Reports the handler's cancel decision for the outgoing fragment. The early return above
        // skips this call.
        obriRel.Instance.Protocol_Files_Server_SetCancelSentFragment(iCancel, ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(null, E);
      }
    }

    /// <summary>
    /// Native entry point; the incoming Cancel value becomes the handler's starting value.
    /// </summary>
    protected virtual void OnFileSentFragmentRequestEvent([MarshalAs(UnmanagedType.LPWStr)]string MessageFile, 
      [MarshalAs(UnmanagedType.LPWStr)]bool Cancel)
    {
      DoFileSentFragmentRequestEvent(GetMessageFile(MessageFile), Cancel);
    }

    #endregion

    #region Events

    /// <summary>
    /// Subscribe before DoInitialize; events with no handler at that time are never registered with
    /// obriRel.Instance by this class.
    /// </summary>
    public event TsgcWSPFiles_OnFileError OnFileReceivedError;
    public event TsgcWSPFiles_OnFile OnFileReceived;
    public event TsgcWSPFiles_OnFileFragment OnFileReceivedFragment;
    public event TsgcWSPFiles_OnFileAuthorization OnFileReceivedAuthorization;
    public event TsgcWSPFiles_OnFile OnFileSentAcknowledgment;
    public event TsgcWSPFiles_OnFileError OnFileSentError;
    public event TsgcWSPFiles_OnFile OnFileSent;
    public event TsgcWSPFiles_OnFileBefore OnFileBeforeSent;
    public event TsgcWSPFiles_OnFileFragmentRequest OnFileSentFragmentRequest;
    #endregion
  }
}
