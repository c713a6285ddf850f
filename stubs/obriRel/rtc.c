/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * Server signalling protocols and API: WebRTC (velrivexWSServer_Protocol_WebRTC_*), AppRTC
 * (velrivexWSServer_Protocol_AppRTC_*) and RTCMultiConnection
 * (velrivexWSServer_API_RTCMUltiConnection_*). Linked to a server by their options, they get the
 * connection events of its clients, and the server relays what one client sends to the others.
 */
#include "engine.h"

#define RTC(m, section) ON(m, OnConnect) ON(m, OnMessage) ON(m, OnDisconnect) ON(m, OnError) ON(m, OnException) \
    EXPORT int32_t velrivex##m##_LoadOptions(const u16 *id, const u16 *t) \
    { obj *p = get(#m, id); free(p->opts); p->opts = u8(t); link_opts(p, "WSServer", section, "Server"); return 0; }
RTC(WSServer_Protocol_WebRTC, "WebRTCServer")
RTC(WSServer_Protocol_AppRTC, "AppRTCServer")

EXPORT int32_t velrivexWSServer_API_RTCMUltiConnection_LoadOptions(const u16 *id, const u16 *t)
{
    obj *p = get("WSServer_API_RTCMUltiConnection", id);
    free(p->opts);
    p->opts = u8(t);
    link_opts(p, "WSServer", "ServerAPI_RTCMC", "Server");
    return 0;
}

EXPORT int32_t velrivexWSServer_API_RTCMUltiConnection_SetServer(const u16 *id, const u16 *s)
{
    get("WSServer_API_RTCMUltiConnection", id)->link = NULL;
    return 0;
}
