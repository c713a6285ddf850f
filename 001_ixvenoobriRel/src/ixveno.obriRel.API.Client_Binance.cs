/*
 * Spot-market Binance client API. It keeps a REST helper, serializes its own settings and the
 * Binance options into sectioned key=value text for the engine, and forwards each subscribe or
 * unsubscribe call to a matching engine entry point keyed by this object's ID. The option text is
 * rebuilt and pushed whenever REST_API is read, so the REST helper works from current settings and
 * shares this ID. Each wrapper returns the engine's Int32 result unchanged.
 */
using System;
namespace ixveno.obriRel
{	
    /// <summary>
    ///  WebSockets Client API for Binance connections
    /// </summary>
    public class TsgcWS_API_Binance : TsgcWS_API_Binance_Base
    {	
        private TsgcHTTP_API_Binance_Rest rest_API;

        public TsgcWS_API_Binance()
            : base()
        {
            rest_API = new TsgcHTTP_API_Binance_Rest();
        }

        public TsgcHTTP_API_Binance_Rest REST_API
        {
            get
            {
                // LoadOptions reads Client.ID, so reading REST_API with no client assigned throws
                // NullReferenceException.
                LoadOptions();
                // Gives the REST helper this API's ID so both are identified by the same value.
                rest_API.ID = ID;
                return rest_API;
            }
            set { rest_API = value; }
        }

        protected internal override void DoClearAPIClient()
        {
            // Called by the Client setter when null is assigned; passes an empty client name for
            // this ID.
            obriRel.Instance.Client_API_Binance_SetClient("", ID);
        }

        /// <summary>
        /// Sections are named from ID. With ID "A" and Client.ID "C", the first lines are
        /// "[A.Binance_API]" and "Client=C". Booleans become "1" or "0", and ListenKeyOnDisconnect
        /// is written as its numeric value, so an enum value of 2 gives "2". The HTTP log and its
        /// REST part each get their own nested section, and each section repeats the Enabled and
        /// FileName keys.
        /// </summary>
        protected internal override String LoadOptions()
        {
            TsgcArrayList L = new TsgcArrayList
            {
                "["+ ID +".Binance_API]",
                "Client="+ Client.ID,
                "["+ ID +".Binance_API.Binance]",
                "ApiKey="+ Binance.ApiKey,
                "ApiSecret="+ Binance.ApiSecret,
                "TestNet="+ (Binance.TestNet ? "1" : "0"),
                "UserStream="+ (Binance.UserStream ? "1" : "0"),
                "BinanceUS="+ (Binance.BinanceUS ? "1" : "0"),
                "UseCombinedStreams=" + (Binance.UseCombinedStreams ? "1" : "0"),
                "ListenKeyOnDisconnect="+ Math.Round(((double)Binance.ListenKeyOnDisconnect)).ToString(),
                "["+ ID +".Binance_API.Binance.HTTPLogOptions]",
                "Enabled="+ (Binance.HTTPLogOptions.Enabled ? "1" : "0"),
                "FileName="+ Binance.HTTPLogOptions.FileName,
                "["+ ID +".Binance_API.Binance.HTTPLogOptions.REST]",
                "Enabled="+ (Binance.HTTPLogOptions.REST.Enabled ? "1" : "0"),
                "FileName="+ Binance.HTTPLogOptions.REST.FileName
            };
            // Base options come first, then these sections; the combined text is sent to the
            // engine and also returned.
            String sOptions = base.LoadOptions() + L.Text();

            obriRel.Instance.Client_API_Binance_LoadOptions(sOptions, ID);
            return sOptions;
        }

        public Int32 SubscribeAggregateTrades(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeAggregateTrades(Symbol, ID);
        }

        public Int32 UnSubscribeAggregateTrades(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeAggregateTrades(Symbol, ID);
        }

        /// <summary>
        /// The interval here, and the depth level further down, are passed as their integer enum
        /// values for the engine to interpret.
        /// </summary>
        public Int32 SubscribeKLine(String Symbol, TsgcWSBinanceChartIntervals Interval)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeKLine(Symbol, (int)Interval, ID);
        }

        public Int32 UnSubscribeKLine(String Symbol, TsgcWSBinanceChartIntervals Interval)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeKLine(Symbol, (int)Interval, ID);
        }

        public Int32 SubscribeMiniTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeMiniTicker(Symbol, ID);
        }

        public Int32 UnSubscribeMiniTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeMiniTicker(Symbol, ID);
        }

        public Int32 SubscribeAllMiniTickers()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeAllMiniTickers(ID);
        }

        public Int32 UnSubscribeAllMiniTickers(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeAllMiniTickers(ID);
        }

        public Int32 SubscribeTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeTicker(Symbol, ID);
        }

        public Int32 UnSubscribeTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeTicker(Symbol, ID);
        }

        public Int32 SubscribeAllMarketTickers()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeAllMarketTickers(ID);
        }

        public Int32 UnSubscribeAllMarketTickers()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeAllMarketTickers(ID);
        }

        public Int32 SubscribeBookTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeBookTicker(Symbol, ID);
        }

        public Int32 UnSubscribeeBookTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeBookTicker(Symbol, ID);
        }

        public Int32 SubscribeAllBookTickers()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeAllBookTickers(ID);
        }

        public Int32 UnSubscribeAllBookTickers()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeAllBookTickers(ID);
        }

        /// <summary>
        /// UpdateSpeed defaults to an empty string and is forwarded unchanged alongside the integer
        /// depth.
        /// </summary>
        public Int32 SubscribePartialBookDepth(String Symbol, TsgcWSBinanceDepthLevels Depth, String UpdateSpeed = "")
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribePartialBookDepth(Symbol, (int)Depth, UpdateSpeed, ID);
        }

        public Int32 UnSubscribePartialBookDepth(String Symbol, TsgcWSBinanceDepthLevels Depth)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribePartialBookDepth(Symbol, (int)Depth, ID);
        }

        public Int32 SubscribeDiffDepth(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeDiffDepth(Symbol, ID);
        }

        public Int32 UnSubscribeDiffDepth(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeDiffDepth(Symbol, ID);
        }

        public Int32 SubscribeTrades(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_SubscribeTrades(Symbol, ID);
        }

        public Int32 UnSubscribeTrades(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_UnSubscribeTrades(Symbol, ID);
        }
    }
}
