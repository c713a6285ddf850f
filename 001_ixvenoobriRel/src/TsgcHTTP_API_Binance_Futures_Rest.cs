using System;
using System.Collections.Generic;

namespace ixveno.obriRel
{
    /// <summary>
    /// This object implements all methods from the full Binance Futures REST API.
    /// </summary>
    public class TsgcHTTP_API_Binance_Futures_Rest : TsgcHTTP_API_Binance_Rest_Base
    {
        #region Market Data Endpoints

        /// <summary>
        /// Test connectivity to the Rest API.
        /// </summary>
        /// <returns>Returns always an empty {} or null value.</returns>
        public bool Ping()
        {
            // Every method in this class is a thin pass-through. It forwards its arguments, plus
            // this component's ID, to the shared native singleton, and returns the core's result
            // unchanged. No argument is validated or defaulted here.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_Ping(this.ID);
        }

        /// <summary>
        /// Test connectivity to the Rest API and get the current server time.
        /// </summary>
        public string GetServerTime()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetServerTime(this.ID);
        }

        /// <summary>
        /// Current exchange trading rules and symbol information.
        /// </summary>
        /// <returns>Current exchange trading rules and symbol information.</returns>
        /// <remarks>Current exchange trading rules and symbol information.</remarks>
        public string GetExchangeInformation()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetExchangeInformation(this.ID);
        }

        /// <summary>
        /// Get level 2 order book (default 100; max 1000).
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Limit">Default 100; max 1000. Valid limits:[10, 20, 50, 100, 500, 1000]</param>
        /// <returns>Get level 2 order book (default 100, max 1000)</returns>
        public string GetOrderBook(string Symbol, int Limit = 100)
        {
            // Limit is passed on as given. Values outside the listed set are not rejected here.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetOrderBook(Symbol, Limit, this.ID);
        }

        /// <summary>
        /// Get recent trades.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <returns>Get Recent Trades List (up to 500)</returns>
        public string GetTrades(string Symbol, int Limit = 500)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetTrades(Symbol, Limit, this.ID);
        }

        /// <summary>
        /// Get older trades.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <param name="FromId">TradeId to fetch from.</param>
        /// <returns>Get older trades.</returns>
        public string GetHistoricalTrades(string Symbol, int Limit = 500, int FromId = 0)
        {
            // The defaults Limit 500 and FromId 0 are sent as ordinary values. This wrapper does
            // not omit them.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetHistoricalTrades(Symbol, Limit, FromId, this.ID);
        }

        /// <summary>
        /// Get compressed, aggregate trades.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="FromId">ID to get aggregate trades from INCLUSIVE.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <returns>Get compressed, aggregate trades.</returns>
        /// <remarks>Get compressed, aggregate trades.</remarks>
        public string GetAggregateTrades(string Symbol, int FromId = 0, long StartTime = 0, long EndTime = 0, int Limit = 500)
        {
            // FromId, StartTime and EndTime all default to 0 and are forwarded as 0. The wrapper
            // never tells an explicit 0 apart from an argument that was not passed.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetAggregateTrades(Symbol, FromId, StartTime, EndTime, Limit, this.ID);
        }

        /// <summary>
        /// Kline/candlestick bars for a symbol.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Interval">Candle Interval.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <returns>Kline/candlestick bars for a symbol.</returns>
        /// <remarks>Klines are uniquely identified by their open time.</remarks>
        public string GetKLines(string Symbol, TsgcHTTPBinanceChartIntervals Interval, long StartTime = 0, long EndTime = 0, int Limit = 500)
        {
            // The interval enum is sent as its integer value, so the order of
            // TsgcHTTPBinanceChartIntervals members must match what the core expects.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetKLines(Symbol, (int)Interval, StartTime, EndTime, Limit, this.ID);
        }

        /// <summary>
        /// 24 hour rolling window price change statistics.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        public string Get24hrTicker(string Symbol)
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_Get24hrTicker(Symbol, this.ID);
        }

        /// <summary>
        /// Latest price for a symbol or symbols.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <returns>Latest price for a symbol or symbols.</returns>
        public string GetPriceTicker(string Symbol = "")
        {
            // The empty-string default is forwarded as is. The summary describes a request without
            // a symbol as covering a symbol or symbols.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetPriceTicker(Symbol, this.ID);
        }

        /// <summary>
        /// Best price/qty on the order book for a symbol or symbols.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <returns>Best price on the order book for a symbol or symbols. If the symbol is not sent, bookTickers for all symbols will be returned in an array.</returns>
        public string GetBookTicker(string Symbol = "")
        {
            // The documented return says that sending no symbol returns book tickers for all
            // symbols in an array. The default here is an empty string.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetBookTicker(Symbol, this.ID);
        }

        /// <summary>
        /// Get Mark Price and Funding Rate.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <returns>Mark Price and Funding Rate.</returns>
        public string GetMarkPrice(string Symbol = "")
        {
            // The symbol is optional, and an empty string is forwarded when none is given.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetMarkPrice(Symbol, this.ID);
        }

        /// <summary>
        /// Get Funding Rate History.
        /// <seealso cref="https://binance-docs.github.io/apidocs/futures/en/#get-funding-rate-history"></seealso></summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <returns>Get Funding Rate History.</returns>
        public string GetFundingRateHistory(string Symbol, long StartTime = 0, long EndTime = 0, int Limit = 0)
        {
            // Unlike the other history calls, Limit defaults to 0 here, not 500. That 0 is
            // forwarded unchanged.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetFundingRateHistory(Symbol, StartTime, EndTime, Limit, this.ID);
        }

        /// <summary>
        /// The symbol defaults to an empty string and is forwarded together with the component ID.
        /// </summary>
        public string GetOpenInterest(string Symbol = "")
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetOpenInterest(Symbol, this.ID);
        }

        /// <summary>
        /// Get Open Interest Statistics.
        /// <seealso cref="https://binance-docs.github.io/apidocs/futures/en/#open-interest-statistics"></seealso></summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Period">Open Interest Periods.</param>
        /// <param name="Limit">Default 30; max 500.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <returns>Get Open Interest Statistics.</returns>
        public string GetOpenInterestStatistics(string Symbol, TsgcHTTPBinanceFutOpenInterestPeriods Period, int Limit = 30, long StartTime = 0, long EndTime = 0)
        {
            // The period enum is sent as an integer. Limit defaults to 30, matching the documented
            // default.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetOpenInterestStatistics(Symbol, (int)Period, Limit, StartTime, EndTime, this.ID);

        }

        /// <summary>
        /// Get Top Trader Long/Short Ratio (Accounts).
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Period">Open Interest Periods.</param>
        /// <param name="Limit">Default 30; max 500.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <returns>Get Top Trader Long/Short Ratio (Accounts).</returns>
        public string GetTopTraderAccountRatio(string Symbol, TsgcHTTPBinanceFutOpenInterestPeriods Period, int Limit = 30, long StartTime = 0, long EndTime = 0)
        {
            // Same argument shape as GetOpenInterestStatistics: the period is cast to int and the
            // time bounds default to 0.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetTopTraderAccountRatio(Symbol, (int)Period, Limit, StartTime, EndTime, this.ID);
        }

        /// <summary>
        /// Get Top Trader Long/Short Ratio (Positions).
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Period">Open Interest Periods.</param>
        /// <param name="Limit">Default 30; max 500.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <returns>Get Top Trader Long/Short Ratio (Positions).</returns>
        public string GetTopTraderPositionRatio(string Symbol, TsgcHTTPBinanceFutOpenInterestPeriods Period, int Limit = 30, long StartTime = 0, long EndTime = 0)
        {
            // Same argument shape as the account ratio call. Only the native entry point differs.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetTopTraderPositionRatio(Symbol, (int)Period, Limit, StartTime, EndTime, this.ID);
        }

        /// <summary>
        /// Get Long/Short Ratio.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Period">Open Interest Periods.</param>
        /// <param name="Limit">Default 30; max 500.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <returns>Get Long/Short Ratio.</returns>
        public string GetGlobalAccountRatio(string Symbol, TsgcHTTPBinanceFutOpenInterestPeriods Period, int Limit = 30, long StartTime = 0, long EndTime = 0)
        {
            // The period is cast to int, and the remaining values are forwarded unchanged.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetGlobalAccountRatio(Symbol, (int)Period, Limit, StartTime, EndTime, this.ID);
        }

        /// <summary>
        /// Get Taker Buy/Sell Volume.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Period">Open Interest Periods.</param>
        /// <param name="Limit">Default 30; max 500.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <returns>Get Taker Buy/Sell Volume.</returns>
        public string GetTakerVolume(string Symbol, TsgcHTTPBinanceFutOpenInterestPeriods Period, int Limit = 30, long StartTime = 0, long EndTime = 0)
        {
            // Same argument shape as the other ratio and statistics calls.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetTakerVolume(Symbol, (int)Period, Limit, StartTime, EndTime, this.ID);
        }
        #endregion

        #region Endpoints for SIGNED

        /// <summary>
        /// Change user's position mode (Hedge Mode or One-way Mode ) on every symbol
        /// </summary>
        /// <param name="DualPosition">"true": Hedge Mode; "false": One-way Mode.</param>
        public string ChangePositionMode(bool DualPosition)
        {
            // The bool is forwarded directly. Its meaning follows the documented parameter, where
            // true is Hedge Mode and false is One-way Mode.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_ChangePositionMode(DualPosition, this.ID);
        }

        /// <summary>
        /// Get user's position mode (Hedge Mode or One-way Mode ) on every symbol
        /// </summary>
        public string GetCurrentPositionMode()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetCurrentPositionMode(this.ID);
        }

        /// <summary>
        /// Send in a new order.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Side">SELL BUY.</param>
        /// <param name="PositionSide">BOTH; or LONG and SHORT.</param>
        /// <param name="Type">Order Type.</param>
        /// <param name="TimeInForce">Order Time In Force.</param>
        /// <param name="Quantity">Order Quantity.</param>
        /// <param name="ReduceOnly">"true" or "false".</param>
        /// <param name="Price">Order Price.</param>
        /// <param name="NewClientOrderId">A unique id for the order. Automatically generated if not sent.</param>
        /// <param name="StopPrice">Used with STOP/STOP_MARKET or TAKE_PROFIT/TAKE_PROFIT_MARKET orders.</param>
        /// <param name="ClosePosition">true, false；Close-All，used with STOP_MARKET or TAKE_PROFIT_MARKET.</param>
        /// <param name="ActivationPrice">Used with TRAILING_STOP_MARKET orders, default as the latest price(supporting different workingType).</param>
        /// <param name="CallbackRate">Used with TRAILING_STOP_MARKET orders, min 0.1, max 5 where 1 for 1%.</param>
        /// <param name="WorkingType">stopPrice triggered by: "MARK_PRICE", "CONTRACT_PRICE". Default "CONTRACT_PRICE".</param>
        /// <param name="NewOrderRespType"> "ACK", "RESULT", default "ACK".</param>
        /// <returns>Send in a new order.</returns>
        public string NewOrder(string Symbol, string Side, string PositionSide, string Type, string TimeInForce = "",
                               double Quantity = 0, string ReduceOnly = "", double Price = 0, string NewClientOrderId = "", double StopPrice = 0,
                               string ClosePosition = "", double ActivationPrice = 0, double CallbackRate = 0,
                               string WorkingType = "", string NewOrderRespType = "")
        {
            // All fifteen order fields are forwarded in this exact positional order. Inserting or
            // reordering a parameter would shift values into the wrong native arguments. Unset
            // strings are sent as "" and unset numbers as 0.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_NewOrder(Symbol, Side, PositionSide, Type, TimeInForce, Quantity, ReduceOnly,
                                                                                       Price, NewClientOrderId, StopPrice, ClosePosition, ActivationPrice, CallbackRate, WorkingType, NewOrderRespType, this.ID);
        }

        /// <summary>
        /// Place a new MARKET order.
        /// </summary>
        /// <param name="Side">Order Side.</param>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Quantity">Order Quantity.</param>
        /// <returns>Place a new MARKET order.</returns>
        public string PlaceMarketOrder(TsgcHTTPBinanceOrderSide Side, string Symbol, double Quantity)
        {
            // The side enum is sent as its integer value. Only side, symbol and quantity are
            // supplied for a market order.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_PlaceMarketOrder((int)Side, Symbol, Quantity, this.ID);
        }

        /// <summary>
        /// Place a new LIMIT order.
        /// </summary>
        /// <param name="Side">Order Side.</param>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Quantity">Order Quantity.</param>
        /// <param name="LimitPrice">Order Limit Price.</param>
        /// <returns>Place a new LIMIT order.</returns>
        public string PlaceLimitOrder(TsgcHTTPBinanceOrderSide Side, string Symbol, double Quantity, double LimitPrice)
        {
            // Like PlaceMarketOrder, with a limit price added.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_PlaceLimitOrder((int)Side, Symbol, Quantity, LimitPrice, this.ID);
        }

        /// <summary>
        /// Place a new STOP order.
        /// </summary>
        /// <param name="Side">Order Side.</param>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Quantity">Order Quantity.</param>
        /// <param name="StopPrice">Order Stop Price.</param>
        /// <param name="LimitPrice">Order Limit Price.</param>
        /// <returns>Place a new STOP order.</returns>
        public string PlaceStopOrder(TsgcHTTPBinanceOrderSide Side, string Symbol, double Quantity, double StopPrice, double LimitPrice)
        {
            // Both StopPrice and LimitPrice are forwarded, in that order.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_PlaceStopOrder((int)Side, Symbol, Quantity, StopPrice, LimitPrice, this.ID);
        }

        /// <summary>
        /// Place a new TRAILING_STOP_MARKET order
        /// </summary>
        /// <param name="Side">Order Side.</param>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Quantity">Order Quantity.</param>
        /// <param name="ActivationPrice">Order Activation Price.</param>
        /// <param name="CallbackRate">Order Callback Rate.</param>
        /// <returns>Place a new TRAILING_STOP_MARKET order.</returns>
        public string PlaceTrailingStopOrder(TsgcHTTPBinanceOrderSide Side, string Symbol, double Quantity, double ActivationPrice, double CallbackRate)
        {
            // ActivationPrice comes before CallbackRate in the native call. The documented range
            // for CallbackRate is min 0.1 and max 5, where 1 means 1%.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_PlaceTrailingStopOrder((int)Side, Symbol, Quantity, ActivationPrice, CallbackRate, this.ID);
        }

        /// <summary>
        /// Query Order (USER_DATA).
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="OrderId">Order Id.</param>
        /// <param name="OrigClientOrderId">Origin Client Order Id.</param>
        /// <returns>Query Order (USER_DATA).</returns>
        public string QueryOrder(string Symbol, long OrderId = 0, string OrigClientOrderId = "")
        {
            // OrderId 0 and an empty OrigClientOrderId are the defaults. Both are forwarded,
            // leaving the core to decide which identifier applies.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_QueryOrder(Symbol, OrderId, OrigClientOrderId, this.ID);
        }

        /// <summary>
        /// Cancel an existing order.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="OrderId">Order Id.</param>
        /// <param name="OrigClientOrderId">Origin Client Order Id.</param>
        /// <returns>Cancel an existing order.</returns>
        public string CancelOrder(string Symbol, long OrderId = 0, string OrigClientOrderId = "")
        {
            // Same identifier handling as QueryOrder.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_CancelOrder(Symbol, OrderId, OrigClientOrderId, this.ID);
        }

        /// <summary>
        /// Cancel All Open Orders.
        /// <seealso cref="https://binance-docs.github.io/apidocs/futures/en/#cancel-all-open-orders-trade"></seealso></summary>
        /// <param name="Symbol">Symbol.</param>
        public string CancelAllOpenOrders(string Symbol)
        {
            // The symbol is required here and has no default.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_CancelAllOpenOrders(Symbol, this.ID);
        }

        /// <summary>
        /// Auto-Cancel All Open Orders.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="CountdownTime">Countdown Time.</param>
        /// <returns>Auto-Cancel All Open Orders.</returns>
        public string AutoCancelAllOpenOrders(string Symbol, int CountdownTime)
        {
            // CountdownTime is forwarded as an int without any unit conversion.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_AutoCancelAllOpenOrders(Symbol, CountdownTime, this.ID);
        }

        /// <summary>
        /// Query Current Open Order.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="OrderId">Order Id.</param>
        /// <param name="OrigClientOrderId">Origin Client Order Id.</param>
        /// <returns>Query Current Open Order.</returns>
        public string QueryCurrentOpenOrder(string Symbol, long OrderId = 0, string OrigClientOrderId = "")
        {
            // Same identifier handling as QueryOrder.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_QueryCurrentOpenOrder(Symbol, OrderId, OrigClientOrderId, this.ID);
        }

        /// <summary>
        /// Get all open orders on a symbol.
        /// If the symbol is not sent, orders for all symbols will be returned in an array.
        /// </summary>
        /// <param name="Symbol">Symbol</param>
        /// <returns>Get all open orders on a symbol.</returns>
        public string GetOpenOrders(string Symbol = "")
        {
            // The doc comment says an empty symbol returns orders for all symbols. "" is the
            // default.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetOpenOrders(Symbol, this.ID);
        }

        /// <summary>
        /// Get all account orders; active, canceled, or filled.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="OrderId">If orderId is set, it will get orders >= that orderId. Otherwise most recent orders are returned.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <returns>Get all account orders; active, canceled, or filled.</returns>
        public string GetAllOrders(string Symbol, long OrderId = 0, long StartTime = 0, long EndTime = 0, int Limit = 100)
        {
            // Limit defaults to 100 here, although the doc comment states a default of 500. The
            // value passed is the one sent.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetAllOrders(Symbol, OrderId, StartTime, EndTime, Limit, this.ID);
        }

        /// <summary>
        /// Get Futures Account Balance.
        /// </summary>
        /// <returns>Get Futures Account Balance.</returns>
        public string GetAccountBalance()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetAccountBalance(this.ID);
        }

        /// <summary>
        /// get current account information
        /// </summary>
        public string GetAccountInformation()
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetAccountInformation(this.ID);
        }

        /// <summary>
        /// Change user's initial leverage of specific symbol market
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Leverage">Leverage Value.</param>
        public string ChangeInitialLeverage(string Symbol, int Leverage)
        {
            // Leverage is forwarded as an integer and is not range-checked here.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_ChangeInitialLeverage(Symbol, Leverage, this.ID);
        }

        /// <summary>
        /// Change the margin type for a symbol.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="MarginType">New Margin Type.</param>
        public string ChangeMarginType(string Symbol, string MarginType)
        {
            // MarginType is a free string passed through unchanged.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_ChangeMarginType(Symbol, MarginType, this.ID);
        }

        /// <summary>
        /// Modify Isolated Position Margin.
        /// * only for ISOLATED mode you can adjust the position isolated margin manually, quantity of margin must be greater than 0
        /// * only for LONG position of ISOLATED mode, the margin will be increased (type: 1), and for SHORT position, the margin is decreased (type: 2)
        /// </summary>
        /// <param name="Symbol">Symbol</param>
        /// <param name="PositionSide">use 'BOTH' for position not in hedge mode. must be send in case of hedge mode ('BOTH', 'LONG' or 'SHORT').</param>
        /// <param name="Amount">Amount of Margin.</param>
        /// <param name="Type">Way of adjusting the margin isHold, 1 for increasing the margin, 2 for decreasing the margin.</param>
        /// <returns>Modify Isolated Position Margin.</returns>
        public string ModifyIsolatedPositionMargin(string Symbol, double Amount, int Type, string PositionSide = "")
        {
            // The parameter order here (Amount, Type, PositionSide) matches the native call, not
            // the order of the doc comments. Type is documented as 1 to increase and 2 to
            // decrease.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_ModifyIsolatedPositionMargin(Symbol, Amount, Type, PositionSide, this.ID);
        }

        /// <summary>
        /// Get Position Margin Change History.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="Type">1: Add position margin，2: Reduce position margin.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        public string GetPositionMarginChangeHistory(string Symbol, int Type, long StartTime = 0, long EndTime = 0, int Limit = 500)
        {
            // Type follows the same convention, with 1 for add and 2 for reduce.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetPositionMarginChangeHistory(Symbol, Type, StartTime, EndTime, Limit, this.ID);
        }

        /// <summary>
        /// Get current position information.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <returns>Get current position information.</returns>
        public string GetPositionInformation(string Symbol = "")
        {
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetPositionInformation(Symbol, this.ID);
        }

        /// <summary>
        /// Get Account Trade List.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <param name="FromId">Trade id to fetch from.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <returns>Get Account Trade List.</returns>
        public string GetAccountTradeList(string Symbol, long StartTime = 0, long EndTime = 0, int FromId = 0, int Limit = 500)
        {
            // StartTime and EndTime come before FromId and Limit in the native call, the same
            // order as in the signature.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetAccountTradeList(Symbol, StartTime, EndTime, FromId, Limit, this.ID);
        }

        /// <summary>
        /// Get Income History.
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="IncomeType">TRANSFER, WELCOME_BONUS, REALIZED_PNL, FUNDING_FEE, COMMISSION and INSURANCE_CLEAR.</param>
        /// <param name="StartTime"> microseconds; default 1970-01-01; 00:00:00</param>
        /// <param name="EndTime"> microseconds.</param>
        /// <param name="Limit">Default 500; max 1000.</param>
        /// <returns>Get Income History.</returns>
        public string GetIncomeHistory(string Symbol = "", string IncomeType = "", long StartTime = 0, long EndTime = 0, int Limit = 100)
        {
            // Limit defaults to 100 here, although the doc comment says 500. Every filter defaults
            // to empty or 0.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetIncomeHistory(Symbol, IncomeType, StartTime, EndTime, Limit, this.ID);
        }

        /// <summary>
        /// Notional and Leverage Brackets
        /// </summary>
        /// <param name="Symbol">Symbol.</param>
        /// <returns>Notional and Leverage Brackets</returns>
        public string GetNotionalLeverageBracket(string Symbol = "")
        {
            // The symbol is optional, and an empty string is forwarded when none is given.
            return obriRel.Instance.Client_API_Binance_Futures_REST_API_GetNotionalLeverageBracket(Symbol, this.ID);
        }
        #endregion
    }
}
