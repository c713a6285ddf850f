/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * Core: strings, BSTR returns, objects, options, callbacks, replies and the finalizers.
 */
#define _GNU_SOURCE
#include "engine.h"
#include <stdarg.h>
#include <dlfcn.h>
#include <pthread.h>
#include <unistd.h>

/* ---------- strings ---------- */

char *u8(const u16 *s)
{
    size_t n = 0, j = 0;
    while (s && s[n]) n++;
    char *r = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) r[j++] = (char)c;
        else if (c < 0x800) { r[j++] = 0xC0 | (c >> 6); r[j++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { r[j++] = 0xE0 | (c >> 12); r[j++] = 0x80 | ((c >> 6) & 0x3F); r[j++] = 0x80 | (c & 0x3F); }
        else { r = realloc(r, n * 3 + 2 + j); r[j++] = 0xF0 | (c >> 18); r[j++] = 0x80 | ((c >> 12) & 0x3F);
               r[j++] = 0x80 | ((c >> 6) & 0x3F); r[j++] = 0x80 | (c & 0x3F); }
    }
    r[j] = 0;
    return r;
}

static size_t to16(const char *s, u16 *out)
{
    const unsigned char *p = (const unsigned char *)(s ? s : "");
    size_t j = 0;
    while (*p) {
        uint32_t c = *p++;
        if (c >= 0xF0 && p[0] && p[1] && p[2]) { c = ((c & 7) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0 && p[0] && p[1]) { c = ((c & 0xF) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p[0]) { c = ((c & 0x1F) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) { c -= 0x10000; if (out) { out[j] = 0xD800 + (c >> 10); out[j + 1] = 0xDC00 + (c & 0x3FF); } j += 2; }
        else { if (out) out[j] = (u16)c; j++; }
    }
    if (out) out[j] = 0;
    return j;
}

const u16 *W(const char *s)
{
    static __thread u16 *ring[256];
    static __thread int next;
    u16 *r = malloc((to16(s, NULL) + 1) * 2);
    to16(s, r);
    free(ring[next]);
    ring[next] = r;
    next = (next + 1) % 256;
    return r;
}

/* Mono frees p - 4 and .NET frees p - 8; both read the length in bytes at p - 4. */
u16 *bstr(const char *s)
{
    size_t n = to16(s, NULL), head = dlsym(RTLD_DEFAULT, "mono_free_bstr") ? 4 : 8;
    char *p = calloc(1, head + (n + 1) * 2);
    *(uint32_t *)(p + head - 4) = (uint32_t)(n * 2);
    to16(s, (u16 *)(p + head));
    return (u16 *)(p + head);
}

char *fmt(const char *f, ...)
{
    va_list a;
    char *r = NULL;
    va_start(a, f);
    if (vasprintf(&r, f, a) < 0) r = NULL;
    va_end(a);
    return r;
}

static const char B64C[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

char *b64enc(const unsigned char *d, size_t n)
{
    char *r = malloc(n / 3 * 4 + 5), *o = r;
    for (size_t i = 0; i < n; i += 3) {
        uint32_t v = d[i] << 16 | (i + 1 < n ? d[i + 1] << 8 : 0) | (i + 2 < n ? d[i + 2] : 0);
        *o++ = B64C[v >> 18]; *o++ = B64C[(v >> 12) & 63];
        *o++ = i + 1 < n ? B64C[(v >> 6) & 63] : '=';
        *o++ = i + 2 < n ? B64C[v & 63] : '=';
    }
    *o = 0;
    return r;
}

unsigned char *b64dec(const char *s, size_t *n)
{
    size_t len = strlen(s), j = 0;
    unsigned char *r = malloc(len / 4 * 3 + 4);
    uint32_t v = 0;
    int bits = 0;
    for (size_t i = 0; i < len; i++) {
        const char *q = strchr(B64C, s[i]);
        if (!q || !s[i]) continue;
        v = v << 6 | (uint32_t)(q - B64C);
        if ((bits += 6) >= 8) { bits -= 8; r[j++] = (v >> bits) & 0xFF; }
    }
    r[j] = 0;
    if (n) *n = j;
    return r;
}

char *b64str(const char *s) { return (char *)b64dec(s ? s : "", NULL); }

/* ---------- objects ---------- */

static obj *objects;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

obj *first(void) { return objects; }

obj *find(const char *mod, const char *id)
{
    for (obj *o = objects; o; o = o->next)
        if (!strcmp(o->mod, mod) && !strcmp(o->id, id)) return o;
    return NULL;
}

/* Objects are created on first use and live as long as the process. */
obj *get8(const char *mod, const char *id)
{
    pthread_mutex_lock(&lock);
    obj *o = find(mod, id);
    if (!o) {
        o = calloc(1, sizeof(obj));
        snprintf(o->mod, sizeof o->mod, "%s", mod);
        o->id = strdup(id);
        o->opts = strdup("");
        o->next = objects;
        objects = o;
    }
    pthread_mutex_unlock(&lock);
    return o;
}

obj *get(const char *mod, const u16 *id)
{
    char *s = u8(id);
    obj *o = get8(mod, s);
    free(s);
    return o;
}

static kv *kv_find(kv **l, const char *k, int add)
{
    for (kv *e = *l; e; e = e->next)
        if (!strcmp(e->k, k)) return e;
    if (!add) return NULL;
    pthread_mutex_lock(&lock);
    kv *e = calloc(1, sizeof(kv));
    e->k = strdup(k);
    e->next = *l;
    *l = e;
    pthread_mutex_unlock(&lock);
    return e;
}

void set_cb(obj *o, const char *ev, void *fn) { kv_find(&o->cb, ev, 1)->p = fn; }

void *cb(obj *o, const char *ev)
{
    kv *e = o ? kv_find(&o->cb, ev, 0) : NULL;
    return e ? e->p : NULL;
}

void set_val(obj *o, const char *k, const char *v)
{
    kv *e = kv_find(&o->val, k, 1);
    char *old = e->s;
    e->s = strdup(v ? v : "");
    free(old);
}

const char *val(obj *o, const char *k)
{
    kv *e = kv_find(&o->val, k, 0);
    return e && e->s ? e->s : "";
}

int ival(obj *o, const char *k) { return atoi(val(o, k)); }

void set_named(obj *o, const char *kind, const char *name, const char *v)
{
    char *k = fmt("%s:%s", kind, name);
    set_val(o, k, v);
    free(k);
}

const char *get_named(obj *o, const char *kind, const char *name)
{
    if (!*name) return "";
    char *k = fmt("%s:%s", kind, name);
    const char *r = val(o, k);
    free(k);
    return r;
}

void copy_out(u16 *out, int32_t len, const char *s)
{
    const u16 *w = W(s ? s : "");
    int32_t n = 0;
    while (w[n] && n < len - 1) { out[n] = w[n]; n++; }
    out[n] = 0;
}

int32_t bytes_len(const uint8_t *b) { return b ? *(const int32_t *)(b - 8) : 0; }

/* ---------- options and texts ---------- */

char *opt(obj *o, const char *sec, const char *key)
{
    char *head = fmt("[%s.%s]", o->id, sec);
    size_t hl = strlen(head), kl = strlen(key);
    const char *p = o->opts;
    int in = 0;
    char *r = NULL;
    while (p && *p && !r) {
        const char *e = strpbrk(p, "\r\n");
        size_t n = e ? (size_t)(e - p) : strlen(p);
        if (n && *p == '[') in = n == hl && !strncmp(p, head, hl);
        else if (in && n > kl && !strncmp(p, key, kl) && p[kl] == '=') r = strndup(p + kl + 1, n - kl - 1);
        p += n;
        while (*p == '\r' || *p == '\n') p++;
    }
    free(head);
    return r ? r : strdup("");
}

int iopt(obj *o, const char *sec, const char *key)
{
    char *v = opt(o, sec, key);
    int r = atoi(v);
    free(v);
    return r;
}

void link_opts(obj *p, const char *cmod, const char *sec, const char *key)
{
    char *id = opt(p, sec, key);
    if (*id) {
        p->link = get8(cmod, id);
        p->link_epoch = p->link->epoch;
    } else
        p->link = NULL;
    free(id);
}

/* A protocol or API takes part while it sent its options in or after the linked component's
   latest initialization, which the component's OnConnect registration starts. */
int attached(obj *p, obj *c) { return p->link == c && p->link_epoch >= c->epoch; }

char *newguid(void)
{
    static int n;
    return fmt("{%08X-0000-4000-8000-%012X}", (unsigned)getpid(), __sync_add_and_fetch(&n, 1));
}

char *conn_text(obj *owner, const char *guid, const char *ip, int port)
{
    return fmt("Connection.Guid" KP "%s" KC "Connection.IP" KP "%s" KC "Connection.Port" KP "%d" KC "Connection.ID" KP "%s",
               guid, ip, port, owner->id);
}

char *kvget(const char *text, const char *key)
{
    char *k = fmt("%s" KP, key);
    const char *p = text;
    char *r = NULL;
    while (p && (p = strstr(p, k))) {
        if (p == text || p[-1] == KC[0]) {
            p += strlen(k);
            r = strndup(p, strcspn(p, KC));
            break;
        }
        p++;
    }
    free(k);
    return r ? r : strdup("");
}

/* ---------- finalizers, called by the facade's finalizer ---------- */
FIN(WSServer) FIN(WSClient) FIN(WSClient_Protocol_Files) FIN(WSClient_Protocol_MQTT)
FIN(WSServer_Protocol_WebRTC) FIN(WSServer_Protocol_AppRTC) FIN(WSClient_API_SocketIO)
FIN(WSClient_API_Binance) FIN(WSClient_API_Binance_Futures) FIN(WSClient_Broker)
FIN(TDLibTelegram) FIN(LibWhatsApp) FIN(WSServer_API_RTCMUltiConnection)
FIN(P2PTURNServer) FIN(P2PTURNClient)
