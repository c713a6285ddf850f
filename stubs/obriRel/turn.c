/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * STUN/TURN clients (velrivexP2PTURNClient_*) and servers (velrivexP2PTURNServer_*): a started
 * server listens on its Port in the process; a client's request to that port is answered by it,
 * with the server's decision events raised and their replies honoured. TURN allocations relay
 * data between clients of one server, once permitted. With no server on the port the client
 * gets the exception that an unreachable server gives.
 */
#include "engine.h"

#define CMOD "P2PTURNClient"
#define SMOD "P2PTURNServer"

typedef void (*fn_req)(const u16 *, const u16 *, const u16 *, BOOL);
typedef void (*fn_before)(const u16 *, const u16 *, int32_t, BOOL);
typedef void (*fn_discard)(const u16 *, int32_t, const u16 *, const u16 *);

ON(P2PTURNClient, OnSTUNBeforeSend) ON(P2PTURNClient, OnSTUNException) ON(P2PTURNClient, OnSTUNResponseSuccess)
ON(P2PTURNClient, OnSTUNResponseError) ON(P2PTURNClient, OnTURNAllocate) ON(P2PTURNClient, OnTURNChannelBind)
ON(P2PTURNClient, OnTURNChannelData) ON(P2PTURNClient, OnTURNCreatePermission) ON(P2PTURNClient, OnTURNDataIndication)
ON(P2PTURNClient, OnTURNICMPIndication) ON(P2PTURNClient, OnTURNRefresh)
ON(P2PTURNServer, OnSTUNException) ON(P2PTURNServer, OnSTUNRequestSuccess) ON(P2PTURNServer, OnSTUNRequestError)
ON(P2PTURNServer, OnSTUNRequestAuthorization) ON(P2PTURNServer, OnTURNBeforeAllocate)
ON(P2PTURNServer, OnTURNChannelDataDiscarded) ON(P2PTURNServer, OnTURNCreateAllocation)
ON(P2PTURNServer, OnTURNDeleteAllocation) ON(P2PTURNServer, OnTURNMessageDiscarded)
SET_B(P2PTURNServer, SetAccept) SET_B(P2PTURNServer, SetReject) SET_S(P2PTURNServer, SetPassword)
LOAD(P2PTURNClient) LOAD(P2PTURNServer)

EXPORT int32_t velrivexP2PTURNServer_Start(const u16 *id) { get(SMOD, id)->connected = 1; return 0; }

/* Stopping a server ends its allocations. */
EXPORT int32_t velrivexP2PTURNServer_Stop(const u16 *id)
{
    obj *s = get(SMOD, id);
    s->connected = 0;
    for (obj *c = first(); c; c = c->next) if (c->link == s) { c->link = NULL; set_val(c, "RelayPort", ""); }
    return 0;
}

/* ---------- texts ---------- */

/* The client's own address as the server sees it: loopback and a port of its own. */
static int local_port(obj *c)
{
    static int ports = 40000;
    char n[16];
    if (!ival(c, "LocalPort")) { snprintf(n, sizeof n, "%d", ++ports); set_val(c, "LocalPort", n); }
    return ival(c, "LocalPort");
}

static char *sock_text(const char *guid, const char *ip, int port, const char *lip, int lport)
{
    return fmt("Socket.Guid" KP "%s" KC "Socket.IP" KP "%s" KC "Socket.Port" KP "%d" KC "Socket.LocalIP" KP "%s" KC "Socket.LocalPort" KP "%d",
               guid, ip, port, lip, lport);
}

static char *client_sock(obj *c)
{
    char *host = opt(c, "TURNClient", "Host");
    char *r = sock_text(c->id, host, iopt(c, "TURNClient", "Port"), "127.0.0.1", local_port(c));
    free(host);
    return r;
}

static char *server_sock(obj *s, obj *c)
{
    char *host = opt(s, "TURNServer", "Host");
    char *r = sock_text(c->id, "127.0.0.1", local_port(c), host, iopt(s, "TURNServer", "Port"));
    free(host);
    return r;
}

static char *relay_ip(obj *c) { return strdup(*val(c, "RelayIP") ? val(c, "RelayIP") : "127.0.0.1"); }

static void response_error(obj *c, int code, const char *reason)
{
    char *t = client_sock(c), *e = fmt("STUNResponseError.Reason" KP "%s" KC "STUNResponseError.Code" KP "%d", reason, code);
    RAISE(c, "OnSTUNResponseError", fn_sss, W(t), W("STUN"), W(e));
    free(t);
    free(e);
}

/* The server that client c reaches: the started one on its Port; else the exception. */
static obj *reach(obj *c)
{
    int port = iopt(c, "TURNClient", "Port");
    char *msg = fmt("Binding request %s", c->id);
    RAISE(c, "OnSTUNBeforeSend", fn_s, W(msg));
    free(msg);
    for (obj *s = first(); s; s = s->next)
        if (!strcmp(s->mod, SMOD) && s->connected && iopt(s, "TURNServer", "Port") == port) return s;
    char *host = opt(c, "TURNClient", "Host"), *e = fmt("No response from %s:%d: the request timed out", host, port);
    RAISE(c, "OnSTUNException", fn_s, W(e));
    free(host);
    free(e);
    return NULL;
}

/* Long-term credentials, when the server asks for them: the handler gives the password that
   the client's must match. Then OnSTUNRequestSuccess, whose Accept reply is honoured. */
static int admit(obj *s, obj *c, const char *sec)
{
    char *auth = fmt("TURNServer.%s.Authentication", sec), *cauth = fmt("TURNClient.%s.Authentication", sec);
    int ok = 1;
    if (iopt(s, auth, "Enabled") == 1) {
        char *lt = fmt("%s.LongTermCredentials", auth), *realm = opt(s, lt, "Realm"), *user = opt(c, cauth, "Username"),
             *password = opt(c, cauth, "Password");
        set_val(s, "SetPassword", "");
        RAISE(s, "OnSTUNRequestAuthorization", fn_ssss, W("STUN"), W(user), W(realm), W(""));
        if (!*user || strcmp(val(s, "SetPassword"), password)) ok = 0;
        free(lt); free(realm); free(user); free(password);
    }
    free(auth);
    free(cauth);
    if (!ok) { response_error(c, 401, "Unauthorized"); return 0; }
    char *t = server_sock(s, c);
    set_val(s, "SetAccept", "1");
    RAISE(s, "OnSTUNRequestSuccess", fn_req, W(t), W("STUN"), W("STUN"), 1);
    free(t);
    if (!ival(s, "SetAccept")) { response_error(c, 403, "Forbidden"); return 0; }
    return 1;
}

EXPORT int32_t velrivexP2PTURNClient_SendRequest(const u16 *id)
{
    obj *c = get(CMOD, id), *s = reach(c);
    if (!s || !admit(s, c, "STUNOptions")) return 0;
    char *t = client_sock(c), *b = fmt("STUNResponseBinding.RemoteIP" KP "127.0.0.1" KC "STUNResponseBinding.RemotePort" KP "%d", local_port(c));
    RAISE(c, "OnSTUNResponseSuccess", fn_sss, W(t), W("STUN"), W(b));
    free(t);
    free(b);
    return 0;
}

/* ---------- TURN ---------- */

static char *alloc_text(obj *c)
{
    char *ip = relay_ip(c), *r = fmt("TURNAllocation.RelayIP" KP "%s" KC "TURNAllocation.RelayPort" KP "%d", ip, ival(c, "RelayPort"));
    free(ip);
    return r;
}

EXPORT int32_t velrivexP2PTURNClient_Allocate(const u16 *id)
{
    obj *c = get(CMOD, id), *s = reach(c);
    if (!s || !admit(s, c, "TURNOptions")) return 0;
    if (c->link == s && ival(c, "RelayPort")) { response_error(c, 437, "Allocation Mismatch"); return 0; }
    char *t = server_sock(s, c), *relay = opt(s, "TURNServer.TURNOptions.Allocation", "RelayIP"), n[16];
    set_val(s, "SetReject", "0");
    RAISE(s, "OnTURNBeforeAllocate", fn_before, W(t), W("127.0.0.1"), local_port(c), 0);
    if (ival(s, "SetReject")) { response_error(c, 403, "Forbidden"); free(t); free(relay); return 0; }
    int min = iopt(s, "TURNServer.TURNOptions.Allocation", "MinPort"), port = ival(s, "NextPort");
    port = port ? port + 1 : (min > 0 ? min : 49152);
    snprintf(n, sizeof n, "%d", port);
    set_val(s, "NextPort", n);
    set_val(c, "RelayPort", n);
    set_val(c, "RelayIP", *relay ? relay : "127.0.0.1");
    c->link = s;
    char *a = alloc_text(c), *ct = client_sock(c), *ip = relay_ip(c);
    RAISE(s, "OnTURNCreateAllocation", fn_ss, W(t), W(a));
    char *r = fmt("TURNResponseAllocation.RelayedIP" KP "%s" KC "TURNResponseAllocation.RelayedPort" KP "%d", ip, port);
    RAISE(c, "OnTURNAllocate", fn_sss, W(ct), W("TURN"), W(r));
    free(t); free(relay); free(a); free(ct); free(ip); free(r);
    return 0;
}

/* The allocation of client id on a started server; else the error a server gives. */
static obj *allocated(obj *c)
{
    if (c->link && c->link->connected && ival(c, "RelayPort")) return c->link;
    response_error(c, 437, "Allocation Mismatch");
    return NULL;
}

/* A lifetime of 0 deletes the allocation. */
EXPORT int32_t velrivexP2PTURNClient_Refresh(const u16 *id, int32_t lifetime)
{
    obj *c = get(CMOD, id), *s = allocated(c);
    if (!s) return 0;
    char *ct = client_sock(c), *r = fmt("TURNResponseRefresh.Lifetime" KP "%d", lifetime);
    if (!lifetime) {
        char *t = server_sock(s, c), *a = alloc_text(c);
        set_val(c, "RelayPort", "");
        RAISE(s, "OnTURNDeleteAllocation", fn_ss, W(t), W(a));
        free(t);
        free(a);
    }
    RAISE(c, "OnTURNRefresh", fn_sss, W(ct), W("TURN"), W(r));
    free(ct);
    free(r);
    return 0;
}

EXPORT int32_t velrivexP2PTURNClient_CreatePermission(const u16 *id, const u16 *peer)
{
    obj *c = get(CMOD, id);
    if (!allocated(c)) return 0;
    char *ip = u8(peer), *ct = client_sock(c), *r = fmt("TURNResponseCreatePermission.IPAddresses" KP "%s", ip);
    set_named(c, "perm", ip, "1");
    RAISE(c, "OnTURNCreatePermission", fn_sss, W(ct), W("TURN"), W(r));
    free(ip); free(ct); free(r);
    return 0;
}

/* Channels are numbered from 0x4000 per client; binding one also permits the peer. */
EXPORT int32_t velrivexP2PTURNClient_ChannelBind(const u16 *id, const u16 *peer, int32_t port)
{
    obj *c = get(CMOD, id);
    if (!allocated(c)) return 0;
    char *ip = u8(peer), *addr = fmt("%s:%d", ip, port), *k = fmt("peer:%s", addr), n[16];
    int channel = atoi(val(c, k));
    if (!channel) {
        channel = 0x4000 + ival(c, "Channels");
        snprintf(n, sizeof n, "%d", ival(c, "Channels") + 1);
        set_val(c, "Channels", n);
        snprintf(n, sizeof n, "%d", channel);
        set_val(c, k, n);
        char *ck = fmt("chan:%d", channel);
        set_val(c, ck, addr);
        free(ck);
    }
    set_named(c, "perm", ip, "1");
    char *ct = client_sock(c), *r = fmt("TURNResponseChannelBind.IPAddress" KP "%s" KC "TURNResponseChannelBind.Port" KP "%d" KC
                                        "TURNResponseChannelBind.Channel" KP "%d", ip, port, channel);
    RAISE(c, "OnTURNChannelBind", fn_sss, W(ct), W("TURN"), W(r));
    free(ip); free(addr); free(k); free(ct); free(r);
    return 0;
}

/* Relays data from client c's relayed address to peer ip:port: the allocation there receives it
   as channel data when it bound a channel to c's relayed address, else as a data indication.
   Each side needs a permission for the other's address; without it the server discards it. */
static void relay(obj *c, obj *s, const char *ip, int port, const void *data, size_t len, int method)
{
    char *t = server_sock(s, c), *from = relay_ip(c), *b = b64enc(data, len), *reason = NULL;
    obj *peer = NULL;
    for (obj *o = first(); o && !peer; o = o->next)
        if (!strcmp(o->mod, CMOD) && o->link == s && ival(o, "RelayPort") == port) { char *pip = relay_ip(o); if (!strcmp(pip, ip)) peer = o; free(pip); }
    if (!*get_named(c, "perm", ip)) reason = "No permission for the peer";
    else if (!peer) reason = "No allocation at the peer address";
    else if (!*get_named(peer, "perm", from)) reason = "The peer has no permission for the sender";
    if (reason) RAISE(s, "OnTURNMessageDiscarded", fn_discard, W(t), method, W("TURN"), W(reason));
    else {
        char *pt = client_sock(peer), *key = fmt("peer:%s:%d", from, ival(c, "RelayPort")), *r;
        int channel = atoi(val(peer, key));
        if (channel) {
            r = fmt("TURNChannelData.ChannelID" KP "%d" KC "TURNChannelData.Data" KP "%s", channel, b);
            RAISE(peer, "OnTURNChannelData", fn_ss, W(pt), W(r));
        } else {
            r = fmt("TURNResponseDataIndication.PeerIP" KP "%s" KC "TURNResponseDataIndication.PeerPort" KP "%d" KC
                    "TURNResponseDataIndication.Data" KP "%s", from, ival(c, "RelayPort"), b);
            RAISE(peer, "OnTURNDataIndication", fn_sss, W(pt), W("TURN"), W(r));
        }
        free(pt); free(key); free(r);
    }
    free(t); free(from); free(b);
}

static int32_t indication(const u16 *id, const u16 *peer, int32_t port, const void *d, size_t len)
{
    obj *c = get(CMOD, id), *s = allocated(c);
    if (!s) return 0;
    char *ip = u8(peer);
    relay(c, s, ip, port, d, len, 6);
    free(ip);
    return 0;
}

EXPORT int32_t velrivexP2PTURNClient_SendIndication_Text(const u16 *id, const u16 *peer, int32_t port, const u16 *data)
{
    char *d = u8(data);
    int32_t r = indication(id, peer, port, d, strlen(d));
    free(d);
    return r;
}

EXPORT int32_t velrivexP2PTURNClient_SendIndication_Bytes(const u16 *id, const u16 *peer, int32_t port, const uint8_t *data)
{
    return indication(id, peer, port, data, bytes_len(data));
}

static int32_t channel_data(const u16 *id, int32_t channel, const void *d, size_t len)
{
    obj *c = get(CMOD, id), *s = allocated(c);
    if (!s) return 0;
    char *ck = fmt("chan:%d", channel), *addr = strdup(val(c, ck)), *colon = strrchr(addr, ':');
    if (!colon) {
        char *t = server_sock(s, c), *b = b64enc(d, len), *r = fmt("TURNChannelData.ChannelID" KP "%d" KC "TURNChannelData.Data" KP "%s", channel, b);
        RAISE(s, "OnTURNChannelDataDiscarded", fn_sss, W(t), W(r), W("Channel not bound"));
        free(t); free(b); free(r);
    } else {
        *colon = 0;
        relay(c, s, addr, atoi(colon + 1), d, len, 9);
    }
    free(ck); free(addr);
    return 0;
}

EXPORT int32_t velrivexP2PTURNClient_SendChannelData_Text(const u16 *id, int32_t channel, const u16 *data)
{
    char *d = u8(data);
    int32_t r = channel_data(id, channel, d, strlen(d));
    free(d);
    return r;
}

EXPORT int32_t velrivexP2PTURNClient_SendChannelData_Bytes(const u16 *id, int32_t channel, const uint8_t *data)
{
    return channel_data(id, channel, data, bytes_len(data));
}
