/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * MQTT client protocol (velrivexWSClient_Protocol_MQTT_*) and the broker it talks to, played
 * in-process: one broker per Host:Port of the linked clients, with subscriptions per client,
 * '+' and '#' wildcards, retained messages and the acknowledgements each QoS calls for.
 */
#include "engine.h"

#define MOD "WSClient_Protocol_MQTT"

typedef void (*fn_connect)(const u16 *, BOOL, int32_t, const u16 *, const u16 *);
typedef void (*fn_before)(const u16 *, BOOL, const u16 *);
typedef void (*fn_pub)(const u16 *, const u16 *, const u16 *, const u16 *);
typedef void (*fn_ack)(const u16 *, int32_t, int32_t, const u16 *, const u16 *);
typedef void (*fn_sub)(const u16 *, int32_t, const u16 *, const u16 *);
typedef void (*fn_disc)(const u16 *, int32_t, const u16 *, const u16 *);

ON(WSClient_Protocol_MQTT, OnMQTTBeforeConnect) ON(WSClient_Protocol_MQTT, OnMQTTConnect)
ON(WSClient_Protocol_MQTT, OnMQTTPing) ON(WSClient_Protocol_MQTT, OnMQTTPublish)
ON(WSClient_Protocol_MQTT, OnMQTTPubAck) ON(WSClient_Protocol_MQTT, OnMQTTPubRec)
ON(WSClient_Protocol_MQTT, OnMQTTPubRel) ON(WSClient_Protocol_MQTT, OnMQTTPubComp)
ON(WSClient_Protocol_MQTT, OnMQTTSubscribe) ON(WSClient_Protocol_MQTT, OnMQTTUnSubscribe)
ON(WSClient_Protocol_MQTT, OnMQTTDisconnect) ON(WSClient_Protocol_MQTT, OnMQTTAuth)

LOAD_LINK(WSClient_Protocol_MQTT, "WSClient", "MQTTClient", "Client")

EXPORT int32_t velrivexWSClient_Protocol_MQTT_SetBeforeConnectEvent(const u16 *id, BOOL clean, const u16 *ident)
{
    obj *p = get(MOD, id);
    char *s = u8(ident);
    set_val(p, "CleanSession", clean ? "1" : "0");
    set_val(p, "ClientIdentifier", s);
    free(s);
    return 0;
}

/* The broker of a client is named by the client's Host and Port. */
static obj *broker(obj *c)
{
    char *host = opt(c, "Client", "Host"), *name = fmt("%s:%d", host, iopt(c, "Client", "Port"));
    obj *b = get8("MQTTBroker", name);
    free(host);
    free(name);
    return b;
}

/* An MQTT protocol is online while its client is connected and the broker accepted it. */
static obj *online(obj *p)
{
    return p->link && p->link->connected && attached(p, p->link) && ival(p, "Online") ? p->link : NULL;
}

static int next_packet(obj *p)
{
    char n[16];
    int id = ival(p, "PacketId") % 65535 + 1;
    snprintf(n, sizeof n, "%d", id);
    set_val(p, "PacketId", n);
    return id;
}

/* Topic filter match with '+' (one level) and '#' (the rest). */
static int matches(const char *f, const char *t)
{
    while (*f) {
        if (*f == '#') return 1;
        if (*f == '+') { while (*t && *t != '/') t++; f++; }
        else { if (*f != *t) return 0; f++; t++; }
    }
    return !*t;
}

static int qos_of(const char *name)
{
    return !strcmp(name, "mtqsExactlyOnce") ? 2 : !strcmp(name, "mtqsAtLeastOnce") ? 1 : 0;
}

static void ack(obj *p, const char *ev, const char *prefix, int pid)
{
    char *t = client_text(p->link), *props = fmt("%s.ReasonString" KP KC "%s.UserProperties" KP, prefix, prefix);
    RAISE(p, ev, fn_ack, W(t), pid, 0, W("Success"), W(props));
    free(t);
    free(props);
}

static void deliver(obj *q, const char *topic, const char *text)
{
    char *t = client_text(q->link);
    RAISE(q, "OnMQTTPublish", fn_pub, W(t), W(topic), W(text),
          W("MQTTPublish.ContentType" KP KC "MQTTPublish.CorrelationData" KP KC "MQTTPublish.Enabled" KP "false" KC
            "MQTTPublish.MessageExpiryInterval" KP "0" KC "MQTTPublish.PayloadFormat" KP "0" KC
            "MQTTPublish.ResponseTopic" KP KC "MQTTPublish.SubscriptionIdentifier" KP "0" KC
            "MQTTPublish.TopicAlias" KP "0" KC "MQTTPublish.UserProperties" KP));
    free(t);
}

/* Each online protocol of the same broker gets the message once per matching subscription. */
static void route(obj *b, const char *topic, const char *text)
{
    for (obj *q = first(); q; q = q->next) {
        if (strcmp(q->mod, MOD) || !online(q) || broker(q->link) != b) continue;
        for (kv *e = q->val; e; e = e->next)
            if (!strncmp(e->k, "sub:", 4) && *e->s && matches(e->k + 4, topic)) { deliver(q, topic, text); break; }
    }
}

static void mqtt_connect(obj *p, obj *c)
{
    if (ival(p, "Online")) return;
    char *t = client_text(c), *ident = fmt("mqtt-%s", c->guid + 1);
    ident[strlen(ident) - 1] = 0;
    set_val(p, "CleanSession", "1");
    set_val(p, "ClientIdentifier", ident);
    RAISE(p, "OnMQTTBeforeConnect", fn_before, W(t), 1, W(ident));
    set_val(p, "Online", "1");
    char *props = fmt("MQTTConnect.AssignedClientIdentifier" KP "%s" KC "MQTTConnect.AuthenticationData" KP KC
        "MQTTConnect.AuthenticationMethod" KP KC "MQTTConnect.MaximumPacketSize" KP "268435455" KC
        "MQTTConnect.MaximumQoS" KP "2" KC "MQTTConnect.ReasonString" KP KC "MQTTConnect.ReceiveMaximum" KP "65535" KC
        "MQTTConnect.ResponseInformation" KP KC "MQTTConnect.RetainAvailable" KP "true" KC
        "MQTTConnect.ServerKeepAlive" KP "%d" KC "MQTTConnect.ServerReference" KP KC
        "MQTTConnect.SessionExpiryInterval" KP "0" KC "MQTTConnect.SharedSubscriptionAvailable" KP "false" KC
        "MQTTConnect.SubscriptionIdentifiersAvailable" KP "false" KC "MQTTConnect.TopicAliasMaximum" KP "0" KC
        "MQTTConnect.UserProperties" KP KC "MQTTConnect.WildcardSubscriptionAvailable" KP "true",
        B64(val(p, "ClientIdentifier")), iopt(p, "MQTTClient.HeartBeat", "Interval"));
    /* a clean session forgets the subscriptions of the last one */
    if (ival(p, "CleanSession"))
        for (kv *e = p->val; e; e = e->next) if (!strncmp(e->k, "sub:", 4)) set_val(p, e->k, "");
    RAISE(p, "OnMQTTConnect", fn_connect, W(t), 0, 0, W("Success"), W(props));
    free(t);
    free(ident);
    free(props);
}

static void mqtt_disconnect(obj *p, obj *c)
{
    if (!ival(p, "Online")) return;
    set_val(p, "Online", "0");
    char *t = client_text(c);
    RAISE(p, "OnMQTTDisconnect", fn_disc, W(t), 0, W("Normal disconnection"),
          W("MQTTDisconnect.ReasonString" KP KC "MQTTDisconnect.ServerReference" KP KC
            "MQTTDisconnect.SessionExpiryInterval" KP "0" KC "MQTTDisconnect.UserProperties" KP));
    free(t);
}

static player mqtt_player = { MOD, mqtt_connect, mqtt_disconnect, NULL, NULL };
__attribute__((constructor)) static void mqtt_init(void) { add_player(&mqtt_player); }

EXPORT int32_t velrivexWSClient_Protocol_MQTT_Connect(const u16 *id)
{
    obj *p = get(MOD, id);
    if (p->link && p->link->connected && attached(p, p->link)) mqtt_connect(p, p->link);
    return 0;
}

EXPORT int32_t velrivexWSClient_Protocol_MQTT_Ping(const u16 *id)
{
    obj *p = get(MOD, id), *c = online(p);
    if (!c) return -1;
    char *t = client_text(c);
    RAISE(p, "OnMQTTPing", fn_s, W(t));
    free(t);
    return 0;
}

/* The text, or when it is NULL the bytes, which the subscribers get as UTF-8 text (up to a zero byte). */
static int32_t publish(obj *p, const u16 *topic, const u16 *text, const uint8_t *bytes, const u16 *qos, BOOL retain)
{
    obj *c = online(p);
    if (!c) return 0;
    char *tp = u8(topic), *tx = text ? u8(text) : bytes ? strndup((const char *)bytes, bytes_len(bytes)) : strdup(""), *qn = u8(qos);
    int q = qos_of(qn);
    if (q == 1) ack(p, "OnMQTTPubAck", "MQTTPubAck", next_packet(p));
    if (q == 2) {
        int pid = next_packet(p);
        ack(p, "OnMQTTPubRec", "MQTTPubRec", pid);
        ack(p, "OnMQTTPubComp", "MQTTPubComp", pid);
    }
    obj *b = broker(c);
    if (retain) { char *k = fmt("ret:%s", tp); set_val(b, k, tx); free(k); }
    route(b, tp, tx);
    free(tp); free(tx); free(qn);
    return 1;
}

EXPORT int32_t velrivexWSClient_Protocol_MQTT_Publish_Text(const u16 *id, const u16 *topic, const u16 *text,
                                                           const u16 *qos, BOOL retain, const u16 *props)
{
    return publish(get(MOD, id), topic, text, NULL, qos, retain) ? 0 : -1;
}

EXPORT int32_t velrivexWSClient_Protocol_MQTT_Publish_Bytes(const u16 *id, const u16 *topic, const uint8_t *b,
                                                            const u16 *qos, BOOL retain, const u16 *props)
{
    return publish(get(MOD, id), topic, NULL, b, qos, retain) ? 0 : -1;
}

/* 1 once the broker acknowledged the message (at once here: the broker is in-process). */
EXPORT int32_t velrivexWSClient_Protocol_MQTT_PublishAndWait_Text(const u16 *id, const u16 *topic, const u16 *text,
                                                                  const u16 *qos, BOOL retain, const u16 *props, int32_t timeout)
{
    return publish(get(MOD, id), topic, text, NULL, qos, retain);
}

EXPORT int32_t velrivexWSClient_Protocol_MQTT_PublishAndWait_Bytes(const u16 *id, const u16 *topic, const uint8_t *b,
                                                                   const u16 *qos, BOOL retain, const u16 *props, int32_t timeout)
{
    return publish(get(MOD, id), topic, NULL, b, qos, retain);
}

static void suback(obj *p, obj *c, const char *ev, const char *acks, const char *props, int code, const char *name)
{
    char *t = client_text(c), *codes = fmt("%s.ReasonCode.0" KP "%d" KC "%s.ReasonName.0" KP "%s", acks, code, acks, B64(name)),
         *pr = fmt("%s.ReasonString" KP KC "%s.UserProperties" KP, props, props);
    RAISE(p, ev, fn_sub, W(t), next_packet(p), W(codes), W(pr));
    free(t); free(codes); free(pr);
}

EXPORT int32_t velrivexWSClient_Protocol_MQTT_Subscribe(const u16 *id, const u16 *topic, const u16 *qos, const u16 *props)
{
    obj *p = get(MOD, id), *c = online(p);
    if (!c) return -1;
    char *tp = u8(topic), *qn = u8(qos), *k = fmt("sub:%s", tp), names[32];
    int q = qos_of(qn);
    snprintf(names, sizeof names, "Granted QoS %d", q);
    set_val(p, k, qn);
    suback(p, c, "OnMQTTSubscribe", "MQTTSubAcks", "MQTTSubscribe", q, names);
    /* retained messages of matching topics follow the acknowledgement */
    for (kv *e = broker(c)->val; e; e = e->next)
        if (!strncmp(e->k, "ret:", 4) && *e->s && matches(tp, e->k + 4)) deliver(p, e->k + 4, e->s);
    free(tp); free(qn); free(k);
    return 0;
}

EXPORT int32_t velrivexWSClient_Protocol_MQTT_UnSubscribe(const u16 *id, const u16 *topic, const u16 *props)
{
    obj *p = get(MOD, id), *c = online(p);
    if (!c) return -1;
    char *tp = u8(topic), *k = fmt("sub:%s", tp);
    int had = *val(p, k) != 0;
    set_val(p, k, "");
    suback(p, c, "OnMQTTUnSubscribe", "MQTTUnSubAcks", "MQTTUnSubscribe", had ? 0 : 17,
           had ? "Success" : "No subscription existed");
    free(tp); free(k);
    return 0;
}

/* The client's DISCONNECT ends the session and the network connection. */
EXPORT int32_t velrivexWSClient_Protocol_MQTT_Disconnect(const u16 *id, int32_t code, const u16 *props)
{
    obj *p = get(MOD, id), *c = online(p);
    if (!c) return -1;
    mqtt_disconnect(p, c);
    return client_close(c, 1000);
}
