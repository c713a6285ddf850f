/*
 * Stand-in for the native engine obriRel.dll, which cannot be had (see README.md).
 * OAuth2 client (velrivexWSClient_HTTP_OAuth2_*) and server (velrivexWSServer_HTTP_OAuth2_*),
 * JWT client (velrivexWSClient_HTTP_JWT_*) and server (velrivexWSServer_HTTP_JWT_*). The OAuth2
 * client runs its grant against the OAuth2 server linked to the server of the process that its
 * token URL names; a WebSocket client that carries a token is checked by the server's OAuth2 or
 * JWT component when it connects. JWT signing and checking is done by OpenSSL's libcrypto.
 */
#include "engine.h"
#include <time.h>
#include <openssl/evp.h>
#include <openssl/hmac.h>
#include <openssl/pem.h>
#include <openssl/ecdsa.h>

#define OC "WSClient_HTTP_OAuth2"
#define OS "WSServer_HTTP_OAuth2"
#define JC "WSClient_HTTP_JWT"
#define JS "WSServer_HTTP_JWT"

typedef void (*fn_token)(const u16 *, const u16 *, const u16 *, const u16 *, const u16 *, const u16 *, BOOL);
typedef void (*fn_error)(const u16 *, const u16 *, const u16 *, const u16 *);
typedef void (*fn_code)(const u16 *, const u16 *, const u16 *, const u16 *, BOOL);
typedef void (*fn_code_error)(const u16 *, const u16 *, const u16 *, const u16 *, const u16 *);
typedef void (*fn_http)(int32_t, const u16 *);
typedef void (*fn_oauth_auth)(const u16 *, const u16 *, const u16 *, const u16 *, BOOL);
typedef void (*fn_valid)(const u16 *, const u16 *, const u16 *, const u16 *, const u16 *, BOOL);

ON(WSClient_HTTP_OAuth2, OnAfterAuthorizeCode) ON(WSClient_HTTP_OAuth2, OnBeforeAuthorizeCode)
ON(WSClient_HTTP_OAuth2, OnErrorAuthorizeCode) ON(WSClient_HTTP_OAuth2, OnAfterAccessToken)
ON(WSClient_HTTP_OAuth2, OnBeforeAccessToken) ON(WSClient_HTTP_OAuth2, OnErrorAccessToken)
ON(WSClient_HTTP_OAuth2, OnAfterRefreshToken) ON(WSClient_HTTP_OAuth2, OnBeforeRefreshToken)
ON(WSClient_HTTP_OAuth2, OnErrorRefreshToken) ON(WSClient_HTTP_OAuth2, OnHTTPResponse) ON(WSClient_HTTP_OAuth2, OnException)
SET_B(WSClient_HTTP_OAuth2, SetHandled) SET_S(WSClient_HTTP_OAuth2, SetURL) SET_S(WSClient_HTTP_OAuth2, SetText)
SET_S(WSClient_HTTP_OAuth2, SetParameters)
LOAD(WSClient_HTTP_OAuth2)
EXPORT int32_t velrivexWSClient_HTTP_OAuth2_SetCode(const u16 *id, int32_t v) { return 0; }
EXPORT int32_t velrivexWSClient_HTTP_OAuth2_Stop(const u16 *id) { set_val(get(OC, id), "AccessToken", ""); return 0; }

ON(WSServer_HTTP_OAuth2, OnBeforeDispatchPage) ON(WSServer_HTTP_OAuth2, OnAuthentication)
ON(WSServer_HTTP_OAuth2, OnBeforeRequest) ON(WSServer_HTTP_OAuth2, OnAfterAccessToken)
ON(WSServer_HTTP_OAuth2, OnAfterRefreshToken) ON(WSServer_HTTP_OAuth2, OnAfterValidateAccessToken)
SET_B(WSServer_HTTP_OAuth2, SetIsValid) SET_B(WSServer_HTTP_OAuth2, SetAuthenticated)
SET_S(WSServer_HTTP_OAuth2, SetHTML) SET_B(WSServer_HTTP_OAuth2, SetCancel)
LOAD(WSServer_HTTP_OAuth2)

LOAD(WSClient_HTTP_JWT)
ON(WSServer_HTTP_JWT, OnAfterValidateToken) ON(WSServer_HTTP_JWT, OnBeforeRequest) ON(WSServer_HTTP_JWT, OnBeforeValidateSignature)
ON(WSServer_HTTP_JWT, OnBeforeValidateToken) ON(WSServer_HTTP_JWT, OnException)
SET_B(WSServer_HTTP_JWT, SetValid) SET_B(WSServer_HTTP_JWT, SetCancel) SET_S(WSServer_HTTP_JWT, SetSecret)
LOAD(WSServer_HTTP_JWT)

static char *random_hex(void)
{
    unsigned char b[16];
    char *r = malloc(33);
    FILE *f = fopen("/dev/urandom", "rb");
    if (!f || fread(b, 1, sizeof b, f) != sizeof b) for (int i = 0; i < 16; i++) b[i] = (unsigned char)rand();
    if (f) fclose(f);
    for (int i = 0; i < 16; i++) sprintf(r + i * 2, "%02x", b[i]);
    return r;
}

/* ---------- OAuth2 server: apps and tokens ---------- */

/* Apps are kept as "app.id:<name>", "app.secret:<name>", "app.redirect:<name>"; tokens as
   "token:<token>" and "refresh:<token>", each naming its app. */
EXPORT int32_t velrivexWSServer_HTTP_OAuth2_RegisterApp(const u16 *id, const u16 *name, const u16 *redirect, const u16 *cid, const u16 *secret)
{
    obj *o = get(OS, id);
    char *n = u8(name), *r = u8(redirect), *c = u8(cid), *s = u8(secret);
    set_named(o, "app.id", n, c);
    set_named(o, "app.secret", n, s);
    set_named(o, "app.redirect", n, r);
    free(n); free(r); free(c); free(s);
    return 0;
}

EXPORT int32_t velrivexWSServer_HTTP_OAuth2_UnRegisterApp(const u16 *id, const u16 *name)
{
    obj *o = get(OS, id);
    char *n = u8(name);
    set_named(o, "app.id", n, "");
    free(n);
    return 0;
}

EXPORT int32_t velrivexWSServer_HTTP_OAuth2_AddToken(const u16 *id, const u16 *app, const u16 *token, int64_t expires, const u16 *refresh)
{
    obj *o = get(OS, id);
    char *a = u8(app), *t = u8(token), *r = u8(refresh);
    set_named(o, "token", t, a);
    if (*r) set_named(o, "refresh", r, a);
    free(a); free(t); free(r);
    return 0;
}

EXPORT int32_t velrivexWSServer_HTTP_OAuth2_RemoveToken(const u16 *id, const u16 *token)
{
    char *t = u8(token);
    set_named(get(OS, id), "token", t, "");
    free(t);
    return 0;
}

/* The app whose ClientId is cid, "" when none. */
static const char *app_of(obj *o, const char *cid)
{
    for (kv *e = o->val; e; e = e->next)
        if (!strncmp(e->k, "app.id:", 7) && *e->s && !strcmp(e->s, cid)) return e->k + 7;
    return "";
}

static char *request_text(obj *o, const char *app, const char *user, const char *password, const char *code, const char *scope)
{
    char *v[9] = { B64(code), B64(get_named(o, "app.id", app)), B64(get_named(o, "app.redirect", app)), B64(scope), B64(user),
                   B64(password), B64(app), B64(get_named(o, "app.secret", app)), B64("code") };
    char *r = fmt("OAuth2.AuthorizationCode" KP "%s" KC "OAuth2.Client_Id" KP "%s" KC "OAuth2.Redirect_URI" KP "%s" KC
                  "OAuth2.Response_Type" KP "%s" KC "OAuth2.Scope" KP "%s" KC "OAuth2.State" KP KC
                  "OAuth2.Authentication.User" KP "%s" KC "OAuth2.Authentication.Password" KP "%s" KC
                  "OAuth2.App.AppName" KP "%s" KC "OAuth2.App.ClientId" KP "%s" KC "OAuth2.App.ClientSecret" KP "%s" KC
                  "OAuth2.App.ExpiresIn" KP "3600" KC "OAuth2.App.RedirectURI" KP "%s" KC "OAuth2.App.RefreshToken" KP "True",
                  v[0], v[1], v[2], v[8], v[3], v[4], v[5], v[6], v[1], v[7], v[2]);
    for (int i = 0; i < 9; i++) free(v[i]);
    return r;
}

/* ---------- OAuth2 client: the grant ---------- */

/* The OAuth2 server behind url: a server of the process listening on its port, whose options
   name an OAuth2 component; its connection text goes in *text. */
static obj *oauth_server(const char *url, char **path, char **text, char **hostport)
{
    const char *p = strstr(url, "://");
    p = p ? p + 3 : url;
    size_t n = strcspn(p, "/");
    *hostport = strndup(p, n);
    *path = strdup(p[n] ? p + n : "/");
    const char *colon = strchr(*hostport, ':');
    int port = colon ? atoi(colon + 1) : strncmp(url, "https", 5) ? 80 : 443;
    obj *s = listening(port), *o = NULL;
    if (s) {
        char *id = opt(s, "Server.Authentication.OAuth", "OAuth2"), *g = newguid();
        if (*id) o = get8(OS, id);
        *text = conn_text(s, g, "127.0.0.1", 50000 + port % 1000);
        free(id);
        free(g);
    }
    return o;
}

static void client_error(obj *cl, int refresh, const char *error, const char *description)
{
    char *raw = fmt("{\"error\":\"%s\",\"error_description\":\"%s\"}", error, description);
    RAISE(cl, "OnHTTPResponse", fn_http, 400, W(raw));
    RAISE(cl, refresh ? "OnErrorRefreshToken" : "OnErrorAccessToken", fn_error, W(error), W(description), W(""), W(raw));
    free(raw);
}

static void grant(obj *cl, const char *refresh)
{
    char *token_url = opt(cl, "AuthorizationServerOptions", "TokenURL"), *auth_url = opt(cl, "AuthorizationServerOptions", "AuthURL"),
         *scope = opt(cl, "AuthorizationServerOptions", "Scope"), *cid = opt(cl, "OAuth2Options", "ClientId"),
         *secret = opt(cl, "OAuth2Options", "ClientSecret"), *user = opt(cl, "OAuth2Options", "Username"),
         *password = opt(cl, "OAuth2Options", "Password"), *path = NULL, *text = NULL, *hostport = NULL, *code = NULL;
    obj *o = oauth_server(token_url, &path, &text, &hostport);
    const char *app = o ? app_of(o, cid) : "";
    char *rq = o ? request_text(o, app, user, password, "", scope) : NULL, *headers = NULL;
    if (!o) {
        char *e = fmt("Socket Error # 10061 Connection refused: %s", hostport);
        RAISE(cl, "OnException", fn_s, W(e));
        free(e);
        goto done;
    }
    char *token_path = opt(o, "OAuth2Options.Token", "URL");
    int wrong_path = *token_path && strcmp(token_path, path);
    free(token_path);
    if (wrong_path) { client_error(cl, refresh != NULL, "invalid_request", "Not Found"); goto done; }
    headers = fmt("POST %s HTTP/1.1\r\nHost: %s\r\nContent-Type: application/x-www-form-urlencoded", path, hostport);
    set_val(o, "SetCancel", "0");
    RAISE(o, "OnBeforeRequest", fn_ssb, W(text), W(headers), 0);
    if (ival(o, "SetCancel")) { client_error(cl, refresh != NULL, "access_denied", "Request cancelled"); goto done; }
    if (!refresh && iopt(cl, "OAuth2Options", "GrantType") == 0) {
        set_val(cl, "SetURL", auth_url);
        set_val(cl, "SetHandled", "0");
        RAISE(cl, "OnBeforeAuthorizeCode", fn_sb, W(auth_url), 0);
        set_val(o, "SetHTML", "<html><body><form method=\"post\">Login</form></body></html>");
        RAISE(o, "OnBeforeDispatchPage", fn_ss, W(rq), W(val(o, "SetHTML")));
        set_val(o, "SetAuthenticated", "0");
        RAISE(o, "OnAuthentication", fn_oauth_auth, W(text), W(rq), W(user), W(password), 0);
        if (!ival(o, "SetAuthenticated")) {
            char *raw = strdup("{\"error\":\"access_denied\"}");
            RAISE(cl, "OnErrorAuthorizeCode", fn_code_error, W("access_denied"), W("The user was not authenticated"), W(""), W(""), W(raw));
            free(raw);
            goto done;
        }
        code = random_hex();
        set_val(cl, "SetHandled", "0");
        RAISE(cl, "OnAfterAuthorizeCode", fn_code, W(code), W(""), W(scope), W(code), 0);
        if (ival(cl, "SetHandled")) goto done;
    }
    if (refresh) app = get_named(o, "refresh", refresh);
    else if (!*app || strcmp(get_named(o, "app.secret", app), secret)) app = "";
    if (!*app) {
        client_error(cl, refresh != NULL, refresh ? "invalid_grant" : "invalid_client",
                     refresh ? "The refresh token is not valid" : "Client authentication failed");
        goto done;
    }
    char *params = refresh ? fmt("grant_type=refresh_token&refresh_token=%s", refresh)
                           : fmt("grant_type=%s&client_id=%s", code ? "authorization_code" : "client_credentials", cid);
    set_val(cl, "SetHandled", "0");
    RAISE(cl, refresh ? "OnBeforeRefreshToken" : "OnBeforeAccessToken", fn_ssb, W(token_url), W(params), 0);
    if (ival(cl, "SetHandled")) { free(params); goto done; }
    char *access = random_hex(), *rt = random_hex(), *appname = strdup(app);
    set_named(o, "token", access, appname);
    set_named(o, "refresh", rt, appname);
    char *response = fmt("{\"access_token\":\"%s\",\"token_type\":\"Bearer\",\"expires_in\":3600,\"refresh_token\":\"%s\",\"scope\":\"%s\"}",
                         access, rt, scope);
    free(rq);
    rq = request_text(o, appname, user, password, code ? code : "", scope);
    RAISE(o, refresh ? "OnAfterRefreshToken" : "OnAfterAccessToken", fn_sss, W(text), W(rq), W(response));
    RAISE(cl, "OnHTTPResponse", fn_http, 200, W(response));
    set_val(cl, "AccessToken", access);
    set_val(cl, "SetHandled", "0");
    RAISE(cl, refresh ? "OnAfterRefreshToken" : "OnAfterAccessToken", fn_token, W(access), W("Bearer"), W("3600"), W(rt), W(scope), W(response), 0);
    free(params); free(access); free(rt); free(appname); free(response);
done:
    free(token_url); free(auth_url); free(scope); free(cid); free(secret); free(user); free(password);
    free(path); free(text); free(hostport); free(code); free(rq); free(headers);
}

EXPORT int32_t velrivexWSClient_HTTP_OAuth2_Start(const u16 *id) { grant(get(OC, id), NULL); return 0; }

EXPORT int32_t velrivexWSClient_HTTP_OAuth2_Refresh(const u16 *id, const u16 *token)
{
    char *t = u8(token);
    grant(get(OC, id), t);
    free(t);
    return 0;
}

/* ---------- JWT ---------- */

static const char *ALGS[] = { "none", "HS256", "HS384", "HS512", "RS256", "RS384", "RS512", "ES256", "ES384", "ES512" };

static char *b64url(const unsigned char *d, size_t n)
{
    char *r = b64enc(d, n);
    for (char *p = r; *p; p++) *p = *p == '+' ? '-' : *p == '/' ? '_' : *p;
    char *eq = strchr(r, '=');
    if (eq) *eq = 0;
    return r;
}

static unsigned char *b64url_dec(const char *s, size_t *n)
{
    char *t = strdup(s);
    for (char *p = t; *p; p++) *p = *p == '-' ? '+' : *p == '_' ? '/' : *p;
    unsigned char *r = b64dec(t, n);
    free(t);
    return r;
}

static const EVP_MD *digest(const char *alg) { return strstr(alg, "384") ? EVP_sha384() : strstr(alg, "512") ? EVP_sha512() : EVP_sha256(); }

/* Signs (or, with sig given, checks) data with alg and key: the HS secret, or a PEM key. ES
   signatures are the raw R and S values that JWT uses. Returns the Base64url signature, or for
   a check "1" or NULL. */
static char *jwt_sign(const char *alg, const char *key, const char *data, const char *sig)
{
    unsigned char out[1024];
    size_t n = sizeof out;
    char *r = NULL;
    if (alg[0] == 'H') {
        unsigned int len = 0;
        HMAC(digest(alg), key, (int)strlen(key), (const unsigned char *)data, strlen(data), out, &len);
        r = b64url(out, len);
        if (sig) { int ok = !strcmp(r, sig); free(r); r = ok ? strdup("1") : NULL; }
        return r;
    }
    BIO *bio = BIO_new_mem_buf(key, -1);
    EVP_PKEY *pk = sig ? PEM_read_bio_PUBKEY(bio, NULL, NULL, NULL) : PEM_read_bio_PrivateKey(bio, NULL, NULL, NULL);
    BIO_free(bio);
    if (!pk) return NULL;
    EVP_MD_CTX *ctx = EVP_MD_CTX_new();
    int size = alg[0] == 'E' ? (EVP_PKEY_bits(pk) + 7) / 8 : 0;
    if (!sig) {
        if (EVP_DigestSignInit(ctx, NULL, digest(alg), NULL, pk) == 1 &&
            EVP_DigestSign(ctx, out, &n, (const unsigned char *)data, strlen(data)) == 1) {
            if (size) {
                const unsigned char *p = out;
                ECDSA_SIG *es = d2i_ECDSA_SIG(NULL, &p, (long)n);
                unsigned char raw[200] = { 0 };
                BN_bn2binpad(ECDSA_SIG_get0_r(es), raw, size);
                BN_bn2binpad(ECDSA_SIG_get0_s(es), raw + size, size);
                ECDSA_SIG_free(es);
                r = b64url(raw, size * 2);
            } else
                r = b64url(out, n);
        }
    } else {
        size_t sl = 0;
        unsigned char *s = b64url_dec(sig, &sl), *der = NULL;
        int dl = (int)sl;
        if (size && sl == (size_t)size * 2) {
            ECDSA_SIG *es = ECDSA_SIG_new();
            ECDSA_SIG_set0(es, BN_bin2bn(s, size, NULL), BN_bin2bn(s + size, size, NULL));
            dl = i2d_ECDSA_SIG(es, &der);
            ECDSA_SIG_free(es);
        }
        if (EVP_DigestVerifyInit(ctx, NULL, digest(alg), NULL, pk) == 1 &&
            EVP_DigestVerify(ctx, der ? der : s, dl, (const unsigned char *)data, strlen(data)) == 1) r = strdup("1");
        free(s);
        OPENSSL_free(der);
    }
    EVP_MD_CTX_free(ctx);
    EVP_PKEY_free(pk);
    return r;
}

/* The token of JWT client j: header and payload of its options, signed with its key. */
static char *jwt_token(obj *j)
{
    int a = iopt(j, "JWTOptions.Header", "alg");
    const char *alg = ALGS[a >= 0 && a < 10 ? a : 0];
    char *typ = opt(j, "JWTOptions.Header", "typ"), *kid = opt(j, "JWTOptions.Header", "kid"), *c[4], *n[3], *payload = strdup("{");
    const char *names[] = { "iss", "sub", "aud", "jti" }, *nums[] = { "exp", "iat", "nbf" };
    for (int i = 0; i < 4; i++) {
        c[i] = opt(j, "JWTOptions.Payload", names[i]);
        if (*c[i]) { char *t = fmt("%s%s\"%s\":\"%s\"", payload, payload[1] ? "," : "", names[i], c[i]); free(payload); payload = t; }
        free(c[i]);
    }
    for (int i = 0; i < 3; i++) {
        n[i] = opt(j, "JWTOptions.Payload", nums[i]);
        if (atoll(n[i])) { char *t = fmt("%s%s\"%s\":%s", payload, payload[1] ? "," : "", nums[i], n[i]); free(payload); payload = t; }
        free(n[i]);
    }
    char *p2 = fmt("%s}", payload), *header = fmt("{\"alg\":\"%s\",\"typ\":\"%s\"%s%s%s}", alg, *typ ? typ : "JWT",
                                                  *kid ? ",\"kid\":\"" : "", kid, *kid ? "\"" : "");
    char *bh = b64url((unsigned char *)header, strlen(header)), *bp = b64url((unsigned char *)p2, strlen(p2)), *data = fmt("%s.%s", bh, bp);
    char *sec = fmt("JWTOptions.Algorithms.%.2s", alg), *key64 = opt(j, sec, alg[0] == 'H' ? "Secret" : "PrivateKey"), *key = b64str(key64);
    char *sig = a ? jwt_sign(alg, key, data, NULL) : strdup(""), *r = fmt("%s.%s", data, sig ? sig : "");
    free(typ); free(kid); free(payload); free(p2); free(header); free(bh); free(bp); free(data); free(sec); free(key64); free(key); free(sig);
    return r;
}

/* A claim of a JSON payload as a number, 0 when absent. */
static long long claim(const char *payload, const char *name)
{
    char *k = fmt("\"%s\":", name);
    const char *p = strstr(payload, k);
    long long r = p ? atoll(p + strlen(k)) : 0;
    free(k);
    return r;
}

/* Checks token with JWT server js: the algorithm must be enabled there, the signature must
   match the secret or public key (which OnJWTBeforeValidateSignature may replace), and the
   expiry, issue and not-before times are checked when its Validations ask for them. */
static int jwt_validate(obj *js, const char *text, const char *token)
{
    set_val(js, "SetCancel", "0");
    RAISE(js, "OnBeforeValidateToken", fn_ssb, W(text), W(token), 0);
    if (ival(js, "SetCancel")) return 0;
    const char *d1 = strchr(token, '.'), *d2 = d1 ? strchr(d1 + 1, '.') : NULL;
    char *bh = d1 ? strndup(token, d1 - token) : strdup(""), *bp = d2 ? strndup(d1 + 1, d2 - d1 - 1) : strdup("");
    char *header = (char *)b64url_dec(bh, NULL), *payload = (char *)b64url_dec(bp, NULL), *alg;
    const char *e = NULL, *ap = strstr(header, "\"alg\":\"");
    alg = ap ? strndup(ap + 7, strcspn(ap + 7, "\"")) : strdup("none");
    char *sec = fmt("JWTOptions.Algorithms.%.2s", alg), *key64 = opt(js, sec, alg[0] == 'H' ? "Secret" : "PublicKey"), *key = b64str(key64);
    long long now = time(NULL);
    if (!d2) e = "Malformed token";
    else if (strlen(alg) < 5 || iopt(js, sec, "Enabled") != 1) e = "Algorithm not enabled";
    else {
        set_val(js, "SetSecret", key);
        RAISE(js, "OnBeforeValidateSignature", fn_ssss, W(text), W(header), W(payload), W(key));
        char *data = strndup(token, d2 - token), *ok = jwt_sign(alg, val(js, "SetSecret"), data, d2 + 1);
        if (!ok) e = "Invalid signature";
        else if (iopt(js, "JWTOptions.Validations", "Expiration") == 1 && claim(payload, "exp") && claim(payload, "exp") <= now) e = "Token expired";
        else if (iopt(js, "JWTOptions.Validations", "NotBefore") == 1 && claim(payload, "nbf") > now) e = "Token not yet valid";
        else if (iopt(js, "JWTOptions.Validations", "Issued") == 1 && claim(payload, "iat") > now) e = "Token issued in the future";
        free(data);
        free(ok);
    }
    set_val(js, "SetValid", e ? "0" : "1");
    RAISE(js, "OnAfterValidateToken", fn_valid, W(text), W(token), W(header), W(payload), W(e ? e : ""), !e);
    free(bh); free(bp); free(header); free(payload); free(alg); free(sec); free(key64); free(key);
    return ival(js, "SetValid");
}

/* ---------- a WebSocket client's token ---------- */

/* The token that client c carries: its JWT client's, its OAuth2 client's access token (whose
   grant runs first when it has none), or AuthToken; -1 when it carries none or the server has no
   OAuth2 or JWT component, else 1 when the server accepts it. */
int token_auth(obj *s, obj *c, const char *text)
{
    char *oid = opt(s, "Server.Authentication.OAuth", "OAuth2"), *jid = opt(s, "Server.Authentication.JWT", "JWT");
    char *cj = opt(c, "Client.Authentication.Token", "JWT"), *co = opt(c, "Client.Authentication.Token", "OAuth2"), *token = NULL;
    int r = -1;
    if (*cj) token = jwt_token(get8(JC, cj));
    else if (*co) {
        obj *cl = get8(OC, co);
        if (!*val(cl, "AccessToken")) grant(cl, NULL);
        token = strdup(val(cl, "AccessToken"));
    } else if (iopt(c, "Client.Authentication.Token", "Enabled") == 1)
        token = opt(c, "Client.Authentication.Token", "AuthToken");
    if (token && *jid && strchr(token, '.')) r = jwt_validate(get8(JS, jid), text, token);
    else if (token && *oid) {
        obj *o = get8(OS, oid);
        const char *app = get_named(o, "token", token);
        char *rq = request_text(o, app, "", "", "", "");
        set_val(o, "SetIsValid", *app ? "1" : "0");
        RAISE(o, "OnAfterValidateAccessToken", fn_ssb, W(text), W(rq), *app != 0);
        r = ival(o, "SetIsValid");
        free(rq);
    }
    free(oid); free(jid); free(cj); free(co); free(token);
    return r;
}
