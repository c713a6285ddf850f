/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * WhatsApp client (velrivexLibWhatsApp_*), playing the WhatsApp Cloud API plainly: each send
 * is answered with a reply that names the recipient and a new message id. While the webhook
 * server runs and its subscription was accepted, the service reports each sent message's
 * status (sent, delivered, read), and a message sent to the client's own phone number id
 * arrives as a received message.
 */
#include "engine.h"

#define MOD "LibWhatsApp"

ON(LibWhatsApp, OnMessageReceived) ON(LibWhatsApp, OnMessageSent) ON(LibWhatsApp, OnRawMessage)
ON(LibWhatsApp, OnBeforeSubscribe) ON(LibWhatsApp, OnException)
SET_B(LibWhatsApp, SetMarkAsRead) SET_B(LibWhatsApp, SetHandled) SET_B(LibWhatsApp, SetAccept)
LOAD(LibWhatsApp)

/* The webhook gets raw, then parsed: OnRawMessage's Handled reply keeps it from the parsed events. */
static int webhook(obj *o, const char *raw)
{
    if (!ival(o, "Subscribed")) return 0;
    set_val(o, "SetHandled", "0");
    RAISE(o, "OnRawMessage", fn_s, W(raw));
    return !ival(o, "SetHandled");
}

EXPORT int32_t velrivexLibWhatsApp_StartServer(const u16 *id)
{
    obj *o = get(MOD, id);
    char *endpoint = opt(o, "WhatsApp.ServerOptions.WebhookOptions", "Endpoint"), *token = opt(o, "WhatsApp.ServerOptions.WebhookOptions", "Token");
    char *doc = fmt("%s?hub.mode=subscribe&hub.challenge=1158201444&hub.verify_token=%s", *endpoint ? endpoint : "/webhook", token);
    char *bm = B64("GET"), *bd = B64(doc), *bh = B64("Host: 127.0.0.1\r\nUser-Agent: facebookexternalua");
    char *rq = fmt("HTTPRequestInfo.Method" KP "%s" KC "HTTPRequestInfo.Document" KP "%s" KC "HTTPRequestInfo.Headers" KP "%s" KC
                   "HTTPRequestInfo.Content" KP, bm, bd, bh);
    set_val(o, "SetAccept", "0");
    RAISE(o, "OnBeforeSubscribe", fn_s, W(rq));
    set_val(o, "Subscribed", val(o, "SetAccept"));
    free(endpoint); free(token); free(doc); free(bm); free(bd); free(bh); free(rq);
    return 0;
}

EXPORT int32_t velrivexLibWhatsApp_StopServer(const u16 *id) { set_val(get(MOD, id), "Subscribed", "0"); return 0; }

static char *message_text(const char *mid, const char *raw, const char *from, const char *to, const char *text)
{
    char *b[5] = { B64(mid), B64(raw), B64(from), B64(to), B64(text) };
    char *r = fmt("WhatsAppReceiveMessage.Id" KP "%s" KC "WhatsAppReceiveMessage.RawMessage" KP "%s" KC "WhatsAppReceiveMessage.From" KP "%s" KC
                  "WhatsAppReceiveMessage.To" KP "%s" KC "WhatsAppReceiveMessage.Text" KP "%s", b[0], b[1], b[2], b[3], b[4]);
    for (int i = 0; i < 5; i++) free(b[i]);
    return r;
}

/* The service's reply for a message of type to "to"; what follows it on the webhook. */
static u16 *send(const u16 *id, const u16 *to, const u16 *pn, const char *type, const char *text)
{
    obj *o = get(MOD, id);
    char *t = u8(to), *p = u8(pn), *own = opt(o, "WhatsApp.WhatsAppOptions", "PhoneNumberId");
    const char *from = *p ? p : own;
    int n = ival(o, "Messages") + 1;
    char num[16];
    snprintf(num, sizeof num, "%d", n);
    set_val(o, "Messages", num);
    char *mid = fmt("wamid.%s.%d", from, n);
    char *reply = fmt("{\"messaging_product\":\"whatsapp\",\"contacts\":[{\"input\":\"%s\",\"wa_id\":\"%s\"}],\"messages\":[{\"id\":\"%s\"}]}",
                      t, t, mid);
    const char *states[] = { "sent", "delivered", "read" };
    for (int i = 0; i < 3; i++) {
        char *raw = fmt("{\"object\":\"whatsapp_business_account\",\"entry\":[{\"changes\":[{\"field\":\"messages\",\"value\":{\"statuses\":"
                        "[{\"id\":\"%s\",\"status\":\"%s\",\"recipient_id\":\"%s\"}]}}]}]}", mid, states[i], t);
        if (webhook(o, raw)) {
            char *m = message_text(mid, raw, from, t, text);
            RAISE(o, "OnMessageSent", fn_ss, W(m), W(states[i]));
            free(m);
        }
        free(raw);
    }
    if (!strcmp(t, from)) {
        char *rid = fmt("wamid.in.%s.%d", from, n), *raw = fmt("{\"object\":\"whatsapp_business_account\",\"entry\":[{\"changes\":[{\"field\":"
                        "\"messages\",\"value\":{\"messages\":[{\"id\":\"%s\",\"from\":\"%s\",\"type\":\"%s\"}]}}]}]}", rid, from, type);
        if (webhook(o, raw)) {
            char *m = message_text(rid, raw, from, t, text);
            set_val(o, "SetMarkAsRead", "0");
            RAISE(o, "OnMessageReceived", fn_s, W(m));
            free(m);
        }
        free(rid);
        free(raw);
    }
    u16 *b = bstr(reply);
    free(t); free(p); free(own); free(mid); free(reply);
    return b;
}

EXPORT BOOL velrivexLibWhatsApp_MarkMessageRead(const u16 *id, const u16 *mid, const u16 *pn) { return 1; }

EXPORT u16 *velrivexLibWhatsApp_SendTest(const u16 *id, const u16 *to, const u16 *pn) { return send(id, to, pn, "template", "hello_world"); }
EXPORT u16 *velrivexLibWhatsApp_SendMessageText(const u16 *id, const u16 *to, const u16 *msg, const u16 *pn)
{ char *m = u8(msg); u16 *r = send(id, to, pn, "text", m); free(m); return r; }
EXPORT u16 *velrivexLibWhatsApp_SendMessageImage(const u16 *id, const u16 *to, const u16 *link, const u16 *caption, const u16 *pn)
{ char *m = u8(caption); u16 *r = send(id, to, pn, "image", m); free(m); return r; }
EXPORT u16 *velrivexLibWhatsApp_SendMessageDocument(const u16 *id, const u16 *to, const u16 *link, const u16 *caption, const u16 *name, const u16 *pn)
{ char *m = u8(caption); u16 *r = send(id, to, pn, "document", m); free(m); return r; }
EXPORT u16 *velrivexLibWhatsApp_SendMessageAudio(const u16 *id, const u16 *to, const u16 *link, const u16 *pn) { return send(id, to, pn, "audio", ""); }
EXPORT u16 *velrivexLibWhatsApp_SendMessageVideo(const u16 *id, const u16 *to, const u16 *link, const u16 *pn) { return send(id, to, pn, "video", ""); }
EXPORT u16 *velrivexLibWhatsApp_SendMessageSticker(const u16 *id, const u16 *to, const u16 *link, const u16 *pn) { return send(id, to, pn, "sticker", ""); }
EXPORT u16 *velrivexLibWhatsApp_SendMessageLocation(const u16 *id, const u16 *to, const u16 *lon, const u16 *lat, const u16 *name, const u16 *addr, const u16 *pn)
{ char *m = u8(name); u16 *r = send(id, to, pn, "location", m); free(m); return r; }
EXPORT u16 *velrivexLibWhatsApp_SendMessageContact(const u16 *id, const u16 *to, const u16 *name, const u16 *phone, const u16 *email, const u16 *pn)
{ char *m = u8(name); u16 *r = send(id, to, pn, "contacts", m); free(m); return r; }
EXPORT u16 *velrivexLibWhatsApp_SendMessageInteractiveList(const u16 *id, const u16 *to, const u16 *header, const u16 *body, const u16 *footer,
    const u16 *button, const u16 *r1, const u16 *r2, const u16 *r3, const u16 *r4, const u16 *r5, const u16 *r6, const u16 *r7,
    const u16 *r8, const u16 *r9, const u16 *r10, const u16 *pn)
{ char *m = u8(body); u16 *r = send(id, to, pn, "interactive", m); free(m); return r; }
EXPORT u16 *velrivexLibWhatsApp_SendMessageInteractiveButtons(const u16 *id, const u16 *to, const u16 *header, const u16 *body, const u16 *footer,
    const u16 *button, const u16 *b1, const u16 *b2, const u16 *b3, const u16 *pn)
{ char *m = u8(body); u16 *r = send(id, to, pn, "interactive", m); free(m); return r; }
EXPORT u16 *velrivexLibWhatsApp_SendMessageTemplate(const u16 *id, const u16 *to, const u16 *tmpl, const u16 *lang, const u16 *pn)
{ char *m = u8(tmpl); u16 *r = send(id, to, pn, "template", m); free(m); return r; }
