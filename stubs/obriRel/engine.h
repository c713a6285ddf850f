/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * It plays the engine in-process for the C# library: objects per (module, ID), the options
 * texts they load, the callbacks they register and the replies they send back, and the peers
 * that the jobs talk to. It opens no socket and reaches nothing outside the process.
 *
 * Shared declarations: strings, objects, options, callbacks, replies and key/value texts.
 */
#ifndef OBRIREL_ENGINE_H
#define OBRIREL_ENGINE_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

typedef uint16_t u16;
typedef int32_t BOOL;

#define EXPORT __attribute__((visibility("default")))

/* Delimiters of the key/value texts; the C# side's Const holds the same two. */
#define KP "\x1F"
#define KC "\x1E"

typedef struct kv { char *k; char *s; void *p; struct kv *next; } kv;

typedef struct obj {
    char mod[48];          /* module: WSClient, WSServer, WSClient_Protocol_MQTT, ... */
    char *id;              /* component ID, UTF-8 */
    char *opts;            /* the latest options text */
    kv *cb;                /* event name -> callback */
    kv *val;               /* reply or state name -> text */
    int connected;         /* client: connected; server: listening */
    char guid[48];         /* client: the connection's Guid */
    struct obj *link;      /* protocol/API: the client or server it is linked to */
    int link_epoch;        /* protocol/API: the client's epoch when it was linked */
    int epoch;             /* client/server: count of its initializations */
    struct conn *conn;     /* client: its in-process connection to a server of the process */
    struct obj *next;
} obj;

/* An in-process connection between a client and a server of the process. */
typedef struct conn {
    char guid[48];
    obj *server, *client;
    int port;              /* the client's port, as the server sees it */
    char *channels;        /* ",a,b," */
    int waiting;           /* WriteAndWaitData in progress: 1 the client waits, 2 the server */
    char *answer;          /* the reply that the waiting side gets */
    struct conn *next;
} conn;

/* strings */
char *u8(const u16 *s);              /* UTF-16 -> malloc'd UTF-8; NULL -> "" */
const u16 *W(const char *s);         /* UTF-8 -> UTF-16, valid until 256 more calls on this thread */
u16 *bstr(const char *s);            /* UTF-8 -> BSTR that the running runtime frees */
char *fmt(const char *f, ...);       /* malloc'd printf */
char *b64enc(const unsigned char *d, size_t n);
unsigned char *b64dec(const char *s, size_t *n);
#define B64(s) b64enc((const unsigned char *)(s), strlen(s))
char *b64str(const char *s);         /* Base64 text -> malloc'd text */

/* objects */
obj *get(const char *mod, const u16 *id);
obj *get8(const char *mod, const char *id);
obj *find(const char *mod, const char *id);
obj *first(void);
void set_cb(obj *o, const char *ev, void *fn);
void *cb(obj *o, const char *ev);
void set_val(obj *o, const char *k, const char *v);
const char *val(obj *o, const char *k);  /* "" when unset */
int ival(obj *o, const char *k);
void set_named(obj *o, const char *kind, const char *name, const char *v);  /* the value "kind:name" */
const char *get_named(obj *o, const char *kind, const char *name);           /* "" for an empty name */
void copy_out(u16 *out, int32_t len, const char *s);  /* s into a caller's buffer of len units */
/* Length of a byte[] handed in by the byte entry points, which pass none: the marshaller pins the
   managed array and passes its first element, and both runtimes (.NET and Mono) keep the
   array's element count in the 8 bytes before it. A null array comes as NULL: 0. */
int32_t bytes_len(const uint8_t *b);

/* options: value of key in section "[<ID>.<sec>]", malloc'd, "" when missing */
char *opt(obj *o, const char *sec, const char *key);
int iopt(obj *o, const char *sec, const char *key);
/* links a protocol/API to the object named by its options' key (Client=, Server=) */
void link_opts(obj *p, const char *cmod, const char *sec, const char *key);
int attached(obj *p, obj *c);
char *newguid(void);
char *conn_text(obj *owner, const char *guid, const char *ip, int port);
char *kvget(const char *text, const char *key);  /* value of key in a key/value text, malloc'd */

/* callbacks: raise only when registered */
typedef void (*fn_v)(void);
typedef void (*fn_s)(const u16 *);
typedef void (*fn_ss)(const u16 *, const u16 *);
typedef void (*fn_sss)(const u16 *, const u16 *, const u16 *);
typedef void (*fn_ssss)(const u16 *, const u16 *, const u16 *, const u16 *);
typedef void (*fn_si)(const u16 *, int32_t);
typedef void (*fn_sb)(const u16 *, BOOL);
typedef void (*fn_ssb)(const u16 *, const u16 *, BOOL);
typedef void (*fn_bin)(const u16 *, const uint8_t *, int32_t, int32_t);  /* OnBinary: connection, bytes, size, continue */
#define RAISE(o, ev, type, ...) do { type f_ = (type)cb((o), (ev)); if (f_) f_(__VA_ARGS__); } while (0)

/* exports of one shape: a callback registration, a reply, the finalizer */
#define ON(mod, name) EXPORT int32_t velrivex##mod##_##name(const u16 *id, void *fn) \
    { set_cb(get(#mod, id), #name, fn); return 0; }
#define SET_B(mod, name) EXPORT int32_t velrivex##mod##_##name(const u16 *id, BOOL v) \
    { set_val(get(#mod, id), #name, v ? "1" : "0"); return 0; }
#define SET_S(mod, name) EXPORT int32_t velrivex##mod##_##name(const u16 *id, const u16 *v) \
    { char *s = u8(v); set_val(get(#mod, id), #name, s); free(s); return 0; }
#define LOAD(mod) EXPORT int32_t velrivex##mod##_LoadOptions(const u16 *id, const u16 *t) \
    { obj *o = get(#mod, id); free(o->opts); o->opts = u8(t); return 0; }
/* LoadOptions of a protocol or API: keeps the text and links the object to the client or server
   (module pmod) that the key of its section names. */
#define LOAD_LINK(mod, pmod, sec, key) EXPORT int32_t velrivex##mod##_LoadOptions(const u16 *id, const u16 *t) \
    { obj *o = get(#mod, id); free(o->opts); o->opts = u8(t); link_opts(o, pmod, sec, key); return 0; }
/* SetClient/SetServer: the components call them only with "" to detach. */
#define UNLINK(mod, name) EXPORT int32_t velrivex##mod##_##name(const u16 *id, const u16 *v) { get(#mod, id)->link = NULL; return 0; }
#define FIN(mod) EXPORT int32_t velrivex##mod##_Finalize(void) { return 0; }

/* A peer played over a client's connection (MQTT broker, Socket.IO server, Binance streams):
   each hook gets the attached protocol/API object p and the client c; write returns 1 when
   it took the text. Each module file adds its player with a constructor. */
typedef struct player {
    const char *mod;
    void (*connect)(obj *p, obj *c);
    void (*disconnect)(obj *p, obj *c);
    int (*write)(obj *p, obj *c, const char *text);
    struct player *next;
} player;
void add_player(player *pl);
void client_deliver(obj *c, const char *text);   /* the peer sends text to client c */
void client_deliver_bytes(obj *c, const uint8_t *b, int32_t n);  /* ... or bytes, to its OnBinary */
char *client_text(obj *c);                       /* connection text of client c */
int32_t client_close(obj *c, int code);          /* closes client c's connection */

/* the server module */
obj *listening(int port);                         /* the started server of the process on port */
int server_accept(obj *s, obj *c);                /* connects client c to s; 0 when refused */
void server_receive(conn *k, const char *text);   /* the client of k wrote text */
void server_receive_bytes(conn *k, const uint8_t *b, int32_t n);  /* ... or bytes */
void conn_close(conn *k, int code);               /* both sides get OnDisconnect */
void conn_channels(conn *k, const char *channels, int on);  /* (un)subscribes comma-separated channels */
conn *conn_list(void);
char *conn_server_text(conn *k);                  /* connection text of k on the server's side */
int in_list(const char *list, const char *item);  /* item is one of a comma-separated list */
/* Raises OnConnect (msg NULL, code < 0), OnDisconnect (code >= 0) or OnRawMessage and OnMessage
   (msg) on every protocol attached to x, a client or a server, that registered it. */
void raise_attached(obj *x, const char *text, const char *msg, int code);
int token_auth(obj *s, obj *c, const char *text);  /* the client's OAuth2 or JWT token: 1 accepted, 0 refused, -1 none */

#endif
