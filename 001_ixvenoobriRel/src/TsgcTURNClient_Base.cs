/*
 * Runs a TURN client on top of the STUN client base. Public operations forward by this object's ID
 * to obriRel.Instance. Incoming callbacks arrive as strings, are parsed into message objects and
 * are raised as .NET events. Every public operation first calls DoInitialize, which registers a
 * callback for each event that has subscribers at that moment and then pushes the serialized
 * options, so option changes and new subscriptions take effect on the next call. Callbacks flow
 * from OnTURNxEvent to DoTURNx, which either raises the event inline or hands a TsgcTURNClientSync
 * to MainThreadContext, where DoTURNxEvent parses the strings and raises it, depending on
 * NotifyEvents.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace ixveno.obriRel
{
    /// <summary>
    /// ID, NotifyEvents, MainThreadContext, GetSocketConnection and DoExceptionEvent are used here
    /// without being declared, so they come from the STUN base class this client extends.
    /// </summary>
    public class TsgcTURNClient_Base : TsgcSTUNClient_Base
    {
        /// <summary>
        /// Carries the raw text of one incoming callback while it waits on MainThreadContext. One
        /// class serves all seven events. Each path sets Socket and its own payload field, and
        /// every path except channel data also sets Message; the remaining fields stay null.
        /// </summary>
        protected class TsgcTURNClientSync
        {
            public TsgcSocketConnection Socket;
            public string Allocation;
            public string Message;
            public string ChannelBind;
            public string ChannelData;
            public string CreatePermission;
            public string DataIndication;
            public string ICMPIndication;
            public string Refresh;
        }

        /// <summary>
        /// Created in the constructor, so TURNOptions is not null unless a caller assigns null
        /// through the setter.
        /// </summary>
        TsgcTURNClient_Options turnOptions;

        public TsgcTURNClient_Base()
            : base()
        {
            turnOptions = new TsgcTURNClient_Options();

            // These defaults override whatever the options class sets: long-term credentials,
            // Fingerprint on and Software off. LoadOptions sends them on every operation until
            // they are changed.
            this.TURNOptions.Authentication.Credentials = TsgcStunCredentials.stauLongTermCredential;
            this.TURNOptions.Fingerprint = true;
            this.TURNOptions.Software = false;
        }

        [Category("TURNOptions"), Description("TURN Options")]
        public TsgcTURNClient_Options TURNOptions
        {
            get { return turnOptions; }
            set { turnOptions = value; }
        }


        /// <summary>
        /// The callbacks are held in fields, so the delegate instances handed to obriRel.Instance
        /// remain referenced by this object after registration.
        /// </summary>
        protected OnTURNAllocate OnTURNAllocateCallback;
        protected OnTURNChannelBind OnTURNChannelBindCallback;
        protected OnTURNChannelData OnTURNChannelDataCallback;
        protected OnTURNCreatePermission OnTURNCreatePermissionCallback;
        protected OnTURNDataIndication OnTURNDataIndicationCallback;
        protected OnTURNICMPIndication OnTURNICMPIndicationCallback;
        protected OnTURNRefresh OnTURNRefreshCallback;

        protected internal override void DoInitialize()
        {
            // The base class initializes first, and the TURN registrations and the option push
            // follow it on every call.
            base.DoInitialize();

            // The fields are reassigned on every call, and every public operation below calls
            // DoInitialize, so this block runs once per request.
            OnTURNAllocateCallback = OnTURNAllocateEvent;
            OnTURNChannelBindCallback = OnTURNChannelBindEvent;
            OnTURNChannelDataCallback = OnTURNChannelDataEvent;
            OnTURNCreatePermissionCallback = OnTURNCreatePermissionEvent;
            OnTURNDataIndicationCallback = OnTURNDataIndicationEvent;
            OnTURNICMPIndicationCallback = OnTURNICMPIndicationEvent;
            OnTURNRefreshCallback = OnTURNRefreshEvent;

            // A handler is registered only if its event has a subscriber right now. A subscriber
            // added later is picked up by the next public call. Nothing here unregisters anything,
            // but once the event has no subscribers, DoTURNx returns before doing any work.
            if (OnTURNAllocate != null) obriRel.Instance.TURNClient_OnTURNAllocate(OnTURNAllocateCallback, ID);
            if (OnTURNChannelBind != null) obriRel.Instance.TURNClient_OnTURNChannelBind(OnTURNChannelBindCallback, ID);
            if (OnTURNChannelData != null) obriRel.Instance.TURNClient_OnTURNChannelData(OnTURNChannelDataCallback, ID);
            if (OnTURNCreatePermission != null) obriRel.Instance.TURNClient_OnTURNCreatePermission(OnTURNCreatePermissionCallback, ID);
            if (OnTURNDataIndication!= null) obriRel.Instance.TURNClient_OnTURNDataIndication(OnTURNDataIndicationCallback, ID);
            if (OnTURNICMPIndication != null) obriRel.Instance.TURNClient_OnTURNICMPIndication(OnTURNICMPIndicationCallback, ID);
            if (OnTURNRefresh != null) obriRel.Instance.TURNClient_OnTURNRefresh(OnTURNRefreshCallback, ID);

            // The options are sent after the handlers are registered, so each request uses the
            // TURNOptions values current at the time of the call, not those from construction.
            this.LoadOptions();
        }


        /// <summary>
        /// Builds the base STUN text followed by TURN sections of Key=Value lines, with every
        /// header prefixed by ID. Booleans are written as 1 or 0 and Credentials as its integer
        /// value. For ID "C1" with Fingerprint on, the first TURN lines are
        /// "[C1.TURNClient.TURNOptions]" and "Fingerprint=1". The combined text is both sent and
        /// returned, so an override can extend base.LoadOptions the same way this method extends
        /// its base.
        /// </summary>
        protected internal override string LoadOptions()
        {
            TsgcArrayList aArrayList = new TsgcArrayList();

            aArrayList.Add("[" + ID + ".TURNClient.TURNOptions]");
            aArrayList.Add("Fingerprint=" + (this.TURNOptions.Fingerprint ? "1" : "0"));
            aArrayList.Add("Software=" + (this.TURNOptions.Software? "1" : "0"));
            aArrayList.Add("[" + ID + ".TURNClient.TURNOptions.Allocation]");
            aArrayList.Add("LifeTime=" + this.TURNOptions.Allocation.LifeTime.ToString());
            aArrayList.Add("[" + ID + ".TURNClient.TURNOptions.Authentication]");
            // The cast writes the enum's numeric value, so the number sent depends on the member
            // order of TsgcStunCredentials.
            aArrayList.Add("Credentials=" + ((Int32)this.TURNOptions.Authentication.Credentials).ToString());
            // Username and Password are appended exactly as stored, after the equals sign.
            aArrayList.Add("Username=" + this.TURNOptions.Authentication.Username);
            aArrayList.Add("Password=" + this.TURNOptions.Authentication.Password);
            // The AutoRefresh master switch and its Allocations, Channels and Permissions switches
            // are each written under their own header.
            aArrayList.Add("[" + ID + ".TURNClient.TURNOptions.AutoRefresh]");
            aArrayList.Add("Enabled=" + (this.TURNOptions.AutoRefresh.Enabled ? "1" : "0"));
            aArrayList.Add("[" + ID + ".TURNClient.TURNOptions.AutoRefresh.Allocations]");
            aArrayList.Add("Enabled=" + (this.TURNOptions.AutoRefresh.Allocations.Enabled ? "1" : "0"));
            aArrayList.Add("[" + ID + ".TURNClient.TURNOptions.Channels.Allocations]");
            aArrayList.Add("Enabled=" + (this.TURNOptions.AutoRefresh.Channels.Enabled ? "1" : "0"));
            aArrayList.Add("[" + ID + ".TURNClient.TURNOptions.Channels.Permissions]");
            aArrayList.Add("Enabled=" + (this.TURNOptions.AutoRefresh.Permissions.Enabled ? "1" : "0"));

            // The base text comes first and the TURN lines follow, and obriRel.Instance receives
            // this whole string in one call.
            string sText = base.LoadOptions() + aArrayList.Text();

            obriRel.Instance.TURNClient_LoadOptions(sText, ID);

            return sText;
        }

        /// <summary>
        /// Every operation follows the same order: first DoInitialize so that handlers and options
        /// are current, then the request sent by ID. None of them returns a value.
        /// </summary>
        public void Allocate()
        {
            DoInitialize();

            obriRel.Instance.TURNClient_Allocate(ID);
        }

        /// <summary>
        /// aLifeTime is forwarded unchanged, and no range check is done here.
        /// </summary>
        public void Refresh(Int32 aLifeTime)
        {
            DoInitialize();

            obriRel.Instance.TURNClient_Refresh(aLifeTime, ID);
        }

        /// <summary>
        /// The text and byte overloads differ only in which obriRel.Instance entry point receives
        /// the data.
        /// </summary>
        public void SendIndication(string aPeerIP, Int32 aPeerPort, string aData)
        {
            DoInitialize();

            obriRel.Instance.TURNClient_SendIndication_Text(aPeerIP, aPeerPort, aData, ID);
        }

        public void SendIndication(string aPeerIP, Int32 aPeerPort, Byte[] aData)
        {
            DoInitialize();

            obriRel.Instance.TURNClient_SendIndication_Bytes(aPeerIP, aPeerPort, aData, ID);
        }

        /// <summary>
        /// aChannelID is forwarded as given, and this class keeps no record of the channels bound
        /// through ChannelBind.
        /// </summary>
        public void SendChannelData(Int32 aChannelID, string aData)
        {
            DoInitialize();

            obriRel.Instance.TURNClient_SendChannelData_Text(aChannelID, aData, ID);
        }

        public void SendChannelData(Int32 aChannelID, Byte[] aData)
        {
            DoInitialize();

            obriRel.Instance.TURNClient_SendChannelData_Bytes(aChannelID, aData, ID);
        }

        /// <summary>
        /// A reply can reach OnTURNChannelBind only if that event had a subscriber during one of
        /// the DoInitialize calls, the one made here included.
        /// </summary>
        public void ChannelBind(string aPeerIP, Int32 aPeerPort)
        {
            DoInitialize();

            obriRel.Instance.TURNClient_ChannelBind(aPeerIP, aPeerPort, ID);
        }

        /// <summary>
        /// Only the peer IP is passed, with no port, unlike ChannelBind and SendIndication.
        /// </summary>
        public void CreatePermission(string aPeerIP)
        {
            DoInitialize();

            obriRel.Instance.TURNClient_CreatePermission(aPeerIP, ID);
        }


        #region TURNAllocate

        /// <summary>
        /// Sender is always this client. Message is the parsed STUN message and Allocation is the
        /// parsed allocation response.
        /// </summary>
        public delegate void TsgcTURNAllocateEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcTURN_ResponseAllocation Allocation);
        public event TsgcTURNAllocateEvent OnTURNAllocate;

        /// <summary>
        /// Runs through MainThreadContext on the queued paths and parses the carried strings there,
        /// so the handler receives objects built on the thread that raises the event. A null string
        /// leaves its object freshly constructed instead of skipping the event.
        /// </summary>
        private void DoTURNAllocateEvent(object state)
        {
            TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
            if ((state as TsgcTURNClientSync).Message != null)
            {
                msgMessage.ReadText((state as TsgcTURNClientSync).Message);
            }

            TsgcTURN_ResponseAllocation msgAllocation = new TsgcTURN_ResponseAllocation();
            if ((state as TsgcTURNClientSync).Allocation != null)
            {
                msgAllocation.ReadText((state as TsgcTURNClientSync).Allocation);
            }

            // The event is checked again because its subscribers can change between queuing and
            // running.
            if (OnTURNAllocate != null) OnTURNAllocate(this, (state as TsgcTURNClientSync).Socket, msgMessage, msgAllocation);
        }


        /// <summary>
        /// Returns before any parsing when no one is subscribed. With neNoSync, or with no
        /// MainThreadContext, the strings are parsed and the handler runs on the calling thread.
        /// Otherwise the raw strings are packed into TsgcTURNClientSync and handed to Post for
        /// neAsynchronous or to Send for neSynchronous. Any other NotifyEvents value with a context
        /// set raises nothing.
        /// </summary>
        protected virtual void DoTURNAllocate(TsgcSocketConnection Socket, string Message, string Allocation)
        {
            if (OnTURNAllocate == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
                    if (Message != null)
                    {
                        msgMessage.ReadText(Message);
                    }

                    TsgcTURN_ResponseAllocation msgAllocation = new TsgcTURN_ResponseAllocation();
                    if (Allocation != null)
                    {
                        msgAllocation.ReadText(Allocation);
                    }

                    OnTURNAllocate(this, Socket, msgMessage, msgAllocation);
                }
                else
                {
                    TsgcTURNClientSync eData = new TsgcTURNClientSync()
                    {
                        Socket = Socket,
                        Message = Message,
                        Allocation = Allocation
                    };

                    if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        MainThreadContext.Post(DoTURNAllocateEvent, eData);
                    }
                    else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                    {
                        MainThreadContext.Send(DoTURNAllocateEvent, eData);
                    }
                }
            }
            catch (Exception E)
            {
                // Exceptions thrown inside the try, from parsing, from an inline handler or from
                // the Post and Send calls, go to DoExceptionEvent instead of back to the caller.
                DoExceptionEvent(E);
            }
        }

        /// <summary>
        /// Entry point for the registered callback. All arguments are marshaled as UTF-16 strings,
        /// and Socket is an identifier that GetSocketConnection turns into a TsgcSocketConnection
        /// before dispatch.
        /// </summary>
        protected virtual void OnTURNAllocateEvent([MarshalAs(UnmanagedType.LPWStr)] String Socket, [MarshalAs(UnmanagedType.LPWStr)] String Message, [MarshalAs(UnmanagedType.LPWStr)] String Allocation)
        {
            DoTURNAllocate(GetSocketConnection(Socket), Message, Allocation);
        }
        #endregion

        #region TURNChannelBind

        /// <summary>
        /// Same shape as the allocation event, except that the channel-bind response is parsed from
        /// its own string.
        /// </summary>
        public delegate void TsgcTURNChannelBindEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcTURN_ResponseChannelBind ChannelBind);
        public event TsgcTURNChannelBindEvent OnTURNChannelBind;

        /// <summary>
        /// Reads only Message and ChannelBind from the carrier, because the other payload fields
        /// are null on this path.
        /// </summary>
        private void DoTURNChannelBindEvent(object state)
        {
            TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
            if ((state as TsgcTURNClientSync).Message != null)
            {
                msgMessage.ReadText((state as TsgcTURNClientSync).Message);
            }

            TsgcTURN_ResponseChannelBind msgChannelBind = new TsgcTURN_ResponseChannelBind();
            if ((state as TsgcTURNClientSync).ChannelBind != null)
            {
                msgChannelBind.ReadText((state as TsgcTURNClientSync).ChannelBind);
            }

            if (OnTURNChannelBind != null) OnTURNChannelBind(this, (state as TsgcTURNClientSync).Socket, msgMessage, msgChannelBind);
        }


        /// <summary>
        /// Uses the same dispatch rules as DoTURNAllocate. OnTURNChannelBindEvent always calls this
        /// virtual method, so an override changes how every channel-bind reply is delivered.
        /// </summary>
        protected virtual void DoTURNChannelBind(TsgcSocketConnection Socket, string Message, string ChannelBind)
        {
            if (OnTURNChannelBind == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
                    if (Message != null)
                    {
                        msgMessage.ReadText(Message);
                    }

                    TsgcTURN_ResponseChannelBind msgChannelBind = new TsgcTURN_ResponseChannelBind();
                    if (ChannelBind != null)
                    {
                        msgChannelBind.ReadText(ChannelBind);
                    }

                    OnTURNChannelBind(this, Socket, msgMessage, msgChannelBind);
                }
                else
                {
                    // Raw strings are queued rather than parsed objects, so the parsing happens on
                    // the context's thread.
                    TsgcTURNClientSync eData = new TsgcTURNClientSync()
                    {
                        Socket = Socket,
                        Message = Message,
                        ChannelBind = ChannelBind
                    };

                    if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        MainThreadContext.Post(DoTURNChannelBindEvent, eData);
                    }
                    else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                    {
                        MainThreadContext.Send(DoTURNChannelBindEvent, eData);
                    }
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(E);
            }
        }

        protected virtual void OnTURNChannelBindEvent([MarshalAs(UnmanagedType.LPWStr)] String Socket, [MarshalAs(UnmanagedType.LPWStr)] String Message, [MarshalAs(UnmanagedType.LPWStr)] String ChannelBind)
        {
            // The socket identifier is resolved before dispatch, so the queued carrier holds a
            // connection object, not the identifier string.
            DoTURNChannelBind(GetSocketConnection(Socket), Message, ChannelBind);
        }
        #endregion

        #region TURNChannelData

        /// <summary>
        /// Unlike the other events, this one carries no STUN message, only the parsed channel data.
        /// </summary>
        public delegate void TsgcTURNChannelDataEvent(Object Sender, TsgcSocketConnection Socket, TsgcTURNChannelData ChannelData);
        public event TsgcTURNChannelDataEvent OnTURNChannelData;

        /// <summary>
        /// Only ChannelData is read from the carrier, and Message is never set on this path.
        /// </summary>
        private void DoTURNChannelDataEvent(object state)
        {
            TsgcTURNChannelData msgChannelData = new TsgcTURNChannelData();
            if ((state as TsgcTURNClientSync).ChannelData != null)
            {
                msgChannelData.ReadText((state as TsgcTURNClientSync).ChannelData);
            }

            if (OnTURNChannelData != null) OnTURNChannelData(this, (state as TsgcTURNClientSync).Socket, msgChannelData);
        }


        /// <summary>
        /// A null ChannelData still raises the event, with a freshly constructed
        /// TsgcTURNChannelData.
        /// </summary>
        protected virtual void DoTURNChannelData(TsgcSocketConnection Socket, string ChannelData)
        {
            if (OnTURNChannelData == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    TsgcTURNChannelData msgChannelData = new TsgcTURNChannelData();
                    if (ChannelData != null)
                    {
                        msgChannelData.ReadText(ChannelData);
                    }

                    OnTURNChannelData(this, Socket, msgChannelData);
                }
                else
                {
                    // Message stays null here because this callback has no STUN message to carry.
                    TsgcTURNClientSync eData = new TsgcTURNClientSync()
                    {
                        Socket = Socket,
                        ChannelData = ChannelData
                    };

                    if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        MainThreadContext.Post(DoTURNChannelDataEvent, eData);
                    }
                    else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                    {
                        MainThreadContext.Send(DoTURNChannelDataEvent, eData);
                    }
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(E);
            }
        }

        /// <summary>
        /// Receives only two strings, the socket identifier and the channel data text.
        /// </summary>
        protected virtual void OnTURNChannelDataEvent([MarshalAs(UnmanagedType.LPWStr)] String Socket, [MarshalAs(UnmanagedType.LPWStr)] String ChannelData)
        {
            DoTURNChannelData(GetSocketConnection(Socket), ChannelData);
        }
        #endregion

        #region TURNCreatePermission

        /// <summary>
        /// Delivers the parsed STUN message together with the parsed create-permission response.
        /// </summary>
        public delegate void TsgcTURNCreatePermissionEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcTURN_ResponseCreatePermission CreatePermission);
        public event TsgcTURNCreatePermissionEvent OnTURNCreatePermission;

        /// <summary>
        /// Parses Message and CreatePermission separately, and either one may be null without
        /// stopping the event.
        /// </summary>
        private void DoTURNCreatePermissionEvent(object state)
        {
            TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
            if ((state as TsgcTURNClientSync).Message != null)
            {
                msgMessage.ReadText((state as TsgcTURNClientSync).Message);
            }

            TsgcTURN_ResponseCreatePermission msgCreatePermission = new TsgcTURN_ResponseCreatePermission();
            if ((state as TsgcTURNClientSync).CreatePermission != null)
            {
                msgCreatePermission.ReadText((state as TsgcTURNClientSync).CreatePermission);
            }

            if (OnTURNCreatePermission != null) OnTURNCreatePermission(this, (state as TsgcTURNClientSync).Socket, msgMessage, msgCreatePermission);
        }


        /// <summary>
        /// Follows the same dispatch rules as DoTURNAllocate, using CreatePermission as the payload
        /// field.
        /// </summary>
        protected virtual void DoTURNCreatePermission(TsgcSocketConnection Socket, string Message, string CreatePermission)
        {
            if (OnTURNCreatePermission == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
                    if (Message != null)
                    {
                        msgMessage.ReadText(Message);
                    }

                    TsgcTURN_ResponseCreatePermission msgCreatePermission = new TsgcTURN_ResponseCreatePermission();
                    if (CreatePermission != null)
                    {
                        msgCreatePermission.ReadText(CreatePermission);
                    }

                    OnTURNCreatePermission(this, Socket, msgMessage, msgCreatePermission);
                }
                else
                {
                    // Only Socket, Message and CreatePermission are set, and every other carrier
                    // field stays null.
                    TsgcTURNClientSync eData = new TsgcTURNClientSync()
                    {
                        Socket = Socket,
                        Message = Message,
                        CreatePermission = CreatePermission
                    };

                    if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        MainThreadContext.Post(DoTURNCreatePermissionEvent, eData);
                    }
                    else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                    {
                        MainThreadContext.Send(DoTURNCreatePermissionEvent, eData);
                    }
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(E);
            }
        }

        protected virtual void OnTURNCreatePermissionEvent([MarshalAs(UnmanagedType.LPWStr)] String Socket, [MarshalAs(UnmanagedType.LPWStr)] String Message, [MarshalAs(UnmanagedType.LPWStr)] String CreatePermission)
        {
            // Resolves the socket identifier, then passes both strings on unparsed.
            DoTURNCreatePermission(GetSocketConnection(Socket), Message, CreatePermission);
        }
        #endregion

        #region TURNDataIndication

        /// <summary>
        /// Delivers the parsed STUN message with the parsed data-indication content.
        /// </summary>
        public delegate void TsgcTURNDataIndicationEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcTURN_ResponseDataIndication DataIndication);
        public event TsgcTURNDataIndicationEvent OnTURNDataIndication;

        /// <summary>
        /// Parses on the context's thread. A null DataIndication gives the handler a freshly
        /// constructed response object.
        /// </summary>
        private void DoTURNDataIndicationEvent(object state)
        {
            TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
            if ((state as TsgcTURNClientSync).Message != null)
            {
                msgMessage.ReadText((state as TsgcTURNClientSync).Message);
            }

            TsgcTURN_ResponseDataIndication msgDataIndication = new TsgcTURN_ResponseDataIndication();
            if ((state as TsgcTURNClientSync).DataIndication != null)
            {
                msgDataIndication.ReadText((state as TsgcTURNClientSync).DataIndication);
            }

            if (OnTURNDataIndication != null) OnTURNDataIndication(this, (state as TsgcTURNClientSync).Socket, msgMessage, msgDataIndication);
        }


        /// <summary>
        /// Follows the same dispatch rules as DoTURNAllocate, using DataIndication as the payload
        /// field.
        /// </summary>
        protected virtual void DoTURNDataIndication(TsgcSocketConnection Socket, string Message, string DataIndication)
        {
            if (OnTURNDataIndication == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
                    if (Message != null)
                    {
                        msgMessage.ReadText(Message);
                    }

                    TsgcTURN_ResponseDataIndication msgDataIndication = new TsgcTURN_ResponseDataIndication();
                    if (DataIndication != null)
                    {
                        msgDataIndication.ReadText(DataIndication);
                    }

                    OnTURNDataIndication(this, Socket, msgMessage, msgDataIndication);
                }
                else
                {
                    TsgcTURNClientSync eData = new TsgcTURNClientSync()
                    {
                        Socket = Socket,
                        Message = Message,
                        DataIndication = DataIndication
                    };

                    // neAsynchronous goes through Post and neSynchronous through Send, and both
                    // run DoTURNDataIndicationEvent with this carrier.
                    if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        MainThreadContext.Post(DoTURNDataIndicationEvent, eData);
                    }
                    else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                    {
                        MainThreadContext.Send(DoTURNDataIndicationEvent, eData);
                    }
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(E);
            }
        }

        protected virtual void OnTURNDataIndicationEvent([MarshalAs(UnmanagedType.LPWStr)] String Socket, [MarshalAs(UnmanagedType.LPWStr)] String Message, [MarshalAs(UnmanagedType.LPWStr)] String DataIndication)
        {
            DoTURNDataIndication(GetSocketConnection(Socket), Message, DataIndication);
        }
        #endregion

        #region TURNICMPIndication

        /// <summary>
        /// Delivers the parsed STUN message with the parsed ICMP-indication content.
        /// </summary>
        public delegate void TsgcTURNICMPIndicationEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcTURN_ResponseICMPIndication ICMPIndication);
        public event TsgcTURNICMPIndicationEvent OnTURNICMPIndication;

        /// <summary>
        /// Reads only Message and ICMPIndication, and parses each one only when it is not null.
        /// </summary>
        private void DoTURNICMPIndicationEvent(object state)
        {
            TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
            if ((state as TsgcTURNClientSync).Message != null)
            {
                msgMessage.ReadText((state as TsgcTURNClientSync).Message);
            }

            TsgcTURN_ResponseICMPIndication msgICMPIndication = new TsgcTURN_ResponseICMPIndication();
            if ((state as TsgcTURNClientSync).ICMPIndication != null)
            {
                msgICMPIndication.ReadText((state as TsgcTURNClientSync).ICMPIndication);
            }

            if (OnTURNICMPIndication != null) OnTURNICMPIndication(this, (state as TsgcTURNClientSync).Socket, msgMessage, msgICMPIndication);
        }


        /// <summary>
        /// Follows the same dispatch rules as DoTURNAllocate, using ICMPIndication as the payload
        /// field.
        /// </summary>
        protected virtual void DoTURNICMPIndication(TsgcSocketConnection Socket, string Message, string ICMPIndication)
        {
            if (OnTURNICMPIndication == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
                    if (Message != null)
                    {
                        msgMessage.ReadText(Message);
                    }

                    TsgcTURN_ResponseICMPIndication msgICMPIndication = new TsgcTURN_ResponseICMPIndication();
                    if (ICMPIndication != null)
                    {
                        msgICMPIndication.ReadText(ICMPIndication);
                    }

                    OnTURNICMPIndication(this, Socket, msgMessage, msgICMPIndication);
                }
                else
                {
                    TsgcTURNClientSync eData = new TsgcTURNClientSync()
                    {
                        Socket = Socket,
                        Message = Message,
                        ICMPIndication = ICMPIndication
                    };

                    // As in the other handlers, this branch is reached only when MainThreadContext
                    // is set and NotifyEvents is not neNoSync.
                    if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        MainThreadContext.Post(DoTURNICMPIndicationEvent, eData);
                    }
                    else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                    {
                        MainThreadContext.Send(DoTURNICMPIndicationEvent, eData);
                    }
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(E);
            }
        }

        protected virtual void OnTURNICMPIndicationEvent([MarshalAs(UnmanagedType.LPWStr)] String Socket, [MarshalAs(UnmanagedType.LPWStr)] String Message, [MarshalAs(UnmanagedType.LPWStr)] String ICMPIndication)
        {
            DoTURNICMPIndication(GetSocketConnection(Socket), Message, ICMPIndication);
        }
        #endregion

        #region TURNRefresh

        /// <summary>
        /// Delivers the parsed STUN message with the parsed refresh response, which
        /// Refresh(aLifeTime) can lead to.
        /// </summary>
        public delegate void TsgcTURNRefreshEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Message, TsgcTURN_ResponseRefresh Refresh);
        public event TsgcTURNRefreshEvent OnTURNRefresh;

        /// <summary>
        /// Reads only Message and Refresh from the carrier, and checks the event again before
        /// raising it.
        /// </summary>
        private void DoTURNRefreshEvent(object state)
        {
            TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
            if ((state as TsgcTURNClientSync).Message != null)
            {
                msgMessage.ReadText((state as TsgcTURNClientSync).Message);
            }

            TsgcTURN_ResponseRefresh msgRefresh = new TsgcTURN_ResponseRefresh();
            if ((state as TsgcTURNClientSync).Refresh != null)
            {
                msgRefresh.ReadText((state as TsgcTURNClientSync).Refresh);
            }

            if (OnTURNRefresh != null) OnTURNRefresh(this, (state as TsgcTURNClientSync).Socket, msgMessage, msgRefresh);
        }


        /// <summary>
        /// Follows the same dispatch rules as DoTURNAllocate, using Refresh as the payload field.
        /// </summary>
        protected virtual void DoTURNRefresh(TsgcSocketConnection Socket, string Message, string Refresh)
        {
            if (OnTURNRefresh == null) return;

            try
            {
                if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
                {
                    TsgcSTUN_Message msgMessage = new TsgcSTUN_Message();
                    if (Message != null)
                    {
                        msgMessage.ReadText(Message);
                    }

                    TsgcTURN_ResponseRefresh msgRefresh = new TsgcTURN_ResponseRefresh();
                    if (Refresh != null)
                    {
                        msgRefresh.ReadText(Refresh);
                    }

                    OnTURNRefresh(this, Socket, msgMessage, msgRefresh);
                }
                else
                {
                    TsgcTURNClientSync eData = new TsgcTURNClientSync()
                    {
                        Socket = Socket,
                        Message = Message,
                        Refresh = Refresh
                    };

                    if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
                    {
                        // Post is used for neAsynchronous and Send for neSynchronous, with the
                        // same carrier in both cases.
                        MainThreadContext.Post(DoTURNRefreshEvent, eData);
                    }
                    else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
                    {
                        MainThreadContext.Send(DoTURNRefreshEvent, eData);
                    }
                }
            }
            catch (Exception E)
            {
                DoExceptionEvent(E);
            }
        }

        protected virtual void OnTURNRefreshEvent([MarshalAs(UnmanagedType.LPWStr)] String Socket, [MarshalAs(UnmanagedType.LPWStr)] String Message, [MarshalAs(UnmanagedType.LPWStr)] String Refresh)
        {
            // Last of the seven callback entry points, and it follows the same
            // resolve-then-dispatch pattern as the others.
            DoTURNRefresh(GetSocketConnection(Socket), Message, Refresh);
        }
        #endregion
    }
}
