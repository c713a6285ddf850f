/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * Server signalling protocols and API: WebRTC (velrivexWSServer_Protocol_WebRTC_*), AppRTC
 * (velrivexWSServer_Protocol_AppRTC_*) and RTCMultiConnection
 * (velrivexWSServer_API_RTCMUltiConnection_*). Linked to a server by their options, they get the
 * connection events of its clients, and the server relays what one client sends to the others.
 */
#include "engine.h"

#define RTC(m, section) ON(m, OnConnect) ON(m, OnMessage) ON(m, OnDisconnect) ON(m, OnError) ON(m, OnException) \
    LOAD_LINK(m, "WSServer", section, "Server")
RTC(WSServer_Protocol_WebRTC, "WebRTCServer")
RTC(WSServer_Protocol_AppRTC, "AppRTCServer")

LOAD_LINK(WSServer_API_RTCMUltiConnection, "WSServer", "ServerAPI_RTCMC", "Server")

UNLINK(WSServer_API_RTCMUltiConnection, SetServer)
