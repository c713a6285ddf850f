/*
 * Bridges a TURN server held by the obriRel.Instance layer to managed code, on top of the STUN
 * server base. DoInitialize stores one callback delegate per TURN event and registers it, keyed by
 * the component ID. It then sends the option tree, as bracketed sections of key=value lines,
 * through LoadOptions. Incoming callbacks carry the socket, allocation, channel data and message
 * as strings. Each one is resolved or parsed into an object and raised as a managed event, either
 * directly or through MainThreadContext. Socket connections and TCP keep-alive settings are plain
 * data holders.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace ixveno.obriRel
{
  /// <summary>
  /// Adds the TURN options and five TURN events to the STUN server base. Every event follows the
  /// same chain: a callback entry method, then a Do method that picks the threading mode, then,
  /// when marshalled, a private state-taking method that runs on the main context.
  /// </summary>
  public class TsgcTURNServer_Base : TsgcSTUNServer_Base
    {
      public delegate void TsgcTURNBeforeAllocateEvent(object Sender, TsgcSocketConnection Socket, string IP, int Port, ref bool Reject);

      public delegate void TsgcTURNChannelDataDiscardedEvent(object Sender, TsgcSocketConnection Socket, TsgcTURNChannelData ChannelData, string Reason);

      public delegate void TsgcTURNCreateAllocationEvent(object Sender, TsgcSocketConnection Socket, TsgcTURNAllocationItem Allocation);

      public delegate void TsgcTURNDeleteAllocationEvent(object Sender, TsgcSocketConnection Socket, TsgcTURNAllocationItem Allocation);

      public delegate void TsgcTURNMessageDiscardedEvent(object Sender, TsgcSocketConnection Socket, TsgcStunMessageMethod Method, TsgcSTUN_Message Message, string Reason);

      /// <summary>
      /// Created in the constructor, so TURNOptions is non-null unless a caller assigns null.
      /// LoadOptions dereferences it and its nested Allocation and Authentication objects without
      /// checks.
      /// </summary>
      private TsgcTURNServer_Options turnOptions;

      [Category("TURNOptions")]
      [Description("TURN Options")]
      public TsgcTURNServer_Options TURNOptions
      {
          get
          {
              return turnOptions;
          }
          set
          {
              turnOptions = value;
          }
      }

      public TsgcTURNServer_Base()
        : base()
      {
          turnOptions = new TsgcTURNServer_Options();
      }

      /// <summary>
      /// The base initialization runs first, so base state such as ID is in place before the TURN
      /// callbacks are registered under that ID.
      /// </summary>
      protected internal override void DoInitialize()
      {
          base.DoInitialize();

          // Keeping each delegate in a field keeps it reachable for as long as the component
          // lives, since the registered layer may call it at any later time.
          OnTURNBeforeAllocateCallback = this.OnTURNBeforeAllocateEvent;
          OnTURNChannelDataDiscardedCallback = this.OnTURNChannelDataDiscardedEvent;
          OnTURNCreateAllocationCallback = this.OnTURNCreateAllocationEvent;
          OnTURNDeleteAllocationCallback = this.OnTURNDeleteAllocationEvent;
          OnTURNMessageDiscardedCallback = this.OnTURNMessageDiscardedEvent;

          // A callback is registered only if its event has a subscriber at this moment. A handler
          // attached after DoInitialize has run is never wired to the layer, so its Do method
          // never fires.
          if (OnTURNBeforeAllocate != null) obriRel.Instance.TURNServer_OnTURNBeforeAllocate(OnTURNBeforeAllocateCallback, ID);
          if (OnTURNChannelDataDiscarded != null) obriRel.Instance.TURNServer_OnTURNChannelDataDiscarded(OnTURNChannelDataDiscardedCallback, ID);
          if (OnTURNCreateAllocation != null) obriRel.Instance.TURNServer_OnTURNCreateAllocation(OnTURNCreateAllocationCallback, ID);
          if (OnTURNDeleteAllocation != null) obriRel.Instance.TURNServer_OnTURNDeleteAllocation(OnTURNDeleteAllocationCallback, ID);
          if (OnTURNMessageDiscarded != null) obriRel.Instance.TURNServer_OnTURNMessageDiscarded(OnTURNMessageDiscardedCallback, ID);

          // Runs last, so the options are sent after the callbacks are in place.
          LoadOptions();
      }

      /// <summary>
      /// Builds the TURN part of the options and appends it to whatever base.LoadOptions returns.
      /// It passes the whole text to TURNServer_LoadOptions and returns the same text. Booleans are
      /// written as 1 or 0, and other values through default string conversion. For example, with
      /// ID "S1" and Fingerprint true, the first two lines are "[S1.TURNServer.TURNOptions]" and
      /// "Fingerprint=1".
      /// </summary>
      protected internal override string LoadOptions()
      {
          TsgcArrayList _lines = new TsgcArrayList();

          _lines.Add("[" + ID + ".TURNServer.TURNOptions]");
          _lines.Add("Fingerprint=" + ((TURNOptions.Fingerprint) ? "1" : "0"));
          _lines.Add("Software=" + TURNOptions.Software);
          _lines.Add("[" + ID + ".TURNServer.TURNOptions.Allocation]");
          _lines.Add("DefaultLifeTime=" + TURNOptions.Allocation.DefaultLifeTime);
          _lines.Add("MaxLifeTime=" + TURNOptions.Allocation.MaxLifeTime);
          _lines.Add("MaxPort=" + TURNOptions.Allocation.MaxPort);
          _lines.Add("MaxUserAllocations=" + TURNOptions.Allocation.MaxUserAllocations);
          _lines.Add("MinPort=" + TURNOptions.Allocation.MinPort);
          _lines.Add("RelayIP=" + TURNOptions.Allocation.RelayIP);
          _lines.Add("[" + ID + ".TURNServer.TURNOptions.Authentication]");
          _lines.Add("Enabled=" + ((TURNOptions.Authentication.Enabled) ? "1" : "0"));
          _lines.Add("[" + ID + ".TURNServer.TURNOptions.Authentication.LongTermCredentials]");
          _lines.Add("Enabled=" + ((TURNOptions.Authentication.LongTermCredentials.Enabled) ? "1" : "0"));
          _lines.Add("Realm=" + TURNOptions.Authentication.LongTermCredentials.Realm);
          _lines.Add("StaleNonce=" + TURNOptions.Authentication.LongTermCredentials.StaleNonce);
          _lines.Add("[" + ID + ".TURNServer.TURNOptions.Authentication.ShortTermCredentials]");
          _lines.Add("Enabled=" + ((TURNOptions.Authentication.ShortTermCredentials.Enabled) ? "1" : "0"));

          // The base text comes first, so the TURN sections follow the base sections in the
          // combined string.
          string LOptions = base.LoadOptions() + _lines.Text();

          obriRel.Instance.TURNServer_LoadOptions(LOptions, ID);

          return LOptions;
      }

      /// <summary>
      /// Carries one event's arguments to the main context and, for BeforeAllocate, carries the
      /// Reject answer back. Each event fills only the fields it uses, and the rest keep their
      /// defaults.
      /// </summary>
      protected class TsgcTURNServerSync
      {
          public TsgcSocketConnection Socket;
          public string IP;
          public int Port;
          public bool Reject;
          public string ChannelData;
          public string Reason;
          public string Allocation;
          public int Method;
          public string Message;
      }


      /// <summary>
      /// Runs on the main context via Send. The handler's change to Reject is written back into the
      /// state object so the waiting caller can read it once Send returns.
      /// </summary>
      private void DoTURNBeforeAllocateEvent(Object state)
      {
          bool Reject = (state as TsgcTURNServerSync).Reject;
          if (OnTURNBeforeAllocate != null) OnTURNBeforeAllocate(this, (state as TsgcTURNServerSync).Socket, (state as TsgcTURNServerSync).IP, (state as TsgcTURNServerSync).Port, ref Reject);
          (state as TsgcTURNServerSync).Reject = Reject;
      }

      /// <summary>
      /// Unlike the other events, this one never uses Post, even when NotifyEvents asks for
      /// asynchronous delivery. The caller needs the handler's Reject decision before it can report
      /// it through TURNServer_SetReject. If no handler is attached, the method returns before
      /// SetReject, so nothing is reported. If the handler throws, the exception goes to
      /// DoExceptionEvent and SetReject is skipped too.
      /// </summary>
      protected virtual void DoTURNBeforeAllocate(TsgcSocketConnection Socket, string IP, int Port, bool Reject)
      {
          if (OnTURNBeforeAllocate == null) return;
          try
          {
              bool _Reject = Reject;
              // The handler is called on the current thread when synchronization is switched off
              // or when there is no context to marshal to.
              if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
              {
                  OnTURNBeforeAllocate(this, Socket, IP, Port, ref _Reject);
              }
              else
              {
                  TsgcTURNServerSync _sync = new TsgcTURNServerSync();
                  _sync.Socket = Socket;
                  _sync.IP = IP;
                  _sync.Port = Port;
                  _sync.Reject = _Reject;
                  MainThreadContext.Send(DoTURNBeforeAllocateEvent, _sync);
                  // Reads the answer back only after Send has returned, that is, after the handler
                  // has run on the main context.
                  _Reject = _sync.Reject;
              }

              obriRel.Instance.TURNServer_SetReject(_Reject, ID);
          }
          catch (Exception E)
          {
              DoExceptionEvent(E);
          }
      }

      protected OnTURNBeforeAllocate OnTURNBeforeAllocateCallback;
      public event TsgcTURNBeforeAllocateEvent OnTURNBeforeAllocate;
      /// <summary>
      /// Entry point for the callback. The socket arrives as a string and is turned into a
      /// connection object with GetSocketConnection before dispatch. The Reject value passed in is
      /// the starting answer that the handler may change.
      /// </summary>
      protected virtual void OnTURNBeforeAllocateEvent([MarshalAs(UnmanagedType.LPWStr)]string Socket, [MarshalAs(UnmanagedType.LPWStr)]string IP, int Port, bool Reject)
      {
          DoTURNBeforeAllocate(GetSocketConnection(Socket), IP, Port, Reject);
      }


      /// <summary>
      /// Parses the channel data on the main context rather than on the calling thread. When the
      /// text is null, the handler receives an empty TsgcTURNChannelData instead of null.
      /// </summary>
      private void DoTURNChannelDataDiscarded(Object state)
      {
          TsgcTURNChannelData _ChannelData = new TsgcTURNChannelData();
          if ((state as TsgcTURNServerSync).ChannelData != null)
          {
              _ChannelData.ReadText((state as TsgcTURNServerSync).ChannelData);
          }
          if (OnTURNChannelDataDiscarded != null) OnTURNChannelDataDiscarded(this, (state as TsgcTURNServerSync).Socket, _ChannelData, (state as TsgcTURNServerSync).Reason);
      }

      /// <summary>
      /// Chooses between three delivery modes: a direct call, Post, which queues the handler and
      /// returns at once, and Send, which waits for it. When a context exists and NotifyEvents is
      /// neither of the two checked values nor neNoSync, no branch runs and the handler is not
      /// called.
      /// </summary>
      protected virtual void DoTURNChannelDataDiscarded(TsgcSocketConnection Socket, string ChannelData, string Reason)
      {
          if (OnTURNChannelDataDiscarded == null) return;
          try
          {
              if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
              {
                  TsgcTURNChannelData _ChannelData = new TsgcTURNChannelData();
                  if (ChannelData != null)
                  {
                      _ChannelData.ReadText(ChannelData);
                  }
                  OnTURNChannelDataDiscarded(this, Socket, _ChannelData, Reason);
              }
              else
              {
                  TsgcTURNServerSync _sync = new TsgcTURNServerSync();
                  _sync.Socket = Socket;
                  // Only the raw text is stored. Parsing happens later in the state-taking
                  // overload, on the thread that runs the handler.
                  _sync.ChannelData = ChannelData;
                  _sync.Reason = Reason;

                  if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                  {
                      // With Post this method returns before the handler runs. Any exception the
                      // handler throws therefore surfaces on the main context and does not reach
                      // the catch below.
                      MainThreadContext.Post(DoTURNChannelDataDiscarded, _sync);
                  }
                  else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                  {
                      MainThreadContext.Send(DoTURNChannelDataDiscarded, _sync);
                  }
              }
          }
          catch (Exception E)
          {
              DoExceptionEvent(E);
          }
      }

      protected OnTURNChannelDataDiscarded OnTURNChannelDataDiscardedCallback;
      public event TsgcTURNChannelDataDiscardedEvent OnTURNChannelDataDiscarded;
      /// <summary>
      /// The socket, channel data and reason all arrive as wide strings. Only the socket is
      /// resolved here; the channel data text is parsed later.
      /// </summary>
      protected virtual void OnTURNChannelDataDiscardedEvent([MarshalAs(UnmanagedType.LPWStr)]string Socket, [MarshalAs(UnmanagedType.LPWStr)]string ChannelData, [MarshalAs(UnmanagedType.LPWStr)]string Reason)
      {
          DoTURNChannelDataDiscarded(GetSocketConnection(Socket), ChannelData, Reason);
      }


      /// <summary>
      /// Main-context side of the create-allocation event. A null allocation text yields an empty
      /// TsgcTURNAllocationItem rather than null.
      /// </summary>
      private void DoTURNCreateAllocation(Object state)
      {
          TsgcTURNAllocationItem _Allocation = new TsgcTURNAllocationItem();
          if ((state as TsgcTURNServerSync).Allocation != null)
          {
              _Allocation.ReadText((state as TsgcTURNServerSync).Allocation);
          }
          if (OnTURNCreateAllocation != null) OnTURNCreateAllocation(this, (state as TsgcTURNServerSync).Socket, _Allocation);
      }

      /// <summary>
      /// Uses the same three-mode dispatch as the channel-data event. The allocation is parsed from
      /// text either here (direct mode) or in the state overload (marshalled modes), so each
      /// handler call gets a new item object.
      /// </summary>
      protected virtual void DoTURNCreateAllocation(TsgcSocketConnection Socket, string Allocation)
      {
          if (OnTURNCreateAllocation == null) return;
          try
          {
              if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
              {
                  TsgcTURNAllocationItem _allocation = new TsgcTURNAllocationItem();
                  if (Allocation != null)
                  {
                      _allocation.ReadText(Allocation);
                  }
                  OnTURNCreateAllocation(this, Socket, _allocation);
              }
              else
              {
                  TsgcTURNServerSync _sync = new TsgcTURNServerSync();
                  _sync.Socket = Socket;
                  _sync.Allocation = Allocation;

                  if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                  {
                      MainThreadContext.Post(DoTURNCreateAllocation, _sync);
                  }
                  else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                  {
                      MainThreadContext.Send(DoTURNCreateAllocation, _sync);
                  }
              }
          }
          catch (Exception E)
          {
              DoExceptionEvent(E);
          }
      }

      protected OnTURNCreateAllocation OnTURNCreateAllocationCallback;
      public event TsgcTURNCreateAllocationEvent OnTURNCreateAllocation;
      /// <summary>
      /// Resolves the socket string, then passes the allocation text on unparsed.
      /// </summary>
      protected virtual void OnTURNCreateAllocationEvent([MarshalAs(UnmanagedType.LPWStr)]string Socket, [MarshalAs(UnmanagedType.LPWStr)]string Allocation)
      {
          DoTURNCreateAllocation(GetSocketConnection(Socket), Allocation);
      }


      /// <summary>
      /// Same reconstruction as for creation, but it raises the delete event. The handler sees the
      /// allocation as described by the text at the time of the callback.
      /// </summary>
      private void DoTURNDeleteAllocation(Object state)
      {
          TsgcTURNAllocationItem _Allocation = new TsgcTURNAllocationItem();
          if ((state as TsgcTURNServerSync).Allocation != null)
          {
              _Allocation.ReadText((state as TsgcTURNServerSync).Allocation);
          }
          if (OnTURNDeleteAllocation != null) OnTURNDeleteAllocation(this, (state as TsgcTURNServerSync).Socket, _Allocation);
      }

      /// <summary>
      /// Mirrors DoTURNCreateAllocation step for step. Only the event raised differs.
      /// </summary>
      protected virtual void DoTURNDeleteAllocation(TsgcSocketConnection Socket, string Allocation)
      {
          if (OnTURNDeleteAllocation == null) return;
          try
          {
              if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
              {
                  TsgcTURNAllocationItem _allocation = new TsgcTURNAllocationItem();
                  if (Allocation != null)
                  {
                      _allocation.ReadText(Allocation);
                  }
                  OnTURNDeleteAllocation(this, Socket, _allocation);
              }
              else
              {
                  TsgcTURNServerSync _sync = new TsgcTURNServerSync();
                  _sync.Socket = Socket;
                  _sync.Allocation = Allocation;

                  if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                  {
                      MainThreadContext.Post(DoTURNDeleteAllocation, _sync);
                  }
                  else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                  {
                      MainThreadContext.Send(DoTURNDeleteAllocation, _sync);
                  }
              }
          }
          catch (Exception E)
          {
              DoExceptionEvent(E);
          }
      }

      protected OnTURNDeleteAllocation OnTURNDeleteAllocationCallback;
      public event TsgcTURNDeleteAllocationEvent OnTURNDeleteAllocation;
      /// <summary>
      /// Entry point for the delete-allocation callback. The socket string is resolved to a
      /// connection object, and the allocation text is passed on unparsed.
      /// </summary>
      protected virtual void OnTURNDeleteAllocationEvent([MarshalAs(UnmanagedType.LPWStr)]string Socket, [MarshalAs(UnmanagedType.LPWStr)]string Allocation)
      {
          DoTURNDeleteAllocation(GetSocketConnection(Socket), Allocation);
      }


      /// <summary>
      /// The method arrives as an int and is cast to TsgcStunMessageMethod without a range check.
      /// The message text is parsed into a new TsgcSTUN_Message, which stays empty when the text is
      /// null.
      /// </summary>
      private void DoTURNMessageDiscarded(Object state)
      {
          TsgcSTUN_Message _Message = new TsgcSTUN_Message();
          if ((state as TsgcTURNServerSync).Message != null)
          {
              _Message.ReadText((state as TsgcTURNServerSync).Message);
          }
          if (OnTURNMessageDiscarded != null) OnTURNMessageDiscarded(this, (state as TsgcTURNServerSync).Socket, (TsgcStunMessageMethod)((state as TsgcTURNServerSync).Method), _Message, (state as TsgcTURNServerSync).Reason);
      }

      /// <summary>
      /// Same dispatch pattern as the other notification events. Here the sync object also carries
      /// the integer method code and the reason alongside the message text.
      /// </summary>
      protected virtual void DoTURNMessageDiscarded(TsgcSocketConnection Socket, int Method, string Message, string Reason)
      {
          if (OnTURNMessageDiscarded == null) return;
          try
          {
              if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
              {
                  TsgcSTUN_Message _message = new TsgcSTUN_Message();
                  if (Message != null)
                  {
                      _message.ReadText(Message);
                  }
                  OnTURNMessageDiscarded(this, Socket, (TsgcStunMessageMethod)Method, _message, Reason);
              }
              else
              {
                  TsgcTURNServerSync _sync = new TsgcTURNServerSync();
                  _sync.Socket = Socket;
                  _sync.Method = Method;
                  _sync.Message = Message;
                  _sync.Reason = Reason;

                  if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                  {
                      MainThreadContext.Post(DoTURNMessageDiscarded, _sync);
                  }
                  else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                  {
                      MainThreadContext.Send(DoTURNMessageDiscarded, _sync);
                  }
              }
          }
          catch (Exception E)
          {
              DoExceptionEvent(E);
          }
      }

      protected OnTURNMessageDiscarded OnTURNMessageDiscardedCallback;
      public event TsgcTURNMessageDiscardedEvent OnTURNMessageDiscarded;
      /// <summary>
      /// Only the socket is resolved before dispatch. Method, message and reason pass through
      /// unchanged.
      /// </summary>
      protected virtual void OnTURNMessageDiscardedEvent([MarshalAs(UnmanagedType.LPWStr)]string Socket, int Method, [MarshalAs(UnmanagedType.LPWStr)]string Message, [MarshalAs(UnmanagedType.LPWStr)]string Reason)
      {
          DoTURNMessageDiscarded(GetSocketConnection(Socket), Method, Message, Reason);
      }
    }
    /// <summary>
    /// Read-only snapshot of a connection's identity and endpoints. Values are set only through
    /// ReadText; before that, strings are empty and ports are 0.
    /// </summary>
    public class TsgcSocketConnection
    {
        private string guid = "";

        public string Guid
        {
            get
            {
                return this.guid;
            }
        }

        private string ip = "";

        public string IP
        {
            get
            {
                return this.ip;
            }
        }

        private int port = 0;

        public int Port
        {
            get
            {
                return this.port;
            }
        }

        private string localIp = "";

        public string LocalIP
        {
            get
            {
                return this.localIp;
            }
        }

        private int localPort = 0;

        public int LocalPort
        {
            get
            {
                return this.localPort;
            }
        }

        /// <summary>
        /// Null or empty text leaves every field at its default. Otherwise all five keys must be
        /// present, because the Dictionary indexer throws KeyNotFoundException for a missing key.
        /// Both port values must parse as integers, or Int32.Parse throws. A Socket.Port value of
        /// "3478" sets Port to 3478.
        /// </summary>
        protected internal virtual void ReadText(string Text)
        {
            if (string.IsNullOrEmpty(Text)) return;

            Dictionary<string, string> _list = Helpers.GetDictionary(Text);

            // Fields are assigned one at a time. If a later key is missing or unparsable, the
            // earlier fields keep their new values while the later ones keep the old values.
            this.guid = _list["Socket.Guid"];

            this.ip = _list["Socket.IP"];
            this.port = Int32.Parse(_list["Socket.Port"]);

            this.localIp = _list["Socket.LocalIP"];
            this.localPort = Int32.Parse(_list["Socket.LocalPort"]);
        }
    }
}
namespace ixveno.obriRel
{
    /// <summary>
    /// Holds TCP keep-alive settings with no validation. Any int is accepted for Interval and Time,
    /// including zero and negative values.
    /// </summary>
    public class TsgcTCPKeepAlive_Options
    {
        private bool enabled = false;
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        /// <summary>
        /// Default interval value, kept as given when no other value is assigned.
        /// </summary>
        private int interval = 1000;
        public int Interval
        {
            get { return this.interval; }
            set { this.interval = value; }
        }

        /// <summary>
        /// Default time value, kept as given when no other value is assigned.
        /// </summary>
        private int time = 7200000;
        
        public int Time
        {
            get { return this.time; }
            set { this.time = value; }
        }
    }
}
