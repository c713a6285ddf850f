/*
 * Links an API object to a TCP client component. Assigning a client copies its thread context and
 * notification mode and registers the API with it; assigning null unregisters the API and lets
 * subclasses clear their engine-side link.
 */
namespace ixveno.obriRel
{	
    /// <summary>
    ///  WebSockets API Base class
    /// </summary>
    public class TsgcWSAPI_Client : TsgcWSAPI
    {	
        private TsgcTCPComponent_Client client = null;

        public TsgcTCPComponent_Client Client
        {
            set 
            {
                if (value != null)
                {
        			client = value;
                    MainThreadContext = client.MainThreadContext;
                    NotifyEvents = client.NotifyEvents;
        			client.RegisterAPI(this);
                }
                else
                {
                    // Unregistering and DoClearAPIClient run only when null is assigned over an
                    // existing client; assigning one client over another takes the first branch.
                    if (client != null) 
                    {
                        client.UnRegisterAPI(this);
                        DoClearAPIClient();
                    }
                    client = null;
                }

            }
            get { return client; }
        }

        protected internal virtual void DoClearAPIClient() { }
    }
}
