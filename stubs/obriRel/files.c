/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * Files protocol, client (velrivexWSClient_Protocol_Files_*) and server
 * (velrivexWSServer_Protocol_Files_*): a file sent on one side of an in-process connection is
 * read from disk and delivered, in fragments of the sender's buffer size, to the Files protocol
 * on the other side, which writes it where its options say.
 */
#include "engine.h"
#include <libgen.h>

#define CMOD "WSClient_Protocol_Files"
#define SMOD "WSServer_Protocol_Files"

typedef void (*fn_auth)(const u16 *, const u16 *, const u16 *, BOOL);
typedef void (*fn_frag)(const u16 *, const u16 *, BOOL);
typedef void (*fn_req)(const u16 *, BOOL);

#define FILES_EVENTS(m) ON(m, OnConnect) ON(m, OnMessage) ON(m, OnDisconnect) ON(m, OnError) ON(m, OnException) \
    ON(m, OnRawMessage) ON(m, OnFileReceivedError) ON(m, OnFileReceived) ON(m, OnFileReceivedFragment) \
    ON(m, OnFileReceivedAuthorization) ON(m, OnFileSentAcknowledgment) ON(m, OnFileSentError) ON(m, OnFileSent) \
    ON(m, OnFileBeforeSent) ON(m, OnFileSentFragmentRequest) \
    SET_B(m, SetRawHandled) SET_B(m, SetCancelSentFragment) SET_B(m, SetCancelReceivedFragment) \
    EXPORT int32_t velrivex##m##_SetAuthorization(const u16 *id, BOOL ok, const u16 *name) \
    { obj *p = get(#m, id); char *s = u8(name); set_val(p, "Accept", ok ? "1" : "0"); set_val(p, "FileName", s); free(s); return 0; }
FILES_EVENTS(WSClient_Protocol_Files)
FILES_EVENTS(WSServer_Protocol_Files)

LOAD_LINK(WSClient_Protocol_Files, "WSClient", "FilesClient", "Client")
LOAD_LINK(WSServer_Protocol_Files, "WSServer", "FilesServer", "Server")

static const char *sec(obj *p) { return strcmp(p->mod, CMOD) ? "FilesServer.Files" : "FilesClient.Files"; }

/* The Files protocol attached to x (a client or a server). */
static obj *files_of(obj *x, const char *mod)
{
    for (obj *p = first(); p; p = p->next) if (!strcmp(p->mod, mod) && attached(p, x)) return p;
    return NULL;
}

static char *mf_text(int size, const char *id, const char *fileid, const char *data, const char *name, long pos, long total, const char *qos)
{
    char *bi = B64(id), *bf = B64(fileid), *bd = B64(data), *bn = B64(name), *bq = B64(qos), *bm = B64("file");
    char *r = fmt("MessageFile.BufferSize" KP "%d" KC "MessageFile.Channel" KP KC "MessageFile.Method" KP "%s" KC
                  "MessageFile.FileId" KP "%s" KC "MessageFile.Data" KP "%s" KC "MessageFile.FileName" KP "%s" KC
                  "MessageFile.FilePosition" KP "%ld" KC "MessageFile.FileSize" KP "%ld" KC "MessageFile.Id" KP "%s" KC
                  "MessageFile.QoS" KP "%s" KC "MessageFile.Streaming" KP KC "MessageFile.Text" KP,
                  size, bm, bf, bd, bn, pos, total, bi, bq);
    free(bi); free(bf); free(bd); free(bn); free(bq); free(bm);
    return r;
}

/* Sends file fn from protocol p over connection k, to the client's side when to_client. */
static void send_file(obj *p, conn *k, int to_client, const char *fn, int size, const char *qos, const char *data, const char *fileid)
{
    obj *r = to_client ? files_of(k->client, CMOD) : files_of(k->server, SMOD);
    char *ts = to_client ? conn_server_text(k) : client_text(k->client), *tr = to_client ? client_text(k->client) : conn_server_text(k);
    char *path = strdup(fn), *name = strdup(basename(path)), *id = newguid(), *qsec = fmt("%s.QoS", sec(p));
    char *fid = *fileid ? strdup(fileid) : strdup(id), *q = *qos ? strdup(qos) : fmt("qosLevel%d", iopt(p, qsec, "Level"));
    int buf = size > 0 ? size : iopt(p, sec(p), "BufferSize");
    FILE *in = fopen(fn, "rb"), *out = NULL;
    long total = 0;
    if (in) { fseek(in, 0, SEEK_END); total = ftell(in); fseek(in, 0, SEEK_SET); }
    if (buf <= 0) buf = 8192;
    char *mf = mf_text(buf, id, fid, data, name, 0, total, q), *err = NULL, *saved = NULL;
    RAISE(p, "OnFileBeforeSent", fn_s, W(mf));
    if (!in) err = fmt("File not found: %s", fn);
    else if (!r) err = strdup("No Files protocol on the other side");
    else {
        set_val(r, "Accept", "1");
        set_val(r, "FileName", name);
        RAISE(r, "OnFileReceivedAuthorization", fn_auth, W(tr), W(mf), W(name), 1);
        char *dir = opt(r, sec(r), "SaveDirectory"), *as = strdup(val(r, "FileName"));
        if (!ival(r, "Accept")) err = strdup("File refused");
        else {
            free(name);
            name = strdup(basename(as));
            saved = *dir ? fmt("%s/%s", dir, name) : strdup(name);
            if (!(out = fopen(saved, "wb"))) err = fmt("Could not write %s", saved);
        }
        free(dir);
        free(as);
    }
    char *chunk = malloc(buf);
    for (long pos = 0; !err && (pos < total || pos == 0); pos += buf) {
        size_t n = fread(chunk, 1, buf, in);
        free(mf);
        mf = mf_text(buf, id, fid, data, name, pos + (long)n, total, q);
        set_val(p, "SetCancelSentFragment", "0");
        RAISE(p, "OnFileSentFragmentRequest", fn_req, W(mf), 0);
        if (ival(p, "SetCancelSentFragment")) { err = strdup("Cancelled by the sender"); break; }
        fwrite(chunk, 1, n, out);
        set_val(r, "SetCancelReceivedFragment", "0");
        RAISE(r, "OnFileReceivedFragment", fn_frag, W(tr), W(mf), 0);
        if (ival(r, "SetCancelReceivedFragment")) err = strdup("Cancelled by the receiver");
        if (total == 0) break;
    }
    free(chunk);
    if (out) fclose(out);
    if (in) fclose(in);
    if (err) {
        if (saved && out) remove(saved);
        if (r) RAISE(r, "OnFileReceivedError", fn_sss, W(tr), W(mf), W(err));
        RAISE(p, "OnFileSentError", fn_sss, W(ts), W(mf), W(err));
    } else {
        RAISE(r, "OnFileReceived", fn_ss, W(tr), W(mf));
        RAISE(p, "OnFileSent", fn_ss, W(ts), W(mf));
        RAISE(p, "OnFileSentAcknowledgment", fn_ss, W(ts), W(mf));
    }
    free(ts); free(tr); free(path); free(name); free(id); free(qsec); free(fid); free(q); free(mf); free(err); free(saved);
}

/* ---------- client side ---------- */

static int32_t client_send(const u16 *id, const u16 *fn, int size, const u16 *qos, const u16 *data, const u16 *fileid)
{
    obj *p = get(CMOD, id), *c = p->link;
    if (!c || !c->connected || !attached(p, c)) return -1;
    char *f = u8(fn), *q = u8(qos), *d = u8(data), *fi = u8(fileid);
    if (c->conn) send_file(p, c->conn, 0, f, size, q, d, fi);
    else {
        char *t = client_text(c);
        RAISE(p, "OnFileSentError", fn_sss, W(t), W(""), W("No Files protocol on the other side"));
        free(t);
    }
    free(f); free(q); free(d); free(fi);
    return 0;
}

EXPORT int32_t velrivexWSClient_Protocol_Files_SendFile(const u16 *id, const u16 *fn)
{ return client_send(id, fn, 0, NULL, NULL, NULL); }
EXPORT int32_t velrivexWSClient_Protocol_Files_SendFile_Data(const u16 *id, const u16 *fn, const u16 *data, const u16 *fileid)
{ return client_send(id, fn, 0, NULL, data, fileid); }
EXPORT int32_t velrivexWSClient_Protocol_Files_SendFile_QoS(const u16 *id, const u16 *fn, int32_t size, const u16 *qos, const u16 *data, const u16 *fileid)
{ return client_send(id, fn, size, qos, data, fileid); }

EXPORT int32_t velrivexWSClient_Protocol_Files_WriteData(const u16 *id, const u16 *text)
{
    obj *p = get(CMOD, id);
    if (!p->link || !p->link->conn) return -1;
    char *s = u8(text);
    server_receive(p->link->conn, s);
    free(s);
    return 0;
}

static int32_t client_subscribe(const u16 *id, const u16 *channel, int on)
{
    obj *p = get(CMOD, id);
    if (!p->link || !p->link->conn) return -1;
    char *s = u8(channel);
    conn_channels(p->link->conn, s, on);
    free(s);
    return 0;
}

EXPORT int32_t velrivexWSClient_Protocol_Files_Subscribe(const u16 *id, const u16 *ch, const u16 *g) { return client_subscribe(id, ch, 1); }
EXPORT int32_t velrivexWSClient_Protocol_Files_UnSubscribe(const u16 *id, const u16 *ch, const u16 *g) { return client_subscribe(id, ch, 0); }

/* ---------- server side ---------- */

/* Sends to connection guid of the linked server, or, with guid NULL, to every connection that
   the channel, exclude and include filters let through. */
static int32_t server_send(const u16 *id, const u16 *guid, const u16 *fn, int size, const u16 *qos, const u16 *data,
                           const u16 *fileid, const u16 *channel, const u16 *exclude, const u16 *include)
{
    obj *p = get(SMOD, id);
    if (!p->link || !attached(p, p->link)) return -1;
    char *g = u8(guid), *f = u8(fn), *q = u8(qos), *d = u8(data), *fi = u8(fileid), *ch = u8(channel), *ex = u8(exclude),
         *in = u8(include), *key = fmt(",%s,", ch);
    for (conn *k = conn_list(), *n; k; k = n) {
        n = k->next;
        if (k->server != p->link || (guid && strcmp(k->guid, g)) || (*ch && !strstr(k->channels, key)) ||
            (*ex && in_list(ex, k->guid)) || (*in && !in_list(in, k->guid))) continue;
        send_file(p, k, 1, f, size, q, d, fi);
    }
    free(g); free(f); free(q); free(d); free(fi); free(ch); free(ex); free(in); free(key);
    return 0;
}

EXPORT int32_t velrivexWSServer_Protocol_Files_SendFile(const u16 *id, const u16 *g, const u16 *fn)
{ return server_send(id, g, fn, 0, NULL, NULL, NULL, NULL, NULL, NULL); }
EXPORT int32_t velrivexWSServer_Protocol_Files_SendFile_Data(const u16 *id, const u16 *g, const u16 *fn, const u16 *data, const u16 *fileid)
{ return server_send(id, g, fn, 0, NULL, data, fileid, NULL, NULL, NULL); }
EXPORT int32_t velrivexWSServer_Protocol_Files_SendFile_QoS(const u16 *id, const u16 *g, const u16 *fn, int32_t size, const u16 *qos,
                                                             const u16 *data, const u16 *fileid)
{ return server_send(id, g, fn, size, qos, data, fileid, NULL, NULL, NULL); }
EXPORT int32_t velrivexWSServer_Protocol_Files_BroadcastFile(const u16 *id, const u16 *fn, const u16 *data, const u16 *ch,
                                                              const u16 *ex, const u16 *in, const u16 *fileid)
{ return server_send(id, NULL, fn, 0, NULL, data, fileid, ch, ex, in); }
EXPORT int32_t velrivexWSServer_Protocol_Files_BroadcastFile_Data(const u16 *id, const u16 *fn, int32_t size, const u16 *data,
                                                                   const u16 *ch, const u16 *ex, const u16 *in, const u16 *fileid)
{ return server_send(id, NULL, fn, size, NULL, data, fileid, ch, ex, in); }
EXPORT int32_t velrivexWSServer_Protocol_Files_BroadcastFile_QoS(const u16 *id, const u16 *fn, int32_t size, const u16 *data, const u16 *qos,
                                                                  const u16 *ch, const u16 *ex, const u16 *in, const u16 *fileid)
{ return server_send(id, NULL, fn, size, qos, data, fileid, ch, ex, in); }

EXPORT int32_t velrivexWSServer_Protocol_Files_WriteData(const u16 *id, const u16 *text)
{
    obj *p = get(SMOD, id);
    char *s = u8(text);
    for (conn *k = conn_list(); k; k = k->next) if (k->server == p->link) client_deliver(k->client, s);
    free(s);
    return 0;
}

static int32_t server_subscribe(const u16 *id, const u16 *channel, const u16 *guid, int on)
{
    obj *p = get(SMOD, id);
    char *s = u8(channel), *g = u8(guid);
    for (conn *k = conn_list(); k; k = k->next)
        if (k->server == p->link && (!*g || !strcmp(k->guid, g))) conn_channels(k, s, on);
    free(s);
    free(g);
    return 0;
}

EXPORT int32_t velrivexWSServer_Protocol_Files_Subscribe(const u16 *id, const u16 *ch, const u16 *g) { return server_subscribe(id, ch, g, 1); }
EXPORT int32_t velrivexWSServer_Protocol_Files_UnSubscribe(const u16 *id, const u16 *ch, const u16 *g) { return server_subscribe(id, ch, g, 0); }
