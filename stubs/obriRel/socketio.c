/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * Socket.IO API (velrivexWSClient_API_SocketIO_*) and the chat server it is written for, played
 * in-process per Host:Port: the Engine.IO handshake on connect, "add user" answered with the
 * login, "new message" sent to every user of that server, a ping answered with a pong.
 */
#include "engine.h"

#define MOD "WSClient_API_SocketIO"

ON(WSClient_API_SocketIO, OnAfterConnect) ON(WSClient_API_SocketIO, OnHTTPRequest)

LOAD_LINK(WSClient_API_SocketIO, "WSClient", "SocketIO_API", "Client")

UNLINK(WSClient_API_SocketIO, SetClient)

static char *server_of(obj *c)
{
    char *host = opt(c, "Client", "Host"), *r = fmt("%s:%d", host, iopt(c, "Client", "Port"));
    free(host);
    return r;
}

static void sio_connect(obj *p, obj *c)
{
    char *srv = server_of(c), *path = opt(p, "SocketIO_API.SocketIO", "Path");
    char *req = fmt("GET %s/?EIO=%d&transport=websocket HTTP/1.1\r\nHost: %s\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n",
                    *path ? path : "/socket.io", iopt(p, "SocketIO_API.SocketIO", "API") + 3, srv);
    char *b = B64(req), *text = fmt("SocketIO.Request.Headers" KP "%s", b);
    RAISE(p, "OnHTTPRequest", fn_s, W(text));
    set_val(p, "User", "");
    char *open = fmt("0{\"sid\":\"%s\",\"upgrades\":[],\"pingInterval\":25000,\"pingTimeout\":20000}", c->guid);
    client_deliver(c, open);
    client_deliver(c, "40");
    RAISE(p, "OnAfterConnect", fn_v);
    free(srv); free(path); free(req); free(b); free(text); free(open);
}

/* The n-th (0-based) quoted string of a frame, unescaped. */
static char *quoted(const char *s, int n)
{
    for (int i = 0; (s = strchr(s, '"')); i++) {
        const char *e = ++s;
        while (*e && *e != '"') e += e[0] == '\\' && e[1] ? 2 : 1;
        if (i == n) return strndup(s, e - s);
        s = *e ? e + 1 : e;
    }
    return NULL;
}

/* Counts the users on the played server of client c, and sends msg to each of them when given. */
static int users(obj *c, const char *msg)
{
    char *srv = server_of(c);
    int n = 0;
    for (obj *q = first(); q; q = q->next) {
        if (strcmp(q->mod, MOD) || !q->link || !q->link->connected || !attached(q, q->link) || !*val(q, "User")) continue;
        char *s2 = server_of(q->link);
        if (!strcmp(srv, s2)) { n++; if (msg) client_deliver(q->link, msg); }
        free(s2);
    }
    free(srv);
    return n;
}

static int sio_write(obj *p, obj *c, const char *text)
{
    if (!strcmp(text, "2")) { client_deliver(c, "3"); return 1; }
    if (strncmp(text, "42", 2)) return 1;
    char *ev = quoted(text, 0), *arg = quoted(text, 1), *msg = NULL;
    if (ev && arg && !strcmp(ev, "add user")) {
        set_val(p, "User", arg);
        msg = fmt("42[\"login\",{\"numUsers\":%d}]", users(c, NULL));
        client_deliver(c, msg);
    } else if (ev && arg && !strcmp(ev, "new message") && *val(p, "User")) {
        msg = fmt("42[\"new message\",{\"username\":\"%s\",\"message\":\"%s\"}]", val(p, "User"), arg);
        users(c, msg);
    }
    free(ev); free(arg); free(msg);
    return 1;
}

static player sio_player = { MOD, sio_connect, NULL, sio_write, NULL };
__attribute__((constructor)) static void sio_init(void) { add_player(&sio_player); }
