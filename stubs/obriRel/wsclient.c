/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * WebSocket/TCP client module (velrivexWSClient_*): Start connects to the server of the process
 * that listens on the options' Port, else to the played peer of what is attached to the client
 * (MQTT broker, Socket.IO server, Binance streams), else to an echo peer.
 */
#include "engine.h"

static player *players;

void add_player(player *pl) { pl->next = players; players = pl; }

ON(WSClient, OnMessage) ON(WSClient, OnBinary) ON(WSClient, OnFragmented)
ON(WSClient, OnDisconnect) ON(WSClient, OnError) ON(WSClient, OnException) ON(WSClient, OnHandshake)
ON(WSClient, OnBeforeHeartBeat) ON(WSClient, OnBeforeWatchDog) ON(WSClient, OnBeforeConnect)
SET_B(WSClient, SetBeforeWatchDogHandled)
LOAD(WSClient)

/* Every initialization of a client registers OnConnect first; what is registered on the client
   sends its options after that, which attaches it for this initialization. */
EXPORT int32_t velrivexWSClient_OnConnect(const u16 *id, void *fn)
{
    obj *c = get("WSClient", id);
    set_cb(c, "OnConnect", fn);
    c->epoch++;
    return 0;
}

/* Calls hook h of every player whose object is attached to client c. */
#define EACH_PLAYER(c, CODE) \
    for (obj *p_ = first(); p_; p_ = p_->next) if (attached(p_, c)) \
        for (player *pl = players; pl; pl = pl->next) if (!strcmp(pl->mod, p_->mod)) { obj *p = p_; CODE; }

char *client_text(obj *c)
{
    char *host = opt(c, "Client", "Host");
    char *r = conn_text(c, c->guid, host, iopt(c, "Client", "Port"));
    free(host);
    return r;
}

void client_deliver(obj *c, const char *text)
{
    if (c->conn && c->conn->waiting == 1) { free(c->conn->answer); c->conn->answer = strdup(text); return; }
    char *t = client_text(c);
    RAISE(c, "OnMessage", fn_ss, W(t), W(text));
    raise_attached(c, t, text, 0);
    free(t);
}

void client_deliver_bytes(obj *c, const uint8_t *b, int32_t n)
{
    char *t = client_text(c);
    RAISE(c, "OnBinary", fn_bin, W(t), b, n, 0);
    free(t);
}

EXPORT int32_t velrivexWSClient_Start(const u16 *id, int32_t aType, int32_t aTimeout)
{
    obj *c = get("WSClient", id), *s;
    if (c->connected) return 0;
    RAISE(c, "OnBeforeConnect", fn_v);
    char *g = newguid();
    snprintf(c->guid, sizeof c->guid, "%s", g);
    free(g);
    if ((s = listening(iopt(c, "Client", "Port")))) return server_accept(s, c) ? 0 : -1;
    c->connected = 1;
    char *t = client_text(c);
    RAISE(c, "OnConnect", fn_s, W(t));
    raise_attached(c, t, NULL, -1);
    free(t);
    EACH_PLAYER(c, if (pl->connect) pl->connect(p, c));
    return 0;
}

int32_t client_close(obj *c, int code)
{
    if (!c->connected) return 0;
    if (c->conn) { conn_close(c->conn, code); return 0; }
    EACH_PLAYER(c, if (pl->disconnect) pl->disconnect(p, c));
    c->connected = 0;
    char *t = client_text(c);
    RAISE(c, "OnDisconnect", fn_si, W(t), code);
    raise_attached(c, t, NULL, code);
    free(t);
    return 0;
}

EXPORT int32_t velrivexWSClient_Stop(const u16 *id, int32_t aType, int32_t aTimeout)
{
    return client_close(get("WSClient", id), 1000);
}

EXPORT int32_t velrivexWSClient_Connection_Disconnect(const u16 *id, int32_t code)
{
    return client_close(get("WSClient", id), code);
}

EXPORT int32_t velrivexWSClient_Connection_Close(const u16 *id, int32_t code)
{
    return client_close(get("WSClient", id), code);
}

/* What the client writes goes to its server, else to the first player that takes it, else back
   to the client. */
static void client_write(obj *c, const char *s)
{
    int taken = 0;
    if (c->conn && c->conn->waiting == 2) { free(c->conn->answer); c->conn->answer = strdup(s); return; }
    if (c->conn) { server_receive(c->conn, s); return; }
    EACH_PLAYER(c, if (!taken && pl->write) taken = pl->write(p, c, s));
    if (!taken) client_deliver(c, s);
}

EXPORT int32_t velrivexWSClient_WriteData_Text(const u16 *id, const u16 *text)
{
    obj *c = get("WSClient", id);
    if (!c->connected) return -1;
    char *s = u8(text);
    client_write(c, s);
    free(s);
    return 0;
}

/* The first text that the peer sends back while the write is handled is the answer; the echo
   peer answers with the text itself. */
EXPORT int32_t velrivexWSClient_WriteAndWaitData_Text(const u16 *id, const u16 *text, int32_t timeout, u16 *out, int32_t len)
{
    obj *c = get("WSClient", id);
    if (!c->connected || len <= 0) return -1;
    char *s = u8(text), *answer = NULL;
    if (c->conn) {
        c->conn->waiting = 1;
        server_receive(c->conn, s);
        c->conn->waiting = 0;
        answer = c->conn->answer;
        c->conn->answer = NULL;
    } else
        answer = strdup(s);
    copy_out(out, len, answer);
    free(s);
    free(answer);
    return 0;
}

static int32_t subscribe(const u16 *id, const u16 *channels, int on)
{
    obj *c = get("WSClient", id);
    if (!c->conn) return -1;
    char *s = u8(channels);
    conn_channels(c->conn, s, on);
    free(s);
    return 0;
}

EXPORT int32_t velrivexWSClient_Connection_Subscribe(const u16 *id, const u16 *ch) { return subscribe(id, ch, 1); }
EXPORT int32_t velrivexWSClient_Connection_UnSubscribe(const u16 *id, const u16 *ch) { return subscribe(id, ch, 0); }
EXPORT int32_t velrivexWSClient_Connection_Ping(const u16 *id, const u16 *msg) { return 0; }
EXPORT int32_t velrivexWSClient_Connection_AddTCPEndOfFrame(const u16 *id, uint8_t b) { return 0; }
EXPORT int32_t velrivexWSClient_Connection_ClearTCPEndOfFrame(const u16 *id) { return 0; }
EXPORT int32_t velrivexWSClient_Connection_SetTCPEndOfFrameScanBuffer(const u16 *id, int32_t v) { return 0; }

/* Bytes go to the client's server, else back to the client as binary. */
EXPORT int32_t velrivexWSClient_WriteData_Bytes(const u16 *id, const uint8_t *bytes)
{
    obj *c = get("WSClient", id);
    if (!c->connected) return -1;
    if (c->conn) server_receive_bytes(c->conn, bytes, bytes_len(bytes));
    else client_deliver_bytes(c, bytes, bytes_len(bytes));
    return 0;
}
