/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * WebSocket, HTTP and TCP server module (velrivexWSServer_*): a started server listens on its
 * Port in the process; clients of the process that start on that port connect to it. The
 * server's decision events (OnTCPConnect, OnUnknownProtocol, OnAuthentication) are raised with
 * their replies honoured; an HTTP request that reaches an HTTP server is answered with the
 * response that its OnCommandGet or OnCommandOther handler sets.
 */
#include "engine.h"

#define MOD "WSServer"

static conn *conns;

ON(WSServer, OnMessage) ON(WSServer, OnBinary) ON(WSServer, OnFragmented) ON(WSServer, OnDisconnect)
ON(WSServer, OnError) ON(WSServer, OnException) ON(WSServer, OnHandshake) ON(WSServer, OnBeforeHeartBeat)
ON(WSServer, OnStartup) ON(WSServer, OnShutdown) ON(WSServer, OnTCPConnect) ON(WSServer, OnUnknownProtocol)
ON(WSServer, OnSSLALPNSelect) ON(WSServer, OnAuthentication) ON(WSServer, OnUnknownAuthentication)
ON(WSServer, OnLoadBalancerConnect) ON(WSServer, OnLoadBalancerDisconnect) ON(WSServer, OnLoadBalancerError)
ON(WSServer, OnCommandGet) ON(WSServer, OnCommandOther) ON(WSServer, OnSessionStart) ON(WSServer, OnSessionEnd)
ON(WSServer, OnBeforeForwardHTTP) ON(WSServer, OnAfterForwardHTTP)
ON(WSServer, OnHTTPUploadBeforeSaveFile) ON(WSServer, OnHTTPUploadAfterSaveFile)
SET_B(WSServer, SetTCPConnect) SET_B(WSServer, SetUnknownProtocol) SET_B(WSServer, SetAuthentication)
SET_S(WSServer, SetSSLALPNSelect) SET_S(WSServer, SetHTTPResponseInfo) SET_S(WSServer, SetForwardHTTP)
SET_S(WSServer, SetFileName) SET_S(WSServer, SetFilePath)
LOAD(WSServer)

/* As for a client: an initialization registers OnConnect before what is attached loads. */
EXPORT int32_t velrivexWSServer_OnConnect(const u16 *id, void *fn)
{
    obj *s = get(MOD, id);
    set_cb(s, "OnConnect", fn);
    s->epoch++;
    return 0;
}

EXPORT int32_t velrivexWSServer_SetUnknownAuthentication(const u16 *id, const u16 *user, const u16 *password, BOOL ok)
{
    set_val(get(MOD, id), "SetAuthentication", ok ? "1" : "0");
    return 0;
}

EXPORT int32_t velrivexWSServer_RegisterProtocol(const u16 *id, const u16 *p) { return 0; }
EXPORT int32_t velrivexWSServer_UnRegisterProtocol(const u16 *id, const u16 *p) { return 0; }

obj *listening(int port)
{
    for (obj *s = first(); s; s = s->next)
        if (!strcmp(s->mod, MOD) && s->connected && iopt(s, "Server", "Port") == port) return s;
    return NULL;
}

char *conn_server_text(conn *k) { return conn_text(k->server, k->guid, "127.0.0.1", k->port); }
#define server_text conn_server_text
conn *conn_list(void) { return conns; }

void raise_attached(obj *x, const char *text, const char *msg, int code)
{
    for (obj *p = first(); p; p = p->next) {
        if (!attached(p, x)) continue;
        if (!msg && code < 0) RAISE(p, "OnConnect", fn_s, W(text));
        else if (!msg) RAISE(p, "OnDisconnect", fn_si, W(text), code);
        else {
            set_val(p, "SetRawHandled", "0");
            RAISE(p, "OnRawMessage", fn_ssb, W(text), W(msg), 0);
            if (!ival(p, "SetRawHandled")) RAISE(p, "OnMessage", fn_ss, W(text), W(msg));
        }
    }
}

/* A signalling protocol or API on the server relays what one client sends to the others. */
static int signalling(obj *s)
{
    for (obj *p = first(); p; p = p->next)
        if (attached(p, s) && (!strcmp(p->mod, "WSServer_Protocol_WebRTC") || !strcmp(p->mod, "WSServer_Protocol_AppRTC") ||
                               !strcmp(p->mod, "WSServer_API_RTCMUltiConnection"))) return 1;
    return 0;
}

static int is_ws(obj *s) { char *v = opt(s, "Server.Options", "CleanDisconnect"); int r = *v != 0; free(v); return r; }
static int is_http(obj *s) { char *v = opt(s, "ServerHTTP", "KeepAlive"); int r = *v != 0; free(v); return r; }
static int is_raw(obj *c) { return iopt(c, "Client.Specifications", "RFC6455") != 1; }

/* Raises a decision event with its default, then reads the reply. */
static int decide(obj *s, const char *ev, const char *reply, const char *text, int def)
{
    set_val(s, reply, def ? "1" : "0");
    RAISE(s, ev, fn_sb, W(text), def);
    return ival(s, reply);
}

/* "user=password" entries of AuthUsers, separated by commas, semicolons or spaces. */
static int known_user(obj *s, const char *user, const char *password)
{
    char *users = opt(s, "Server.Authentication", "AuthUsers"), *entry = fmt("%s=%s", user, password), *save = NULL;
    int r = 0;
    for (char *e = strtok_r(users, ",; ", &save); e && !r; e = strtok_r(NULL, ",; ", &save)) r = !strcmp(e, entry);
    free(users);
    free(entry);
    return r;
}

/* Authentication, when the server asks for it: the client's OAuth2 or JWT token when it carries
   one, else Basic: the client's User and Password, checked against AuthUsers and then by the
   OnAuthentication handler. */
static int authenticate(obj *s, obj *c, const char *text)
{
    if (!is_ws(s) || iopt(s, "Server.Authentication", "Enabled") != 1) return 1;
    int token = token_auth(s, c, text);
    if (token >= 0) return token;
    if (iopt(c, "Client.Authentication", "Enabled") != 1) return iopt(s, "Server.Authentication", "AllowNonAuth") == 1;
    char *user = opt(c, "Client.Authentication", "User"), *password = opt(c, "Client.Authentication", "Password");
    set_val(s, "SetAuthentication", known_user(s, user, password) ? "1" : "0");
    typedef void (*fn_auth)(const u16 *, const u16 *, const u16 *, BOOL);
    RAISE(s, "OnAuthentication", fn_auth, W(text), W(user), W(password), ival(s, "SetAuthentication"));
    free(user);
    free(password);
    return ival(s, "SetAuthentication");
}

int server_accept(obj *s, obj *c)
{
    static int ports = 50000;
    conn *k = calloc(1, sizeof(conn));
    snprintf(k->guid, sizeof k->guid, "%s", c->guid);
    k->server = s;
    k->client = c;
    k->port = ++ports;
    k->channels = strdup(",");
    char *st = server_text(k), *ct = client_text(c);
    const char *why = NULL;
    if (!decide(s, "OnTCPConnect", "SetTCPConnect", st, 1)) why = "Connection refused";
    else if (is_ws(s) && !is_http(s) && is_raw(c) && !decide(s, "OnUnknownProtocol", "SetUnknownProtocol", st, 0))
        why = "Unknown protocol";
    else if (!is_raw(c) && !authenticate(s, c, st)) why = "401 Unauthorized";
    if (why) {
        RAISE(c, "OnError", fn_ss, W(ct), W(why));
        RAISE(c, "OnDisconnect", fn_si, W(ct), 1008);
        free(k->channels); free(k); free(st); free(ct);
        return 0;
    }
    k->next = conns;
    conns = k;
    c->conn = k;
    c->connected = 1;
    RAISE(s, "OnConnect", fn_s, W(st));
    raise_attached(s, st, NULL, -1);
    /* a server that closed the connection in its OnConnect has already told the client */
    if (c->connected) RAISE(c, "OnConnect", fn_s, W(ct));
    if (c->connected) raise_attached(c, ct, NULL, -1);
    free(st);
    free(ct);
    return 1;
}

void conn_close(conn *k, int code)
{
    conn **pp = &conns;
    while (*pp && *pp != k) pp = &(*pp)->next;
    if (!*pp) return;
    *pp = k->next;
    char *st = server_text(k), *ct = client_text(k->client);
    k->client->connected = 0;
    k->client->conn = NULL;
    RAISE(k->server, "OnDisconnect", fn_si, W(st), code);
    raise_attached(k->server, st, NULL, code);
    RAISE(k->client, "OnDisconnect", fn_si, W(ct), code);
    raise_attached(k->client, ct, NULL, code);
    free(st); free(ct); free(k->channels); free(k->answer); free(k);
}

void conn_channels(conn *k, const char *channels, int on)
{
    char *s = strdup(channels), *save = NULL;
    for (char *ch = strtok_r(s, ",", &save); ch; ch = strtok_r(NULL, ",", &save)) {
        char *key = fmt(",%s,", ch), *at = strstr(k->channels, key), *t;
        if (on && !at) { t = fmt("%s%s,", k->channels, ch); free(k->channels); k->channels = t; }
        if (!on && at) memmove(at, at + strlen(key) - 1, strlen(at + strlen(key) - 1) + 1);
        free(key);
    }
    free(s);
}

/* ---------- HTTP ---------- */

static const char *reason(int code)
{
    return code == 200 ? "OK" : code == 201 ? "Created" : code == 204 ? "No Content" : code == 301 ? "Moved Permanently" :
           code == 302 ? "Found" : code == 400 ? "Bad Request" : code == 401 ? "Unauthorized" : code == 403 ? "Forbidden" :
           code == 404 ? "Not Found" : code == 500 ? "Internal Server Error" : "";
}

/* A request written by a raw client to an HTTP server: method, document and headers go to
   OnCommandGet (GET) or OnCommandOther; the response that the handler sets is written back.
   Without a handler, or without a response, the answer is 404. */
static void http_request(conn *k, const char *text)
{
    obj *s = k->server;
    size_t ml = strcspn(text, " "), dl = strcspn(text + ml + 1, " \r\n");
    char *method = strndup(text, ml), *doc = strndup(text + ml + 1, dl);
    const char *h = strstr(text, "\r\n"), *end = strstr(text, "\r\n\r\n");
    char *headers = h && end && end > h ? strndup(h + 2, end - h - 2) : strdup(""), *content = strdup(end ? end + 4 : "");
    char *bm = B64(method), *bd = B64(doc), *bh = B64(headers), *bc = B64(content);
    char *info = fmt("HTTPRequestInfo.Method" KP "%s" KC "HTTPRequestInfo.Document" KP "%s" KC "HTTPRequestInfo.Headers" KP "%s" KC
                     "HTTPRequestInfo.Content" KP "%s", bm, bd, bh, bc);
    char *st = server_text(k);
    set_val(s, "SetHTTPResponseInfo", "");
    RAISE(s, strcmp(method, "GET") ? "OnCommandOther" : "OnCommandGet", fn_ss, W(st), W(info));
    const char *r = val(s, "SetHTTPResponseInfo");
    char *no = kvget(r, "HTTPResponseInfo.ResponseNo"), *type = kvget(r, "HTTPResponseInfo.ContentType"),
         *body = kvget(r, "HTTPResponseInfo.ContentText"), *custom = kvget(r, "HTTPResponseInfo.CustomHeaders");
    char *t = b64str(type), *b = b64str(body), *cu = b64str(custom);
    int code = *r ? atoi(no) : 404;
    char *resp = fmt("HTTP/1.1 %d %s\r\nContent-Type: %s\r\nContent-Length: %zu\r\n%s%s\r\n%s", code, reason(code),
                     *t ? t : "text/html", strlen(b), cu, *cu && cu[strlen(cu) - 1] != '\n' ? "\r\n" : "", b);
    client_deliver(k->client, resp);
    free(method); free(doc); free(headers); free(content); free(bm); free(bd); free(bh); free(bc); free(info); free(st);
    free(no); free(type); free(body); free(custom); free(t); free(b); free(cu); free(resp);
}

void server_receive(conn *k, const char *text)
{
    if (is_http(k->server) && is_raw(k->client) && strstr(text, " HTTP/1.")) { http_request(k, text); return; }
    char *st = server_text(k);
    RAISE(k->server, "OnMessage", fn_ss, W(st), W(text));
    raise_attached(k->server, st, text, 0);
    if (signalling(k->server))
        for (conn *o = conns; o; o = o->next) if (o != k && o->server == k->server) client_deliver(o->client, text);
    free(st);
}

void server_receive_bytes(conn *k, const uint8_t *b, int32_t n)
{
    char *st = server_text(k);
    RAISE(k->server, "OnBinary", fn_bin, W(st), b, n, 0);
    free(st);
}

/* ---------- server calls ---------- */

EXPORT int32_t velrivexWSServer_Start(const u16 *id, int32_t aType)
{
    obj *s = get(MOD, id), *other = listening(iopt(s, "Server", "Port"));
    if (s->connected) return 0;
    if (other) {
        char *e = fmt("Could not bind socket. Address and port are already in use (%d).", iopt(s, "Server", "Port"));
        RAISE(s, "OnError", fn_ss, W(s->id), W(e));
        free(e);
        return -1;
    }
    s->connected = 1;
    RAISE(s, "OnStartup", fn_v);
    return 0;
}

EXPORT int32_t velrivexWSServer_Stop(const u16 *id, int32_t aType)
{
    obj *s = get(MOD, id);
    if (!s->connected) return 0;
    for (conn *k = conns, *n; k; k = n) { n = k->next; if (k->server == s) conn_close(k, 1001); }
    s->connected = 0;
    RAISE(s, "OnShutdown", fn_v);
    return 0;
}

EXPORT int32_t velrivexWSServer_Count(const u16 *id)
{
    obj *s = get(MOD, id);
    int n = 0;
    for (conn *k = conns; k; k = k->next) n += k->server == s;
    return n;
}

/* The connection of server id with Guid g; an empty id finds it on any server. */
static conn *find_conn(const u16 *id, const u16 *g)
{
    char *sid = u8(id), *guid = u8(g);
    conn *r = NULL;
    for (conn *k = conns; k && !r; k = k->next)
        if ((!*sid || !strcmp(k->server->id, sid)) && !strcmp(k->guid, guid)) r = k;
    free(sid);
    free(guid);
    return r;
}

int in_list(const char *list, const char *item)
{
    char *key = fmt(",%s,", item), *l = fmt(",%s,", list);
    int r = strstr(l, key) != NULL;
    free(key);
    free(l);
    return r;
}

/* The text, or when it is NULL the bytes b, to each client of server id on the channel, in the
   include list and not in the exclude list. */
static int32_t broadcast(const u16 *id, const char *m, const uint8_t *b, const u16 *channel, const u16 *exclude, const u16 *include)
{
    obj *s = get(MOD, id);
    char *ch = u8(channel), *ex = u8(exclude), *in = u8(include), *key = fmt(",%s,", ch);
    for (conn *k = conns, *n; k; k = n) {
        n = k->next;
        if (k->server != s || (*ch && !strstr(k->channels, key)) || (*ex && in_list(ex, k->guid)) || (*in && !in_list(in, k->guid)))
            continue;
        if (m) client_deliver(k->client, m);
        else client_deliver_bytes(k->client, b, bytes_len(b));
    }
    free(ch); free(ex); free(in); free(key);
    return 0;
}

EXPORT int32_t velrivexWSServer_Broadcast_Text(const u16 *id, const u16 *msg, const u16 *channel, const u16 *protocol,
                                               const u16 *exclude, const u16 *include)
{
    char *m = u8(msg);
    int32_t r = broadcast(id, m, NULL, channel, exclude, include);
    free(m);
    return r;
}

EXPORT int32_t velrivexWSServer_Broadcast_Bytes(const u16 *id, const uint8_t *b, const u16 *channel, const u16 *protocol,
                                                const u16 *exclude, const u16 *include)
{
    return broadcast(id, NULL, b, channel, exclude, include);
}

EXPORT int32_t velrivexWSServer_Connection_WriteData_Text(const u16 *id, const u16 *g, const u16 *msg)
{
    conn *k = find_conn(id, g);
    if (!k) return -1;
    char *m = u8(msg);
    client_deliver(k->client, m);
    free(m);
    return 0;
}

/* The first text that the client writes back while it handles the message is the answer. */
EXPORT int32_t velrivexWSServer_Connection_WriteAndWaitData_Text(const u16 *id, const u16 *g, const u16 *msg, int32_t timeout,
                                                                 u16 *out, int32_t len)
{
    conn *k = find_conn(id, g);
    if (!k || len <= 0) return -1;
    char *m = u8(msg);
    k->waiting = 2;
    client_deliver(k->client, m);
    k->waiting = 0;
    copy_out(out, len, k->answer);
    free(k->answer);
    k->answer = NULL;
    free(m);
    return 0;
}

EXPORT int32_t velrivexWSServer_Connection_Disconnect(const u16 *id, const u16 *g, int32_t code)
{
    conn *k = find_conn(id, g);
    if (k) conn_close(k, code);
    return k ? 0 : -1;
}

EXPORT int32_t velrivexWSServer_Connection_Close(const u16 *id, const u16 *g, int32_t code)
{
    return velrivexWSServer_Connection_Disconnect(id, g, code);
}

static int32_t subscribe(const u16 *id, const u16 *g, const u16 *channels, int on)
{
    conn *k = find_conn(id, g);
    if (!k) return -1;
    char *s = u8(channels);
    conn_channels(k, s, on);
    free(s);
    return 0;
}

EXPORT int32_t velrivexWSServer_Connection_Subscribe(const u16 *id, const u16 *g, const u16 *ch) { return subscribe(id, g, ch, 1); }
EXPORT int32_t velrivexWSServer_Connection_UnSubscribe(const u16 *id, const u16 *g, const u16 *ch) { return subscribe(id, g, ch, 0); }
EXPORT int32_t velrivexWSServer_Connection_Ping(const u16 *id, const u16 *g, const u16 *msg) { return find_conn(id, g) ? 0 : -1; }
EXPORT int32_t velrivexWSServer_Connection_AddTCPEndOfFrame(const u16 *id, const u16 *g, uint8_t b) { return 0; }
EXPORT int32_t velrivexWSServer_Connection_ClearTCPEndOfFrame(const u16 *id, const u16 *g) { return 0; }
EXPORT int32_t velrivexWSServer_Connection_SetTCPEndOfFrameScanBuffer(const u16 *id, const u16 *g, int32_t v) { return 0; }

EXPORT int32_t velrivexWSServer_Connection_WriteData_Bytes(const u16 *id, const u16 *g, const uint8_t *b)
{
    conn *k = find_conn(id, g);
    if (!k) return -1;
    client_deliver_bytes(k->client, b, bytes_len(b));
    return 0;
}
