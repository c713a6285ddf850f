/*
 * Exposes its base MQTT client class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSPClient_MQTT : TsgcWSProtocol_MQTT_Client
    {
        public TsgcWSPClient_MQTT()
            : base()
        {
        }
    }
}
