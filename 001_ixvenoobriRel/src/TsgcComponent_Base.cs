using System;
using System.Threading;

namespace ixveno.obriRel
{
    #region TsgcComponent_Base
    /// <summary>
    /// Root of every component: a unique ID that keys the component's object in the engine, and
    /// the options text that the component sends to it.
    /// </summary>
    public class TsgcComponent_Base
    {
        private static int counter = 0;
        private readonly string id;

        /// <summary>
        /// The ID is the class name and a process-wide sequence number, so two components never
        /// share an engine object.
        /// </summary>
        public TsgcComponent_Base()
        {
            id = GetType().Name + "." + Interlocked.Increment(ref counter).ToString();
        }

        public string ID
        {
            get { return id; }
        }

        /// <summary>
        /// Each subclass appends its own sections after this text; the root adds none.
        /// </summary>
        protected internal virtual string LoadOptions()
        {
            return "";
        }
    }
    #endregion

    #region TsgcComponentSync_Base
    /// <summary>
    /// Adds the thread on which events are raised: MainThreadContext is the synchronization
    /// context of the thread that created the component (null where that thread has none), and
    /// NotifyEvents chooses between raising inline, Post and Send.
    /// </summary>
    public class TsgcComponentSync_Base : TsgcComponent_Base
    {
        private SynchronizationContext mainThreadContext;
        private TwsNotifyEvent notifyEvents = TwsNotifyEvent.neSynchronous;

        public TsgcComponentSync_Base() : base()
        {
            mainThreadContext = SynchronizationContext.Current;
        }

        public SynchronizationContext MainThreadContext
        {
            get { return mainThreadContext; }
            set { mainThreadContext = value; }
        }

        public TwsNotifyEvent NotifyEvents
        {
            get { return notifyEvents; }
            set { notifyEvents = value; }
        }

        /// <summary>
        /// Registers the component's callbacks with the engine; subclasses add theirs.
        /// </summary>
        protected internal virtual void DoInitialize()
        {
            // NP
        }
    }
    #endregion
}
