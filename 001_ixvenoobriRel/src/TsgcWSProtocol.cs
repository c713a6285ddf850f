/*
 * Raises OnRawMessage for raw text arriving on a connection and reports back whether a handler
 * marked it handled. A connection id string enters OnRawMessageEvent, is turned into a
 * TsgcWSConnection by GetConnection and reaches DoRawMessageEvent. That method either calls the
 * handlers directly or passes them to MainThreadContext inside a TsgcWSConnectionSync. The final
 * Handled value goes to the DoSetRawHandled hook, and an exception raised on the way goes to
 * DoExceptionEvent.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#region obriRel

namespace ixveno.obriRel
{
    public class TsgcWSProtocol: TsgcTCPComponent_Base
    {

        // Events

        #region Events

        public event TsgcWSP_OnRawMessage OnRawMessage;

        #endregion

        // Properties

        #region Properties

        private string guid = "";

        [Category("Guid"), Description("Indicates the Guid of component.")]
        public string Guid
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        #endregion

        // EventHandlers

        #region EventHandlers
        protected OnRawMessage OnRawMessageCallback;

        /// <summary>
        /// Builds the callback delegate before registering, so DoRegisterOnRawMessage can hand it
        /// on. Registration happens only if a handler is already attached when this runs.
        /// </summary>
        protected internal override void DoInitialize()
        {
            base.DoInitialize();

            OnRawMessageCallback = new OnRawMessage(OnRawMessageEvent);
            if (OnRawMessage != null) DoRegisterOnRawMessage();
        }

        protected virtual void DoRegisterOnRawMessage()
        {
            // NP
        }

        protected virtual void DoSetRawHandled(bool value)
        {
            // NP
        }

        /// <summary>
        /// Target of MainThreadContext.Send. A property can't be passed by ref, so Handled is
        /// copied to a local and written back afterwards; the caller then reads the result from the
        /// same object.
        /// </summary>
        private void DoRawMessageEvent(object state)
        {
            bool aHandled = (state as TsgcWSConnectionSync).Handled;
            OnRawMessage?.Invoke((state as TsgcWSConnectionSync).Connection, (state as TsgcWSConnectionSync).Text, ref aHandled);
            (state as TsgcWSConnectionSync).Handled = aHandled;
        }

        protected virtual void DoRawMessageEvent(TsgcWSConnection connection, string aText, bool aHandled)
        {
            if ((OnRawMessage == null) || (connection == null)) return;

            try
            {
                var aHandledValue = aHandled;

                // With no context, or in asynchronous mode, the handlers run on the current
                // thread. Otherwise they run through Send, and Handled is read back from aParams
                // after Send returns.
                if ((MainThreadContext == null) || (NotifyEvents == TsgcNotifyEventMode.neAsynchronous))
                {
                    OnRawMessage(connection, aText, ref aHandledValue);
                }
                else
                {
                    TsgcWSConnectionSync aParams;
                    aParams = new TsgcWSConnectionSync();
                    aParams.Connection = connection;
                    aParams.Text = aText;
                    aParams.Handled = aHandled;
                    MainThreadContext.Send(DoRawMessageEvent, aParams);
                    aHandledValue = (aParams as TsgcWSConnectionSync).Handled;
                }
                
                // protocol
                DoSetRawHandled(aHandledValue);
            }
            catch (Exception E)
            {
                DoExceptionEvent(connection, E);
            }
        }

        protected virtual void OnRawMessageEvent([MarshalAs(UnmanagedType.LPWStr)] string connection, 
                                                 [MarshalAs(UnmanagedType.LPWStr)] string Text, 
                                                 bool Handled)
        {
            DoRawMessageEvent(GetConnection(connection), Text, Handled);
        }

        #endregion
    }

}

#endregion
