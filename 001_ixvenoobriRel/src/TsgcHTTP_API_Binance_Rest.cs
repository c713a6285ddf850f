/*
 * Wraps Binance spot REST endpoints as methods that each make one call on the shared
 * obriRel.Instance and return the engine's result as it comes back. Each call passes its arguments
 * in declaration order, followed by ID. ID is the only state kept, so one helper can serve any
 * number of calls. Calls made before ID is set go out with an empty ID.
 */
namespace ixveno.obriRel
{
    #region TsgcHTTP_API_Binance_Rest_Base
    /// <summary>
    /// Base of the Binance REST helpers: ID is the owning WebSocket API component's ID, set when
    /// the helper is read through its REST_API property, so REST calls use that component's
    /// options in the engine.
    /// </summary>
    public class TsgcHTTP_API_Binance_Rest_Base
    {
        /// <summary>
        /// Starts empty rather than null, so a helper created directly and never read through
        /// REST_API still passes a non-null text to the engine.
        /// </summary>
        public string ID { get; set; } = "";
    }
    #endregion

    #region TsgcHTTP_API_Binance_Rest
    /// <summary>
    /// Spot REST API; each method forwards its arguments and ID to the engine and returns the
    /// engine's answer unchanged.
    /// </summary>
    public class TsgcHTTP_API_Binance_Rest : TsgcHTTP_API_Binance_Rest_Base
    {
        #region Market Data Endpoints
        public bool Ping()
        {
            // This is the only method here with a bool result; every other method returns the
            // engine's text.
            return obriRel.Instance.Client_API_Binance_REST_API_Ping(this.ID);
        }

        public string GetServerTime()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetServerTime(this.ID);
        }

        public string GetExchangeInformation()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetExchangeInformation(this.ID);
        }

        /// <summary>
        /// Limit defaults to 100 here, where the trade, kline and order methods default to 500.
        /// </summary>
        public string GetOrderBook(string Symbol, int Limit = 100)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetOrderBook(Symbol, Limit, this.ID);
        }

        public string GetTrades(string Symbol, int Limit = 500)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetTrades(Symbol, Limit, this.ID);
        }

        public string GetHistoricalTrades(string Symbol, int Limit = 500, int FromId = 0)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetHistoricalTrades(Symbol, Limit, FromId, this.ID);
        }

        /// <summary>
        /// Defaults of 0 for FromId, StartTime and EndTime are forwarded as 0; this method drops no
        /// argument.
        /// </summary>
        public string GetAggregateTrades(string Symbol, int FromId = 0, long StartTime = 0, long EndTime = 0, int Limit = 500)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetAggregateTrades(Symbol, FromId, StartTime, EndTime, Limit, this.ID);
        }

        /// <summary>
        /// The interval is sent as the enum's numeric value, so reordering or renumbering
        /// TsgcHTTPBinanceChartIntervals changes what the engine receives.
        /// </summary>
        public string GetKLines(string Symbol, TsgcHTTPBinanceChartIntervals Interval, long StartTime = 0, long EndTime = 0, int Limit = 500)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetKLines(Symbol, (int)Interval, StartTime, EndTime, Limit, this.ID);
        }

        public string GetAveragePrice(string Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetAveragePrice(Symbol, this.ID);
        }

        public string Get24hrTicker(string Symbol)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_Get24hrTicker(Symbol, this.ID);
        }

        /// <summary>
        /// Symbol defaults to an empty text, which is forwarded as it is.
        /// </summary>
        public string GetPriceTicker(string Symbol = "")
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetPriceTicker(Symbol, this.ID);
        }

        public string GetBookTicker(string Symbol = "")
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetBookTicker(Symbol, this.ID);
        }
        #endregion

        #region Account Endpoints
        /// <summary>
        /// Arguments go out in the order Symbol, OrderId, StartTime, EndTime, Limit, and the engine
        /// method's parameters must match that order. The compiler cannot catch a swap of two long
        /// values.
        /// </summary>
        public string GetAllOrders(string Symbol, long OrderId = 0, long StartTime = 0, long EndTime = 0, int Limit = 500)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetAllOrders(Symbol, OrderId, StartTime, EndTime, Limit, this.ID);
        }

        public string GetOpenOrders(string Symbol = "")
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetOpenOrders(Symbol, this.ID);
        }

        public string GetAccountInformation()
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetAccountInformation(this.ID);
        }

        /// <summary>
        /// Here FromId is an int and comes after the two times, unlike GetAggregateTrades, where it
        /// comes before them.
        /// </summary>
        public string GetAccountTradeList(string Symbol, long StartTime = 0, long EndTime = 0, int FromId = 0, int Limit = 500)
        {
            return obriRel.Instance.Client_API_Binance_REST_API_GetAccountTradeList(Symbol, StartTime, EndTime, FromId, Limit, this.ID);
        }
        #endregion
    }
    #endregion
}
