/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * Binance spot and futures APIs (velrivexWSClient_API_Binance[_Futures]_*), playing the Binance
 * streams over the linked client's connection and the REST API: every answer is built from the
 * call's arguments and the loaded options (host from TestNet, BinanceUS and the contracts).
 */
#include "engine.h"
#include <ctype.h>
#include <time.h>

#define SPOT "WSClient_API_Binance"
#define FUT "WSClient_API_Binance_Futures"

static const char *KLINES[] = { "1m", "3m", "5m", "15m", "30m", "1h", "2h", "4h", "6h", "8h", "12h", "1d", "3d", "1w", "1M" };
static const int DEPTHS[] = { 5, 10, 20 };

static long long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_REALTIME, &t);
    return (long long)t.tv_sec * 1000 + t.tv_nsec / 1000000;
}

static const char *sec(obj *p) { return strcmp(p->mod, FUT) ? "Binance_API" : "Binance_Futures_API"; }

LOAD_LINK(WSClient_API_Binance, "WSClient", "Binance_API", "Client")
LOAD_LINK(WSClient_API_Binance_Futures, "WSClient", "Binance_Futures_API", "Client")
UNLINK(WSClient_API_Binance, SetClient) UNLINK(WSClient_API_Binance_Futures, SetClient)
ON(WSClient_API_Binance, OnBinanceHTTPException) ON(WSClient_API_Binance_Futures, OnBinanceHTTPException)

/* ---------- streams ---------- */

/* Sends the (un)subscription request for stream over the client's connection; the played
   stream answers it and, for a subscription, sends the stream's first event. */
static int32_t stream(const char *mod, const u16 *id, int sub, const char *name)
{
    obj *p = get(mod, id), *c = p->link;
    if (!c || !c->connected || !attached(p, c)) return -1;
    int n = ival(p, "RequestId") + 1;
    char num[16], *ans, *lower = strdup(name), *symbol = strdup(name);
    snprintf(num, sizeof num, "%d", n);
    set_val(p, "RequestId", num);
    for (char *s = lower; *s && *s != '@'; s++) *s = tolower((unsigned char)*s);
    for (char *s = symbol; *s; s++) { if (*s == '@') { *s = 0; break; } *s = toupper((unsigned char)*s); }
    ans = fmt("{\"result\":null,\"id\":%d}", n);
    client_deliver(c, ans);
    free(ans);
    if (sub) {
        ans = fmt("{\"stream\":\"%s\",\"data\":{\"E\":%lld,\"s\":\"%s\"}}", lower, now_ms(), *symbol == '!' ? "" : symbol);
        client_deliver(c, ans);
        free(ans);
    }
    free(lower);
    free(symbol);
    return 0;
}

static int32_t sym_stream(const char *mod, const u16 *id, int sub, const u16 *symbol, const char *suffix)
{
    char *s = u8(symbol), *name = fmt("%s%s", s, suffix);
    int32_t r = stream(mod, id, sub, name);
    free(s);
    free(name);
    return r;
}

#define SYM(m, M, fn, sub, suffix) EXPORT int32_t velrivexWSClient_API_##m##_##fn(const u16 *id, const u16 *s) \
    { return sym_stream(M, id, sub, s, suffix); }
#define ALL(m, M, fn, sub, name) EXPORT int32_t velrivexWSClient_API_##m##_##fn(const u16 *id) \
    { return stream(M, id, sub, name); }
#define KLINE(m, M, fn, sub) EXPORT int32_t velrivexWSClient_API_##m##_##fn(const u16 *id, const u16 *s, int32_t i) \
    { char x[24]; snprintf(x, sizeof x, "@kline_%s", KLINES[i >= 0 && i < 15 ? i : 0]); return sym_stream(M, id, sub, s, x); }
#define DEPTH_ON(m, M) EXPORT int32_t velrivexWSClient_API_##m##_SubscribePartialBookDepth(const u16 *id, const u16 *s, int32_t d, const u16 *speed) \
    { char *v = u8(speed), *x = fmt("@depth%d%s", DEPTHS[d >= 0 && d < 3 ? d : 0], v); int32_t r = sym_stream(M, id, 1, s, x); free(v); free(x); return r; }
#define DEPTH_OFF(m, M) EXPORT int32_t velrivexWSClient_API_##m##_UnSubscribePartialBookDepth(const u16 *id, const u16 *s, int32_t d) \
    { char x[16]; snprintf(x, sizeof x, "@depth%d", DEPTHS[d >= 0 && d < 3 ? d : 0]); return sym_stream(M, id, 0, s, x); }
#define STREAMS(m, M) \
    SYM(m, M, SubscribeAggregateTrades, 1, "@aggTrade") SYM(m, M, UnSubscribeAggregateTrades, 0, "@aggTrade") \
    KLINE(m, M, SubscribeKLine, 1) KLINE(m, M, UnSubscribeKLine, 0) \
    SYM(m, M, SubscribeMiniTicker, 1, "@miniTicker") SYM(m, M, UnSubscribeMiniTicker, 0, "@miniTicker") \
    ALL(m, M, SubscribeAllMiniTickers, 1, "!miniTicker@arr") ALL(m, M, UnSubscribeAllMiniTickers, 0, "!miniTicker@arr") \
    SYM(m, M, SubscribeTicker, 1, "@ticker") SYM(m, M, UnSubscribeTicker, 0, "@ticker") \
    ALL(m, M, SubscribeAllMarketTickers, 1, "!ticker@arr") ALL(m, M, UnSubscribeAllMarketTickers, 0, "!ticker@arr") \
    SYM(m, M, SubscribeBookTicker, 1, "@bookTicker") SYM(m, M, UnSubscribeBookTicker, 0, "@bookTicker") \
    ALL(m, M, SubscribeAllBookTickers, 1, "!bookTicker") ALL(m, M, UnSubscribeAllBookTickers, 0, "!bookTicker") \
    DEPTH_ON(m, M) DEPTH_OFF(m, M) \
    SYM(m, M, SubscribeDiffDepth, 1, "@depth") SYM(m, M, UnSubscribeDiffDepth, 0, "@depth")

STREAMS(Binance, SPOT)
STREAMS(Binance_Futures, FUT)
SYM(Binance, SPOT, SubscribeTrades, 1, "@trade") SYM(Binance, SPOT, UnSubscribeTrades, 0, "@trade")
SYM(Binance_Futures, FUT, SubscribeLiquidationOrders, 1, "@forceOrder")
SYM(Binance_Futures, FUT, UnSubscribeLiquidationOrders, 0, "@forceOrder")
ALL(Binance_Futures, FUT, SubscribeAllMarketLiquidationOrders, 1, "!forceOrder@arr")
ALL(Binance_Futures, FUT, UnSubscribeAllMarketLiquidationOrders, 0, "!forceOrder@arr")
SYM(Binance_Futures, FUT, UnSubscribeMarkPrice, 0, "@markPrice")

EXPORT int32_t velrivexWSClient_API_Binance_Futures_SubscribeMarkPrice(const u16 *id, const u16 *s, const u16 *speed)
{
    char *v = u8(speed), *x = fmt("@markPrice%s", v);
    int32_t r = sym_stream(FUT, id, 1, s, x);
    free(v); free(x);
    return r;
}

EXPORT int32_t velrivexWSClient_API_Binance_Futures_SubscribeMarkPriceAllMarket(const u16 *id, const u16 *s, const u16 *speed)
{
    char *v = u8(speed), *x = fmt("!markPrice@arr%s", v);
    int32_t r = stream(FUT, id, 1, x);
    free(v); free(x);
    return r;
}

EXPORT int32_t velrivexWSClient_API_Binance_Futures_UnSubscribeMarkPriceAllMarket(const u16 *id, const u16 *s)
{
    return stream(FUT, id, 0, "!markPrice@arr");
}

/* ---------- REST ---------- */

/* Query text of a call: parameters with the value 0 or "" are left out, as not set. */
static void qtext(char **q, const char *k, const char *v)
{
    char *t;
    if (*v) { t = fmt("%s%s%s=%s", *q, **q ? "&" : "", k, v); free(*q); *q = t; }
}

static void qstr(char **q, const char *k, const u16 *v)
{
    char *s = u8(v);
    qtext(q, k, s);
    free(s);
}

static void qint(char **q, const char *k, long long v)
{
    char *t;
    if (v) { t = fmt("%s%s%s=%lld", *q, **q ? "&" : "", k, v); free(*q); *q = t; }
}

/* The request that the call makes, as the played REST API answers it; frees query. A signed
   call without ApiKey and ApiSecret is answered with an error, which also reaches the
   component's HTTP exception event. */
static u16 *rest(const char *mod, const u16 *id, const char *path, int signed_, char *query)
{
    obj *p = get(mod, id);
    char *s = fmt("%s.Binance", sec(p)), *key = opt(p, s, "ApiKey"), *secret = opt(p, s, "ApiSecret"), *r;
    int spot = !strcmp(mod, SPOT), testnet = iopt(p, s, "TestNet"), coin = iopt(p, s, "FuturesContracts");
    const char *host = spot ? (testnet ? "testnet.binance.vision" : iopt(p, s, "BinanceUS") ? "api.binance.us" : "api.binance.com")
                     : testnet ? "testnet.binancefuture.com" : coin ? "dapi.binance.com" : "fapi.binance.com";
    const char *prefix = spot ? "/api/v3" : coin ? "/dapi/v1" : "/fapi/v1";
    if (signed_) qint(&query, "timestamp", now_ms());
    if (signed_ && (!*key || !*secret)) {
        r = strdup("{\"code\":-2014,\"msg\":\"API-key format invalid.\"}");
        RAISE(p, "OnBinanceHTTPException", fn_s, W("API-key format invalid."));
    } else
        r = fmt("{\"method\":\"GET\",\"url\":\"https://%s%s/%s%s%s\"%s%s%s}", host, prefix, path, *query ? "?" : "", query,
                signed_ ? ",\"apiKey\":\"" : "", signed_ ? key : "", signed_ ? "\"" : "");
    u16 *b = bstr(r);
    free(s); free(key); free(secret); free(r); free(query);
    return b;
}

#define REST0(m, M, fn, path, sig) EXPORT u16 *velrivexWSClient_API_##m##_REST_API_##fn(const u16 *id) \
    { return rest(M, id, path, sig, strdup("")); }
#define REST_S(m, M, fn, path, sig) EXPORT u16 *velrivexWSClient_API_##m##_REST_API_##fn(const u16 *id, const u16 *sym) \
    { char *q = strdup(""); qstr(&q, "symbol", sym); return rest(M, id, path, sig, q); }
#define REST_SL(m, M, fn, path) EXPORT u16 *velrivexWSClient_API_##m##_REST_API_##fn(const u16 *id, const u16 *sym, int32_t limit) \
    { char *q = strdup(""); qstr(&q, "symbol", sym); qint(&q, "limit", limit); return rest(M, id, path, 0, q); }

#define REST_COMMON(m, M) \
    EXPORT BOOL velrivexWSClient_API_##m##_REST_API_Ping(const u16 *id) { return 1; } \
    EXPORT u16 *velrivexWSClient_API_##m##_REST_API_GetServerTime(const u16 *id) \
        { char *t = fmt("{\"serverTime\":%lld}", now_ms()); u16 *b = bstr(t); free(t); return b; } \
    REST0(m, M, GetExchangeInformation, "exchangeInfo", 0) \
    REST_SL(m, M, GetOrderBook, "depth") REST_SL(m, M, GetTrades, "trades") \
    EXPORT u16 *velrivexWSClient_API_##m##_REST_API_GetHistoricalTrades(const u16 *id, const u16 *sym, int32_t limit, int32_t from) \
        { char *q = strdup(""); qstr(&q, "symbol", sym); qint(&q, "limit", limit); qint(&q, "fromId", from); \
          return rest(M, id, "historicalTrades", 0, q); } \
    EXPORT u16 *velrivexWSClient_API_##m##_REST_API_GetAggregateTrades(const u16 *id, const u16 *sym, int32_t from, int64_t st, int64_t et, int32_t limit) \
        { char *q = strdup(""); qstr(&q, "symbol", sym); qint(&q, "fromId", from); qint(&q, "startTime", st); \
          qint(&q, "endTime", et); qint(&q, "limit", limit); return rest(M, id, "aggTrades", 0, q); } \
    EXPORT u16 *velrivexWSClient_API_##m##_REST_API_GetKLines(const u16 *id, const u16 *sym, int32_t i, int64_t st, int64_t et, int32_t limit) \
        { char *q = strdup(""); qstr(&q, "symbol", sym); qtext(&q, "interval", KLINES[i >= 0 && i < 15 ? i : 0]); qint(&q, "startTime", st); \
          qint(&q, "endTime", et); qint(&q, "limit", limit); return rest(M, id, "klines", 0, q); } \
    REST_S(m, M, Get24hrTicker, "ticker/24hr", 0) REST_S(m, M, GetPriceTicker, "ticker/price", 0) \
    REST_S(m, M, GetBookTicker, "ticker/bookTicker", 0) REST_S(m, M, GetOpenOrders, "openOrders", 1) \
    EXPORT u16 *velrivexWSClient_API_##m##_REST_API_GetAllOrders(const u16 *id, const u16 *sym, int64_t oid, int64_t st, int64_t et, int32_t limit) \
        { char *q = strdup(""); qstr(&q, "symbol", sym); qint(&q, "orderId", oid); qint(&q, "startTime", st); \
          qint(&q, "endTime", et); qint(&q, "limit", limit); return rest(M, id, "allOrders", 1, q); }

REST_COMMON(Binance, SPOT)
REST_COMMON(Binance_Futures, FUT)
REST_S(Binance, SPOT, GetAveragePrice, "avgPrice", 0)
REST0(Binance, SPOT, GetAccountInformation, "account", 1)
REST_S(Binance_Futures, FUT, GetMarkPrice, "premiumIndex", 0)
REST_S(Binance_Futures, FUT, GetOpenInterest, "openInterest", 0)
REST0(Binance_Futures, FUT, GetAccountInformation, "account", 1)
REST0(Binance_Futures, FUT, GetAccountBalance, "balance", 1)

EXPORT u16 *velrivexWSClient_API_Binance_REST_API_GetAccountTradeList(const u16 *id, const u16 *sym, int64_t st, int64_t et, int32_t from, int32_t limit)
{
    char *q = strdup("");
    qstr(&q, "symbol", sym); qint(&q, "startTime", st); qint(&q, "endTime", et); qint(&q, "fromId", from); qint(&q, "limit", limit);
    return rest(SPOT, id, "myTrades", 1, q);
}

EXPORT u16 *velrivexWSClient_API_Binance_Futures_REST_API_GetFundingRateHistory(const u16 *id, const u16 *sym, int64_t st, int64_t et, int32_t limit)
{
    char *q = strdup("");
    qstr(&q, "symbol", sym); qint(&q, "startTime", st); qint(&q, "endTime", et); qint(&q, "limit", limit);
    return rest(FUT, id, "fundingRate", 0, q);
}
