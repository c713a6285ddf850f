namespace ixveno.obriRel
{	
    /// <summary>
    ///  WebSockets Client API Base class
    /// </summary>
    public class TsgcWSAPI_Client_Base : TsgcWSAPI_Client
    {	
    }
}
