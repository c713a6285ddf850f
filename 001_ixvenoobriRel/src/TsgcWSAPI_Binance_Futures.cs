/*
 * Exposes its base API class under a public name, adding only a parameterless constructor.
 */
namespace ixveno.obriRel
{
    public class TsgcWSAPI_Binance_Futures : TsgcWS_API_Binance_Futures
    {
        public TsgcWSAPI_Binance_Futures()
            : base()
        {
        }
    }
}
