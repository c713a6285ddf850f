/*
 * Futures-market variant of the Binance client API. It shares the base class's option tree and
 * HTTP-exception dispatch, but overrides the registration step and option loading to use the
 * futures engine entry points. It also adds a FuturesContracts setting and wraps futures-specific
 * streams such as mark price and liquidation orders. Each wrapper forwards its arguments plus this
 * object's ID to one engine call and returns the Int32 result. Option text is pushed only when
 * LoadOptions is called, because the REST_API getter here only copies the ID.
 */
using System;
using System.ComponentModel;

namespace ixveno.obriRel
{
    /// <summary>
    ///  WebSockets Client API for Binance connections
    /// </summary>
    public class TsgcWS_API_Binance_Futures : TsgcWS_API_Binance_Base
    {
        /// <summary>
        /// Created in the constructor; a value assigned through REST_API replaces it.
        /// </summary>
        private TsgcHTTP_API_Binance_Futures_Rest rest_API;

        public TsgcWS_API_Binance_Futures()
            : base()
        {
            rest_API = new TsgcHTTP_API_Binance_Futures_Rest();
        }

        public TsgcHTTP_API_Binance_Futures_Rest REST_API
        {
            get
            {
                // The ID is copied on every read, so a replaced helper also ends up with this
                // object's ID; unlike the spot class, options are not pushed here.
                rest_API.ID = ID;
                return rest_API;
            }
            set { rest_API = value; }
        }

        protected internal override void DoClearAPIClient()
        {
            // Runs when the client is cleared; sends an empty client name for this ID to the
            // futures entry point rather than the spot one.
            obriRel.Instance.Client_API_Binance_Futures_SetClient("", ID);
        }

         /// <summary> 
         /// Indicates the selected Contract Futures.
         /// </summary> 
        [Category("FuturesContracts")]
        [Description("Type of Future Contract.")]
        public TsgcWSBinanceFuturesContracts FuturesContracts
        {
            get { return futuresContracts; }
            set { futuresContracts = value; }
        }
        /// <summary>
        /// Defaults to bfcUSDT and is written into the Binance_Futures_API section as its numeric
        /// enum value.
        /// </summary>
        private TsgcWSBinanceFuturesContracts futuresContracts = TsgcWSBinanceFuturesContracts.bfcUSDT;

        /// <summary>
        /// Uses the same layout as the spot class under Binance_Futures_API section names, with one
        /// extra key, FuturesContracts. With ID "F" the sections are "[F.Binance_Futures_API]",
        /// "[F.Binance_Futures_API.Binance]", "[F.Binance_Futures_API.Binance.HTTPLogOptions]" and
        /// "[F.Binance_Futures_API.Binance.HTTPLogOptions.REST]". Client.ID is read, so a client
        /// must be assigned first.
        /// </summary>
        protected internal override String LoadOptions()
        {
            TsgcArrayList L = new TsgcArrayList
            {
                "["+ ID +".Binance_Futures_API]",
                "Client="+ Client.ID,
                "["+ ID +".Binance_Futures_API.Binance]",
                "ApiKey="+ Binance.ApiKey,
                "ApiSecret="+ Binance.ApiSecret,
                "TestNet="+ (Binance.TestNet ? "1" : "0"),
                "UserStream="+ (Binance.UserStream ? "1" : "0"),
                "BinanceUS="+ (Binance.BinanceUS ? "1" : "0"),
                "UseCombinedStreams=" + (Binance.UseCombinedStreams ? "1" : "0"),
                "ListenKeyOnDisconnect="+ Math.Round(((double)Binance.ListenKeyOnDisconnect)).ToString(),
                "FuturesContracts="+ Math.Round(((double)FuturesContracts)).ToString(),
                "["+ ID +".Binance_Futures_API.Binance.HTTPLogOptions]",
                "Enabled="+ (Binance.HTTPLogOptions.Enabled ? "1" : "0"),
                "FileName="+ Binance.HTTPLogOptions.FileName,
                "["+ ID +".Binance_Futures_API.Binance.HTTPLogOptions.REST]",
                "Enabled="+ (Binance.HTTPLogOptions.REST.Enabled ? "1" : "0"),
                "FileName="+ Binance.HTTPLogOptions.REST.FileName
            };
            // Base text is prepended; the result goes to the futures options entry point and is
            // returned to the caller.
            String sOptions = base.LoadOptions() + L.Text();

            obriRel.Instance.Client_API_Binance_Futures_LoadOptions(sOptions, ID);
            return sOptions;
        }

        /// <summary>
        /// Called from the base DoInitialize, so the futures engine receives the stored callback
        /// instead of the spot one, and only when a handler was attached before initialization.
        /// </summary>
        protected override void DoRegisterOnBinanceHTTPException()
        {
            obriRel.Instance.Client_API_Binance_Futures_onBinanceHTTPException(OnBinanceHTTPExceptionCallback, ID);
        }

        public Int32 SubscribeAggregateTrades(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeAggregateTrades(Symbol, ID);
        }

        public Int32 UnSubscribeAggregateTrades(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeAggregateTrades(Symbol, ID);
        }

        /// <summary>
        /// Interval and depth enums travel as ints; the engine, not this class, interprets them.
        /// </summary>
        public Int32 SubscribeKLine(String Symbol, TsgcWSBinanceChartIntervals Interval)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeKLine(Symbol, (int)Interval, ID);
        }

        public Int32 UnSubscribeKLine(String Symbol, TsgcWSBinanceChartIntervals Interval)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeKLine(Symbol, (int)Interval, ID);
        }

        public Int32 SubscribeMiniTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeMiniTicker(Symbol, ID);
        }

        public Int32 UnSubscribeMiniTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeMiniTicker(Symbol, ID);
        }

        public Int32 SubscribeAllMiniTickers()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeAllMiniTickers(ID);
        }
        public Int32 UnSubscribeAllMiniTickers(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeAllMiniTickers(ID);
        }

        public Int32 SubscribeTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeTicker(Symbol, ID);
        }

        public Int32 UnSubscribeTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeTicker(Symbol, ID);
        }

        public Int32 SubscribeAllMarketTickers()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeAllMarketTickers(ID);
        }

        public Int32 UnSubscribeAllMarketTickers()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeAllMarketTickers(ID);
        }

        public Int32 SubscribeBookTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeBookTicker(Symbol, ID);
        }

        public Int32 UnSubscribeeBookTicker(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeBookTicker(Symbol, ID);
        }

        public Int32 SubscribeAllBookTickers()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeAllBookTickers(ID);
        }

        public Int32 UnSubscribeAllBookTickers()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeAllBookTickers(ID);
        }

        public Int32 SubscribePartialBookDepth(String Symbol, TsgcWSBinanceDepthLevels Depth, String UpdateSpeed = "")
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribePartialBookDepth(Symbol, (int)Depth, UpdateSpeed, ID);
        }

        public Int32 UnSubscribePartialBookDepth(String Symbol, TsgcWSBinanceDepthLevels Depth)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribePartialBookDepth(Symbol, (int)Depth, ID);
        }

        public Int32 SubscribeDiffDepth(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeDiffDepth(Symbol, ID);
        }

        public Int32 UnSubscribeDiffDepth(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeDiffDepth(Symbol, ID);
        }

        public Int32 SubscribeMarkPrice(String Symbol, String UpdateSpeed = "@1s")
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeMarkPrice(Symbol, UpdateSpeed, ID);
        }

        public Int32 UnSubscribeMarkPrice(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeMarkPrice(Symbol, ID);
        }

        /// <summary>
        /// Takes Symbol and UpdateSpeed like the single-symbol form and forwards both to the
        /// all-market entry point.
        /// </summary>
        public Int32 SubscribeMarkPriceAllMarket(String Symbol, String UpdateSpeed = "@1s")
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeMarkPriceAllMarket(Symbol, UpdateSpeed, ID);
        }

        public Int32 UnSubscribeMarkPriceAllMarket(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeMarkPriceAllMarket(Symbol, ID);
        }

        public Int32 SubscribeLiquidationOrders(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeLiquidationOrders(Symbol, ID);
        }

        public Int32 UnSubscribeLiquidationOrders(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeLiquidationOrders(Symbol, ID);
        }

        public Int32 SubscribeAllMarketLiquidationOrders(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_SubscribeAllMarketLiquidationOrders(ID);
        }

        public Int32 UnSubscribeAllMarketLiquidationOrders(String Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_UnSubscribeAllMarketLiquidationOrders(ID);
        }
    }
}
