/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * Telegram client (velrivexTDLibTelegram_*), playing the Telegram service plainly: the login's
 * authorization steps (a phone number waits for the code that OnAuthenticationCode gives; a bot
 * token logs in without one), and for each call the update the service sends back, built from
 * the call's arguments. Every update passes OnBeforeReadEvent, whose Handled reply stops it, then
 * OnEvent with its raw text, then the event of its kind.
 */
#include "engine.h"
#include <libgen.h>
#include <sys/stat.h>

#define MOD "TDLibTelegram"

ON(TDLibTelegram, OnAuthenticationCode) ON(TDLibTelegram, OnAuthenticationPassword) ON(TDLibTelegram, OnAuthorizationStatus)
ON(TDLibTelegram, OnBeforeReadEvent) ON(TDLibTelegram, OnRegisterUser) ON(TDLibTelegram, OnException) ON(TDLibTelegram, OnEvent)
ON(TDLibTelegram, OnConnectionStatus) ON(TDLibTelegram, OnMessageDocument) ON(TDLibTelegram, OnMessagePhoto)
ON(TDLibTelegram, OnMessageText) ON(TDLibTelegram, OnMessageSponsored) ON(TDLibTelegram, OnMessageVideo)
ON(TDLibTelegram, OnNewChat) ON(TDLibTelegram, OnNewCallbackQuery)
SET_B(TDLibTelegram, SetBeforeReadEvent) SET_S(TDLibTelegram, SetAuthenticationCode) SET_S(TDLibTelegram, SetAuthenticationPassword)
LOAD(TDLibTelegram)
EXPORT int32_t velrivexTDLibTelegram_SetRegisterUser(const u16 *id, const u16 *first, const u16 *last) { return 0; }

static char *json(const char *s)
{
    char *r = malloc(strlen(s) * 6 + 1), *o = r;
    for (; *s; s++) {
        if (*s == '"' || *s == '\\') { *o++ = '\\'; *o++ = *s; }
        else if ((unsigned char)*s < 0x20) o += sprintf(o, "\\u%04x", *s);
        else *o++ = *s;
    }
    *o = 0;
    return r;
}

static void status(obj *o, const char *s) { RAISE(o, "OnAuthorizationStatus", fn_s, W(s)); }

/* Raises an update: OnBeforeReadEvent, then OnEvent; 0 when a handler stopped it. */
static int update(obj *o, const char *name, const char *raw)
{
    set_val(o, "SetBeforeReadEvent", "0");
    RAISE(o, "OnBeforeReadEvent", fn_sb, W(raw), 0);
    if (ival(o, "SetBeforeReadEvent")) return 0;
    RAISE(o, "OnEvent", fn_ss, W(name), W(raw));
    return 1;
}

static obj *ready(const u16 *id)
{
    obj *o = get(MOD, id);
    if (ival(o, "Ready")) return o;
    RAISE(o, "OnException", fn_s, W("Unauthorized: the client is not logged in"));
    return NULL;
}

EXPORT int32_t velrivexTDLibTelegram_SetActive(const u16 *id, BOOL on)
{
    obj *o = get(MOD, id);
    if (!on) {
        if (!ival(o, "Ready")) return 0;
        set_val(o, "Ready", "0");
        status(o, "authorizationStateLoggingOut");
        status(o, "authorizationStateClosed");
        return 0;
    }
    char *bot = opt(o, "Telegram", "BotToken"), *phone = opt(o, "Telegram", "PhoneNumber");
    RAISE(o, "OnConnectionStatus", fn_s, W("connectionStateConnecting"));
    RAISE(o, "OnConnectionStatus", fn_s, W("connectionStateReady"));
    status(o, "authorizationStateWaitTdlibParameters");
    status(o, "authorizationStateWaitPhoneNumber");
    if (*phone && !*bot) {
        status(o, "authorizationStateWaitCode");
        set_val(o, "SetAuthenticationCode", "");
        RAISE(o, "OnAuthenticationCode", fn_s, W(""));
    }
    if (*bot || (*phone && *val(o, "SetAuthenticationCode"))) {
        set_val(o, "Ready", "1");
        set_val(o, "UserId", *bot ? bot : phone);
        status(o, "authorizationStateReady");
    } else
        RAISE(o, "OnException", fn_s, W(*phone ? "PHONE_CODE_EMPTY" : "PHONE_NUMBER_INVALID"));
    free(bot);
    free(phone);
    return 0;
}

EXPORT int32_t velrivexTDLibTelegram_LogOut(const u16 *id) { return velrivexTDLibTelegram_SetActive(id, 0); }

/* The user id of the logged-in account: the digits that start its bot token or phone number. */
static long long user_id(obj *o)
{
    long long r = 0;
    for (const char *p = val(o, "UserId"); *p && *p != ':'; p++) if (*p >= '0' && *p <= '9') r = r * 10 + (*p - '0');
    return r;
}

/* The reply markup of the keyboards' texts (one "type:<Base64>[:<Base64>]" line per button). */
static char *markup(const u16 *inline_kb, const u16 *show_kb)
{
    char *lists[2] = { u8(inline_kb), u8(show_kb) }, *out = strdup("");
    for (int i = 0; i < 2; i++) {
        char *items = strdup(""), *save = NULL;
        for (char *line = strtok_r(lists[i], "\r\n", &save); line; line = strtok_r(NULL, "\r\n", &save)) {
            char *f1 = strchr(line, ':'), *f2 = f1 ? strchr(f1 + 1, ':') : NULL;
            if (!f1) continue;
            if (f2) *f2 = 0;
            char *text = b64str(f1 + 1), *data = f2 ? b64str(f2 + 1) : strdup(""), *jt = json(text), *jd = json(data);
            *f1 = 0;
            char *t = fmt("%s%s{\"type\":\"%s\",\"text\":\"%s\"%s%s%s}", items, *items ? "," : "", line, jt,
                          f2 ? ",\"data\":\"" : "", jd, f2 ? "\"" : "");
            free(items); items = t;
            free(text); free(data); free(jt); free(jd);
        }
        if (*items) { char *t = fmt("%s,\"%s\":[%s]", out, i ? "keyboard" : "inline_keyboard", items); free(out); out = t; }
        free(items);
        free(lists[i]);
    }
    return out;
}

/* The new message's update; the message event of its kind follows when it was not stopped. */
static void message(obj *o, const char *chat, const char *content, const char *ev, const char *fields, const u16 *ikb, const u16 *skb)
{
    int n = ival(o, "MessageId") + 1;
    char num[16], *m = markup(ikb, skb), *jc = json(chat);
    snprintf(num, sizeof num, "%d", n);
    set_val(o, "MessageId", num);
    char *raw = fmt("{\"@type\":\"updateNewMessage\",\"message\":{\"id\":%d,\"chat_id\":\"%s\",\"sender_user_id\":%lld,\"content\":%s%s}}",
                    n, jc, user_id(o), content, m);
    if (update(o, "updateNewMessage", raw) && ev) {
        char *b = B64(chat), *t = fmt("MessageTelegram.CaptionText" KP KC "MessageTelegram.ChatId" KP "%s" KC "MessageTelegram.MessageId" KP "%d" KC
                                      "MessageTelegram.SenderUserId" KP "%lld" KC "%s", b, n, user_id(o), fields);
        RAISE(o, ev, fn_s, W(t));
        free(b);
        free(t);
    }
    free(m); free(jc); free(raw);
}

EXPORT int32_t velrivexTDLibTelegram_SendTextMessage(const u16 *id, const u16 *chat, const u16 *text, const u16 *ikb, const u16 *skb)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *c = u8(chat), *t = u8(text), *jt = json(t), *content = fmt("{\"@type\":\"messageText\",\"text\":\"%s\"}", jt),
         *b = B64(t), *f = fmt("MessageTelegram.Text" KP "%s", b);
    message(o, c, content, "OnMessageText", f, ikb, skb);
    free(c); free(t); free(jt); free(content); free(b); free(f);
    return 0;
}

EXPORT int32_t velrivexTDLibTelegram_SendRichTextMessage(const u16 *id, const u16 *chat, const u16 *text, const u16 *ikb, const u16 *skb)
{
    return velrivexTDLibTelegram_SendTextMessage(id, chat, text, ikb, skb);
}

/* A file message: its name, size and path from the file, its ids from the message number. */
static int32_t file_message(const u16 *id, const u16 *chat, const u16 *path, const char *kind, int w, int h, long long duration,
                            const u16 *ikb, const u16 *skb)
{
    obj *o = ready(id);
    if (!o) return -1;
    struct stat st;
    char *c = u8(chat), *p = u8(path), *copy = strdup(p), *name = basename(copy), *jp = json(p), *jn = json(name);
    long long size = stat(p, &st) ? 0 : (long long)st.st_size;
    int n = ival(o, "MessageId") + 1;
    char *fid = fmt("%d", n), *rid = fmt("remote-%d", n), *bp = B64(p), *bn = B64(name), *bf = B64(fid), *br = B64(rid), *f, *ev;
    const char *ext = strrchr(name, '.');
    char *bm = B64(!ext ? "application/octet-stream" : !strcmp(ext, ".txt") ? "text/plain" : !strcmp(ext, ".pdf") ? "application/pdf" :
                   !strcmp(ext, ".png") ? "image/png" : !strcmp(ext, ".jpg") ? "image/jpeg" : !strcmp(ext, ".mp4") ? "video/mp4" : "application/octet-stream");
    if (kind[0] == 'D') {
        ev = "OnMessageDocument";
        f = fmt("MessageTelegram.FileName" KP "%s" KC "MessageTelegram.DocumentId" KP "%s" KC "MessageTelegram.LocalPath" KP "%s" KC
                "MessageTelegram.MimeType" KP "%s" KC "MessageTelegram.RemoteDocumentId" KP "%s" KC "MessageTelegram.Size" KP "%lld",
                bn, bf, bp, bm, br, size);
    } else if (kind[0] == 'P') {
        ev = "OnMessagePhoto";
        f = fmt("MessageTelegram.LocalPath" KP "%s" KC "MessageTelegram.PhotoId" KP "%s" KC "MessageTelegram.RemotePhotoId" KP "%s" KC
                "MessageTelegram.Size" KP "%lld", bp, bf, br, size);
    } else {
        ev = "OnMessageVideo";
        f = fmt("MessageTelegram.LocalPath" KP "%s" KC "MessageTelegram.RemoteVideoId" KP "%s" KC "MessageTelegram.Duration" KP "%lld" KC
                "MessageTelegram.Height" KP "%d" KC "MessageTelegram.Size" KP "%lld" KC "MessageTelegram.VideoId" KP "%s" KC
                "MessageTelegram.Width" KP "%d", bp, br, duration, h, size, bf, w);
    }
    char *content = fmt("{\"@type\":\"message%s\",\"file_name\":\"%s\",\"path\":\"%s\",\"size\":%lld,\"width\":%d,\"height\":%d,\"duration\":%lld}",
                        kind, jn, jp, size, w, h, duration);
    message(o, c, content, ev, f, ikb, skb);
    free(c); free(p); free(copy); free(jp); free(jn); free(fid); free(rid); free(bp); free(bn); free(bf); free(br); free(bm); free(f); free(content);
    return 0;
}

EXPORT int32_t velrivexTDLibTelegram_SendDocumentMessage(const u16 *id, const u16 *chat, const u16 *path, const u16 *ikb, const u16 *skb)
{ return file_message(id, chat, path, "Document", 0, 0, 0, ikb, skb); }
EXPORT int32_t velrivexTDLibTelegram_SendPhotoMessage(const u16 *id, const u16 *chat, const u16 *path, int32_t w, int32_t h, const u16 *ikb, const u16 *skb)
{ return file_message(id, chat, path, "Photo", w, h, 0, ikb, skb); }
EXPORT int32_t velrivexTDLibTelegram_SendVideoMessage(const u16 *id, const u16 *chat, const u16 *path, int32_t w, int32_t h, int64_t d,
                                                      const u16 *ikb, const u16 *skb)
{ return file_message(id, chat, path, "Video", w, h, d, ikb, skb); }

/* An invoice has no message event of its own: its update carries what the invoice text holds. */
EXPORT int32_t velrivexTDLibTelegram_SendInvoiceMessage(const u16 *id, const u16 *chat, const u16 *invoice, const u16 *ikb, const u16 *skb)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *c = u8(chat), *inv = u8(invoice), *t64 = kvget(inv, "Invoice.Title"), *d64 = kvget(inv, "Invoice.Description"),
         *c64 = kvget(inv, "Invoice.Invoice.Currency"), *total = kvget(inv, "Invoice.Invoice.Total");
    char *title = b64str(t64), *desc = b64str(d64), *cur = b64str(c64), *jt = json(title), *jd = json(desc), *jc = json(cur);
    char *content = fmt("{\"@type\":\"messageInvoice\",\"title\":\"%s\",\"description\":\"%s\",\"currency\":\"%s\",\"total_amount\":%lld}",
                        jt, jd, jc, atoll(total));
    message(o, c, content, NULL, NULL, ikb, skb);
    free(c); free(inv); free(t64); free(d64); free(c64); free(total); free(title); free(desc); free(cur); free(jt); free(jd); free(jc); free(content);
    return 0;
}

/* ---------- chats ---------- */

static void new_chat(obj *o, const char *chat, const char *type, const char *title, int channel, int super)
{
    char *k = fmt("chat:%s", chat), *bt = B64(title), *by = B64(type), *bc = B64(chat), *jt = json(title);
    char *rec = fmt("Chat.ChatId" KP "%s" KC "Chat.ChatType" KP "%s" KC "Chat.IsChannel" KP "%s" KC "Chat.SuperGroupId" KP "%d" KC "Chat.Title" KP "%s",
                    bc, by, channel ? "true" : "false", super, bt);
    char *raw = fmt("{\"@type\":\"updateNewChat\",\"chat\":{\"id\":\"%s\",\"type\":\"%s\",\"title\":\"%s\"}}", chat, type, jt);
    set_val(o, k, rec);
    if (update(o, "updateNewChat", raw)) RAISE(o, "OnNewChat", fn_s, W(rec));
    free(k); free(bt); free(by); free(bc); free(jt); free(rec); free(raw);
}

/* A call whose answer is a plain result: OnEvent with the call and its arguments. */
static int32_t result(const u16 *id, char *call)
{
    obj *o = ready(id);
    if (o) {
        char *raw = fmt("{\"@type\":\"ok\",\"@extra\":%s}", call);
        update(o, "ok", raw);
        free(raw);
    }
    free(call);
    return o ? 0 : -1;
}

EXPORT int32_t velrivexTDLibTelegram_CreatePrivateChat(const u16 *id, int64_t user, BOOL force)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *chat = fmt("%lld", (long long)user), *title = fmt("User %lld", (long long)user);
    new_chat(o, chat, "chatTypePrivate", title, 0, 0);
    free(chat);
    free(title);
    return 0;
}

EXPORT int32_t velrivexTDLibTelegram_CreateNewSecretChat(const u16 *id, int64_t user)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *chat = fmt("%lld", (long long)user + 4000000000LL), *title = fmt("Secret chat with %lld", (long long)user);
    new_chat(o, chat, "chatTypeSecret", title, 0, 0);
    free(chat);
    free(title);
    return 0;
}

static int next_group(obj *o)
{
    char n[16];
    int g = ival(o, "Groups") + 1;
    snprintf(n, sizeof n, "%d", g);
    set_val(o, "Groups", n);
    return g;
}

EXPORT int32_t velrivexTDLibTelegram_CreateNewBasicGroupChat(const u16 *id, const u16 *users, const u16 *title)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *t = u8(title), *chat = fmt("-%d", 100 + next_group(o));
    new_chat(o, chat, "chatTypeBasicGroup", t, 0, 0);
    free(t);
    free(chat);
    return 0;
}

EXPORT int32_t velrivexTDLibTelegram_CreateNewSupergroupChat(const u16 *id, const u16 *title, BOOL channel, const u16 *desc)
{
    obj *o = ready(id);
    if (!o) return -1;
    int g = next_group(o);
    char *t = u8(title), *chat = fmt("-100%010d", g);
    new_chat(o, chat, "chatTypeSupergroup", t, channel, g);
    free(t);
    free(chat);
    return 0;
}

EXPORT int32_t velrivexTDLibTelegram_GetChat(const u16 *id, const u16 *chat)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *c = u8(chat), *k = fmt("chat:%s", c);
    if (*val(o, k)) {
        char *rec = strdup(val(o, k)), *raw = fmt("{\"@type\":\"updateNewChat\",\"chat\":{\"id\":\"%s\"}}", c);
        if (update(o, "updateNewChat", raw)) RAISE(o, "OnNewChat", fn_s, W(rec));
        free(rec);
        free(raw);
    } else {
        char *raw = fmt("{\"@type\":\"error\",\"code\":400,\"message\":\"Chat not found\",\"chat_id\":\"%s\"}", c);
        update(o, "error", raw);
        free(raw);
    }
    free(c);
    free(k);
    return 0;
}

EXPORT int32_t velrivexTDLibTelegram_GetChats(const u16 *id, int32_t order, int32_t offset, int32_t limit)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *ids = strdup("");
    int n = 0;
    for (kv *e = o->val; e && n < limit; e = e->next)
        if (!strncmp(e->k, "chat:", 5)) { char *t = fmt("%s%s\"%s\"", ids, n++ ? "," : "", e->k + 5); free(ids); ids = t; }
    char *raw = fmt("{\"@type\":\"chats\",\"total_count\":%d,\"chat_ids\":[%s]}", n, ids);
    update(o, "chats", raw);
    free(ids);
    free(raw);
    return 0;
}

#define ARGS(...) fmt(__VA_ARGS__)
EXPORT int32_t velrivexTDLibTelegram_DeleteSupergroup(const u16 *id, int64_t g) { return result(id, ARGS("{\"call\":\"deleteSupergroup\",\"supergroup_id\":%lld}", (long long)g)); }
EXPORT int32_t velrivexTDLibTelegram_GetBasicGroupFullInfo(const u16 *id, int64_t g) { return result(id, ARGS("{\"call\":\"getBasicGroupFullInfo\",\"basic_group_id\":%lld}", (long long)g)); }
EXPORT int32_t velrivexTDLibTelegram_GetUser(const u16 *id, int32_t u) { return result(id, ARGS("{\"call\":\"getUser\",\"user_id\":%d}", u)); }
EXPORT int32_t velrivexTDLibTelegram_EnableProxy(const u16 *id, int32_t p) { return result(id, ARGS("{\"call\":\"enableProxy\",\"proxy_id\":%d}", p)); }
EXPORT int32_t velrivexTDLibTelegram_RemoveProxy(const u16 *id, int32_t p) { return result(id, ARGS("{\"call\":\"removeProxy\",\"proxy_id\":%d}", p)); }
EXPORT int32_t velrivexTDLibTelegram_DisableProxy(const u16 *id) { return result(id, ARGS("{\"call\":\"disableProxy\"}")); }
EXPORT int32_t velrivexTDLibTelegram_GetProxies(const u16 *id) { return result(id, ARGS("{\"call\":\"getProxies\"}")); }

/* A text argument as JSON string content, valid until 16 more calls. */
static const char *J(const u16 *s)
{
    static __thread char *ring[16];
    static __thread int next;
    char *t = u8(s);
    free(ring[next]);
    ring[next] = json(t);
    free(t);
    const char *r = ring[next];
    next = (next + 1) % 16;
    return r;
}

EXPORT int32_t velrivexTDLibTelegram_TDLibSend(const u16 *id, const u16 *rq) { return result(id, ARGS("{\"request\":\"%s\"}", J(rq))); }
EXPORT int32_t velrivexTDLibTelegram_AddChatMember(const u16 *id, const u16 *chat, int64_t user, int32_t limit)
{ return result(id, ARGS("{\"call\":\"addChatMember\",\"chat_id\":\"%s\",\"user_id\":%lld,\"forward_limit\":%d}", J(chat), (long long)user, limit)); }
EXPORT int32_t velrivexTDLibTelegram_AddChatMembers(const u16 *id, const u16 *chat, const u16 *users)
{ return result(id, ARGS("{\"call\":\"addChatMembers\",\"chat_id\":\"%s\",\"user_ids\":\"%s\"}", J(chat), J(users))); }
EXPORT int32_t velrivexTDLibTelegram_JoinChatByInviteLink(const u16 *id, const u16 *link)
{ return result(id, ARGS("{\"call\":\"joinChatByInviteLink\",\"invite_link\":\"%s\"}", J(link))); }
EXPORT int32_t velrivexTDLibTelegram_GetSupergroupMembers(const u16 *id, int64_t sg, int32_t filter, const u16 *query, int32_t offset, int32_t limit)
{ return result(id, ARGS("{\"call\":\"getSupergroupMembers\",\"supergroup_id\":%lld,\"filter\":%d,\"query\":\"%s\",\"offset\":%d,\"limit\":%d}",
                         (long long)sg, filter, J(query), offset, limit)); }
EXPORT int32_t velrivexTDLibTelegram_GetChatMember(const u16 *id, const u16 *chat, int64_t user)
{ return result(id, ARGS("{\"call\":\"getChatMember\",\"chat_id\":\"%s\",\"user_id\":%lld}", J(chat), (long long)user)); }
EXPORT int32_t velrivexTDLibTelegram_GetChatHistory(const u16 *id, const u16 *chat, const u16 *from, int32_t offset, int32_t limit)
{ return result(id, ARGS("{\"call\":\"getChatHistory\",\"chat_id\":\"%s\",\"from_message_id\":\"%s\",\"offset\":%d,\"limit\":%d}",
                         J(chat), J(from), offset, limit)); }
EXPORT int32_t velrivexTDLibTelegram_AddProxyHTTP(const u16 *id, const u16 *server, int32_t port, const u16 *user, const u16 *pwd, BOOL http)
{ return result(id, ARGS("{\"call\":\"addProxy\",\"type\":\"proxyTypeHttp\",\"server\":\"%s\",\"port\":%d,\"username\":\"%s\",\"http_only\":%s}",
                         J(server), port, J(user), http ? "true" : "false")); }
EXPORT int32_t velrivexTDLibTelegram_AddProxyMTProto(const u16 *id, const u16 *server, int32_t port, const u16 *secret)
{ return result(id, ARGS("{\"call\":\"addProxy\",\"type\":\"proxyTypeMtproto\",\"server\":\"%s\",\"port\":%d}", J(server), port)); }
EXPORT int32_t velrivexTDLibTelegram_AddProxySocks5(const u16 *id, const u16 *server, int32_t port, const u16 *user, const u16 *pwd)
{ return result(id, ARGS("{\"call\":\"addProxy\",\"type\":\"proxyTypeSocks5\",\"server\":\"%s\",\"port\":%d,\"username\":\"%s\"}",
                         J(server), port, J(user))); }
EXPORT int32_t velrivexTDLibTelegram_ViewMessage(const u16 *id, const u16 *chat, const u16 *msg, BOOL force)
{ return result(id, ARGS("{\"call\":\"viewMessages\",\"chat_id\":\"%s\",\"message_ids\":[\"%s\"],\"force_read\":%s}",
                         J(chat), J(msg), force ? "true" : "false")); }

EXPORT int32_t velrivexTDLibTelegram_GetChatSponsoredMessage(const u16 *id, const u16 *chat)
{
    obj *o = ready(id);
    if (!o) return -1;
    char *c = u8(chat), *text = fmt("Sponsored message in chat %s", c), *raw = fmt("{\"@type\":\"sponsoredMessage\",\"chat_id\":\"%s\"}", J(chat));
    char *bc = B64(c), *bt = B64(text), *bm = B64("1");
    char *rec = fmt("MessageTelegram.MessageId" KP "%s" KC "MessageTelegram.Text" KP "%s" KC "MessageTelegram.SponsorChatId" KP "%s", bm, bt, bc);
    if (update(o, "sponsoredMessage", raw)) RAISE(o, "OnMessageSponsored", fn_s, W(rec));
    free(c); free(text); free(raw); free(bc); free(bt); free(bm); free(rec);
    return 0;
}
