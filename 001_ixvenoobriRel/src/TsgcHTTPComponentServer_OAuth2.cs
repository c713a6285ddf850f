/*
 * Bridges a natively hosted OAuth2 server to .NET, sending options, app registrations and tokens
 * to obriRel.Instance with this component's ID attached. DoInitialize builds the callback
 * delegates and registers only those whose public event already has a subscriber. It then calls
 * LoadOptions to push the configuration. When a native callback fires, its text blobs are parsed
 * into TsgcWSConnection and TsgcHTTPOAuth2Request objects, and the matching .NET event is raised.
 * For HTML, Authenticated, Cancel and IsValid, the handler's decision is returned through a
 * matching Set call, while the two after-token events only notify.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ixveno.obriRel
{
  /// <summary>
  /// Every native call passes the inherited ID so the native side can tell which component instance
  /// the call belongs to; LoadOptions also builds on the base class's own option text.
  /// </summary>
  public class TsgcHTTPComponentServer_OAuth2 : TsgcHTTPComponentServer_Base
  {
    /// <summary>
    /// In these handler signatures, Sender is this component cast to TsgcHTTP_OAuth2_Server, and
    /// the ref parameters (IsValid, Authenticated, HTML, Cancel) let a handler change an outcome
    /// that the matching Do method then sends back to native code.
    /// </summary>
    public delegate void TsgcHTTPOAuth2AfterAccessTokenEvent(TsgcHTTP_OAuth2_Server Sender, TsgcWSConnection Connection, TsgcHTTPOAuth2Request OAuth2, string Response);
    public delegate void TsgcHTTPOAuth2AfterRefreshTokenEvent(TsgcHTTP_OAuth2_Server Sender, TsgcWSConnection Connection, TsgcHTTPOAuth2Request OAuth2, string Response);
    public delegate void TsgcHTTPOAuth2AfterValidateAccessTokenEvent(TsgcHTTP_OAuth2_Server Sender, TsgcWSConnection Connection, TsgcHTTPOAuth2Request OAuth2, ref bool IsValid);
    public delegate void TsgcHTTPOAuth2AuthenticationEvent(TsgcHTTP_OAuth2_Server Sender, TsgcWSConnection Connection, TsgcHTTPOAuth2Request OAuth2, string User, string Password, ref bool Authenticated);
    public delegate void TsgcHTTPOAuth2BeforeDispatchPageEvent(TsgcHTTP_OAuth2_Server Sender, TsgcHTTPOAuth2Request OAuth2, ref string HTML);
    public delegate void TsgcHTTPOAuth2BeforeRequestEvent(TsgcHTTP_OAuth2_Server Sender, TsgcWSConnection Connection, string Headers, ref bool Cancel);

    /// <summary>
    /// Created in the constructor so LoadOptions can read it straight away; a caller may replace it
    /// through the OAuth2Options setter before initialization.
    /// </summary>
    private TsgcHTTPOAuth2Server_Options oAuth2Options;

    public TsgcHTTPComponentServer_OAuth2() : base()
    {
      oAuth2Options = new TsgcHTTPOAuth2Server_Options();
    }

    [Category("OAuth2Options")]
    [Description("Indicates the OAuth2 Options.")]
    public TsgcHTTPOAuth2Server_Options OAuth2Options
    {
      get  { return oAuth2Options; }
      set  { oAuth2Options = value; }
    }

    /// <summary>
    /// These fields hold the delegate objects that are handed to the native registration calls, so
    /// the delegates stay reachable for as long as this instance lives; a delegate passed only as a
    /// temporary could be garbage-collected while native code still holds its pointer.
    /// </summary>
    protected OnOAuth2BeforeDispatchPage OnOAuth2BeforeDispatchPageCallback;
    protected OnOAuth2Authentication OnOAuth2AuthenticationCallback;
    protected OnOAuth2BeforeRequest OnOAuth2BeforeRequestCallback;
    protected OnOAuth2AfterAccessToken OnOAuth2AfterAccessTokenCallback;
    protected OnOAuth2AfterRefreshToken OnOAuth2AfterRefreshTokenCallback;
    protected OnOAuth2AfterValidateAccessToken OnOAuth2AfterValidateAccessTokenCallback;

    /// <summary>
    /// The delegates must be created before registration, because registration passes these exact
    /// objects; LoadOptions runs last so the native side gets the options after the callbacks are
    /// set up.
    /// </summary>
    protected internal virtual void DoInitialize()
    {
      OnOAuth2BeforeDispatchPageCallback = new OnOAuth2BeforeDispatchPage(OnOAuth2BeforeDispatchPageEvent);
      OnOAuth2AuthenticationCallback = new OnOAuth2Authentication(OnOAuth2AuthenticationEvent);
      OnOAuth2BeforeRequestCallback = new OnOAuth2BeforeRequest(OnOAuth2BeforeRequestEvent);
      OnOAuth2AfterAccessTokenCallback = new OnOAuth2AfterAccessToken(OnOAuth2AfterAccessTokenEvent);
      OnOAuth2AfterRefreshTokenCallback = new OnOAuth2AfterRefreshToken(OnOAuth2AfterRefreshTokenEvent);
      OnOAuth2AfterValidateAccessTokenCallback = new OnOAuth2AfterValidateAccessToken(OnOAuth2AfterValidateAccessTokenEvent);

      // A callback is registered only if its event has a subscriber when DoInitialize runs, so
      // handlers should be attached before this point or native code will not call back for that
      // event.
      if (this.OnOAuth2BeforeDispatchPage != null)
        obriRel.Instance.HTTP_OAuth2_Server_OnBeforeDispatchPage(OnOAuth2BeforeDispatchPageCallback, ID);

      if (this.OnOAuth2Authentication != null)
        obriRel.Instance.HTTP_OAuth2_Server_OnAuthentication(OnOAuth2AuthenticationCallback, ID);

      if (this.OnOAuth2BeforeRequest != null)
        obriRel.Instance.HTTP_OAuth2_Server_OnBeforeRequest(OnOAuth2BeforeRequestCallback, ID);

      if (this.OnOAuth2AfterAccessToken != null)
        obriRel.Instance.HTTP_OAuth2_Server_OnAfterAccessToken(OnOAuth2AfterAccessTokenCallback, ID);
      
      if (this.OnOAuth2AfterRefreshToken != null)
        obriRel.Instance.HTTP_OAuth2_Server_OnAfterRefreshToken(OnOAuth2AfterRefreshTokenCallback, ID);

      if (this.OnOAuth2AfterValidateAccessToken != null)
        obriRel.Instance.HTTP_OAuth2_Server_OnAfterValidateAccessToken(OnOAuth2AfterValidateAccessTokenCallback, ID);

      LoadOptions();
    }

    /// <summary>
    /// Builds INI-style sections keyed by ID. For example, with ID "S1" and default options, the
    /// method appends "[S1.OAuth2Options.Authorization]", "Enabled=1", "URL=/velrivex/oauth2/auth",
    /// "[S1.OAuth2Options.Token]", "Enabled=1" and "URL=/velrivex/oauth2/token".
    /// </summary>
    protected internal override string LoadOptions()
    {
      TsgcArrayList aLines = new TsgcArrayList();
      aLines.Add("[" + ID + ".OAuth2Options.Authorization]");

      // Booleans are written as 1 or 0, not True or False, and OAuth2Options, Authorization and
      // Token must all be non-null here.
      aLines.Add(@"Enabled=" + (OAuth2Options.Authorization.Enabled == true ? @"1" : @"0"));
      aLines.Add(@"URL=" + OAuth2Options.Authorization.URL);

      aLines.Add("[" + ID + ".OAuth2Options.Token]");
      aLines.Add(@"Enabled=" + (OAuth2Options.Token.Enabled == true ? @"1" : @"0"));
      aLines.Add(@"URL=" + OAuth2Options.Token.URL);

      // The base options come first, and the OAuth2 sections are appended after them.
      string aResult = base.LoadOptions() + aLines.Text();

      // The native side receives the whole combined text, and the caller gets back the same
      // string.
      obriRel.Instance.HTTP_OAuth2_Server_LoadOptions(aResult, ID);

      return aResult;
    }

    /// <summary>
    /// Always generates new credentials, overwriting whatever the caller passed in aClientId and
    /// aClientSecret, so the caller must read them back from the ref arguments to learn what was
    /// registered.
    /// </summary>
    public void RegisterApp(String aName, string aRedirectURI, ref string aClientId, ref string aClientSecret)
    {
      Guid g = Guid.NewGuid();
      // The "N" format gives 32 hex digits with no hyphens or braces; the client id and the secret
      // come from two separate GUIDs.
      aClientId = g.ToString("N");

      Guid gs = Guid.NewGuid();
      aClientSecret = gs.ToString("N");

      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_RegisterApp(aName, aRedirectURI, aClientId, aClientSecret, ID);
    }

    public void UnRegisterApp(string aName)
    {
      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_UnRegisterApp(aName, ID);
    }

    /// <summary>
    /// Uses the same native call as RegisterApp, but with credentials the caller supplies instead
    /// of generated ones, for example to restore apps that were registered earlier.
    /// </summary>
    public void AddApp(string aName, string aRedirectURI, string aClientId, string aClientSecret)
    {
      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_RegisterApp(aName, aRedirectURI, aClientId, aClientSecret, ID);
    }

    /// <summary>
    /// Expires is forwarded to native code unchanged; this method does no conversion or check on
    /// it.
    /// </summary>
    public void AddToken(string aAppName, string aToken, long Expires, string aRefreshToken)
    {
      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_AddToken(aAppName, aToken, Expires, aRefreshToken, ID);
    }

    public void RemoveToken(string aToken)
    {
      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_RemoveToken(aToken, ID);
    }

    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this nested object's properties inline
    /// under OAuth2Options.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcHTTPOAuth2Server_Authorization
    {
      /// <summary>
      /// By default the endpoint is enabled at "/velrivex/oauth2/auth"; LoadOptions writes these
      /// values under the Authorization section.
      /// </summary>
      private bool enabled = true;
      [Category("Enabled")]
      [Description("Indicates if Authorization is Enabled.")]
      public bool Enabled
      {
        get  { return enabled; }
        set  { enabled = value; }
      }

      private string url = "/velrivex/oauth2/auth";
      [Category("URL")]
      [Description("Indicates the Authorization URL.")]
      public string URL
      {
        get  { return url; }
        set  { url = value; }
      }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcHTTPOAuth2Server_Token
    {
      /// <summary>
      /// By default the endpoint is enabled at "/velrivex/oauth2/token", and these values are
      /// written under the Token section.
      /// </summary>
      private bool enabled = true;
      [Category("Enabled")]
      [Description("Indicates if Token is Enabled.")]
      public bool Enabled
      {
        get  { return enabled; }
        set  { enabled = value; }
      }

      private string url = "/velrivex/oauth2/token";
      [Category("URL")]
      [Description("Indicates the Token URL.")]
      public string URL
      {
        get  { return url; }
        set  { url = value; }
      }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TsgcHTTPOAuth2Server_Options
    {
      private TsgcHTTPOAuth2Server_Authorization authorization;
      [Category("Authorization")]
      [Description("Authorization OAuth2 Options.")]
      public TsgcHTTPOAuth2Server_Authorization Authorization
      {
        get  { return authorization; }
        set  { authorization = value; }
      }

      private TsgcHTTPOAuth2Server_Token token;
      [Category("Token")]
      [Description("Token OAuth2 Options.")]
      public TsgcHTTPOAuth2Server_Token Token
      {
        get  { return token; }
        set  { token = value; }
      }

      /// <summary>
      /// Creates both sub-objects so that LoadOptions can dereference Authorization and Token
      /// without null checks.
      /// </summary>
      public TsgcHTTPOAuth2Server_Options() : base()
      {
        authorization = new TsgcHTTPOAuth2Server_Authorization();
        token = new TsgcHTTPOAuth2Server_Token();
      }
    }

    public event TsgcHTTPOAuth2BeforeDispatchPageEvent OnOAuth2BeforeDispatchPage;

    /// <summary>
    /// Returns at once when there is no handler, so the native side gets no SetHTML reply in that
    /// case.
    /// </summary>
    protected virtual void DoBeforeDispatchPage(string OAuth2, string HTML)
    {
      if (this.OnOAuth2BeforeDispatchPage == null)
        return;

      // An empty or null blob gives the handler a null OAuth2 argument, not an empty request.
      TsgcHTTPOAuth2Request aOAuth2 = null;
      if (!String.IsNullOrEmpty(OAuth2))
      {
        aOAuth2 = new TsgcHTTPOAuth2Request();
        aOAuth2.ReadText(OAuth2);
      }      

      // The cast throws InvalidCastException at run time if this instance is not a
      // TsgcHTTP_OAuth2_Server.
      this.OnOAuth2BeforeDispatchPage((TsgcHTTP_OAuth2_Server)this, aOAuth2, ref HTML);

      // Sends the HTML back even if the handler did not change it, so the native side receives the
      // original page in that case.
      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_SetHTML(HTML, ID);
    }

    /// <summary>
    /// Native entry point; the strings arrive as null-terminated UTF-16 (LPWStr) and are handed
    /// straight to the overridable Do method.
    /// </summary>
    protected virtual void OnOAuth2BeforeDispatchPageEvent([MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string HTML)
    {
      DoBeforeDispatchPage(OAuth2, HTML);
    }

    public event TsgcHTTPOAuth2AuthenticationEvent OnOAuth2Authentication;

    /// <summary>
    /// The native side supplies Authenticated by value, the handler may flip it through ref, and
    /// SetAuthenticated reports the final value back.
    /// </summary>
    protected virtual void DoAuthentication(string Connection, string OAuth2, string User, string Password, bool Authenticated)
    {
      if (this.OnOAuth2Authentication == null)
        return;

      // Both argument objects stay null when their blob is empty, so handlers must allow for a
      // null Connection or OAuth2.
      TsgcWSConnection aConnection = null;
      if (!String.IsNullOrEmpty(Connection))
      {
        aConnection = new TsgcWSConnection();
        aConnection.ReadText(Connection);
      }

      TsgcHTTPOAuth2Request aOAuth2 = null;
      if (!String.IsNullOrEmpty(OAuth2))
      {
        aOAuth2 = new TsgcHTTPOAuth2Request();
        aOAuth2.ReadText(OAuth2);
      }

      this.OnOAuth2Authentication((TsgcHTTP_OAuth2_Server)this, aConnection, aOAuth2, User, Password, ref Authenticated);

      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_SetAuthenticated(Authenticated, ID);
    }

    protected virtual void OnOAuth2AuthenticationEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string User, [MarshalAs(UnmanagedType.LPWStr)] string Password, bool Authenticated)
    {
      DoAuthentication(Connection, OAuth2, User, Password, Authenticated);
    }

    public event TsgcHTTPOAuth2BeforeRequestEvent OnOAuth2BeforeRequest;

    /// <summary>
    /// Setting Cancel to true in the handler is reported back through SetCancel; the raw header
    /// text is passed through without parsing.
    /// </summary>
    protected virtual void DoBeforeRequest(string Connection, string Headers, bool Cancel)
    {
      if (this.OnOAuth2BeforeRequest == null)
        return;

      TsgcWSConnection aConnection = null;
      if (!String.IsNullOrEmpty(Connection))
      {
        aConnection = new TsgcWSConnection();
        aConnection.ReadText(Connection);
      }

      this.OnOAuth2BeforeRequest((TsgcHTTP_OAuth2_Server)this, aConnection, Headers, ref Cancel);

      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_SetCancel(Cancel, ID);
    }

    protected virtual void OnOAuth2BeforeRequestEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Headers, bool Cancel)
    {
      DoBeforeRequest(Connection, Headers, Cancel);
    }

    public event TsgcHTTPOAuth2AfterAccessTokenEvent OnOAuth2AfterAccessToken;

    /// <summary>
    /// Notification only: the handler gets the Response text, and nothing is sent back to native
    /// code.
    /// </summary>
    protected virtual void DoAfterAccessToken(string Connection, string OAuth2, string Response)
    {
      if (this.OnOAuth2AfterAccessToken == null)
        return;

      TsgcWSConnection aConnection = null;
      if (!String.IsNullOrEmpty(Connection))
      {
        aConnection = new TsgcWSConnection();
        aConnection.ReadText(Connection);
      }

      TsgcHTTPOAuth2Request aOAuth2 = null;
      if (!String.IsNullOrEmpty(OAuth2))
      {
        aOAuth2 = new TsgcHTTPOAuth2Request();
        aOAuth2.ReadText(OAuth2);
      }
      this.OnOAuth2AfterAccessToken((TsgcHTTP_OAuth2_Server)this, aConnection, aOAuth2, Response);
    }

    protected virtual void OnOAuth2AfterAccessTokenEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string Response)
    {
      DoAfterAccessToken(Connection, OAuth2, Response);
    }

    public event TsgcHTTPOAuth2AfterRefreshTokenEvent OnOAuth2AfterRefreshToken;

    /// <summary>
    /// Like DoAfterAccessToken, this one only notifies; Response goes to the handler as received.
    /// </summary>
    protected virtual void DoAfterRefreshToken(string Connection, string OAuth2, string Response)
    {
      if (this.OnOAuth2AfterRefreshToken == null)
        return;

      TsgcWSConnection aConnection = null;
      if (!String.IsNullOrEmpty(Connection))
      {
        aConnection = new TsgcWSConnection();
        aConnection.ReadText(Connection);
      }

      TsgcHTTPOAuth2Request aOAuth2 = null;
      if (!String.IsNullOrEmpty(OAuth2))
      {
        aOAuth2 = new TsgcHTTPOAuth2Request();
        aOAuth2.ReadText(OAuth2);
      }

      this.OnOAuth2AfterRefreshToken((TsgcHTTP_OAuth2_Server)this, aConnection, aOAuth2, Response);
    }

    protected virtual void OnOAuth2AfterRefreshTokenEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, [MarshalAs(UnmanagedType.LPWStr)] string Response)
    {
      DoAfterRefreshToken(Connection, OAuth2, Response);
    }

    public event TsgcHTTPOAuth2AfterValidateAccessTokenEvent OnOAuth2AfterValidateAccessToken;

    /// <summary>
    /// The handler may override the native validation result through ref IsValid, and SetIsValid
    /// then reports the final value.
    /// </summary>
    protected virtual void DoAfterValidateAccessToken(string Connection, string OAuth2, bool IsValid)
    {
      if (this.OnOAuth2AfterValidateAccessToken == null)
        return;

      TsgcWSConnection aConnection = null;
      if (!String.IsNullOrEmpty(Connection))
      {
        aConnection = new TsgcWSConnection();
        aConnection.ReadText(Connection);
      }

      TsgcHTTPOAuth2Request aOAuth2 = null;
      if (!String.IsNullOrEmpty(OAuth2))
      {
        aOAuth2 = new TsgcHTTPOAuth2Request();
        aOAuth2.ReadText(OAuth2);
      }

      this.OnOAuth2AfterValidateAccessToken((TsgcHTTP_OAuth2_Server)this, aConnection, aOAuth2, ref IsValid);

      obriRel.Instance.velrivexWSServer_HTTP_OAuth2_SetIsValid(IsValid, ID);
    }

    protected virtual void OnOAuth2AfterValidateAccessTokenEvent([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string OAuth2, bool IsValid)
    {
      DoAfterValidateAccessToken(Connection, OAuth2, IsValid);
    }
  }

  /// <summary>
  /// Callback signatures for native code: each string crosses as LPWStr, while bool, int and IntPtr
  /// values cross as they are.
  /// </summary>
  public delegate void OnAcknowledgment([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string aGuid);

  public delegate void OnAfterForwardHTTP([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string RequestInfo, [MarshalAs(UnmanagedType.LPWStr)] string ResponseInfo, [MarshalAs(UnmanagedType.LPWStr)] string Exception);

  public delegate void OnAuthentication([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string User, [MarshalAs(UnmanagedType.LPWStr)] string Password, bool Authenticated);

  public delegate void OnBeforeConnect();

  public delegate void OnBeforeForwardHTTP([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string RequestInfo, [MarshalAs(UnmanagedType.LPWStr)] string ForwardHTTP);

  public delegate void OnBeforeHeartBeat([MarshalAs(UnmanagedType.LPWStr)] string Connection, bool Handled);

  /// <summary>
  /// Of the delegates declared here, only this one takes a ref parameter, so Accept is the only
  /// value a handler of these signatures can write back directly.
  /// </summary>
  public delegate void OnBeforeSubscription([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Channel, ref bool Accept);

  public delegate void OnBeforeWatchDog(bool Handled);

  public delegate void OnBinanceHTTPException([MarshalAs(UnmanagedType.LPWStr)] string Exception);

  /// <summary>
  /// Bytes points to a native buffer of Size bytes, which must be copied out during the callback if
  /// it is needed later.
  /// </summary>
  public delegate void OnBinary([MarshalAs(UnmanagedType.LPWStr)] string Connection, IntPtr Bytes, int Size, int Continue);

  public delegate void OnCommandGet([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string RequestInfo);

  public delegate void OnCommandOther([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string RequestInfo);

  public delegate void OnConnect([MarshalAs(UnmanagedType.LPWStr)] string Connection);

  public delegate void OnDisconnect([MarshalAs(UnmanagedType.LPWStr)] string Connection, int Code);

  public delegate void OnError([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Error);

  public delegate void OnEvent([MarshalAs(UnmanagedType.LPWStr)] string ID, [MarshalAs(UnmanagedType.LPWStr)] string Channel, [MarshalAs(UnmanagedType.LPWStr)] string Text);

  public delegate void OnException([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Exception);

  public delegate void OnFilesFile([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string MessageFile);

  public delegate void OnFilesFileAuthorization([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string MessageFile, [MarshalAs(UnmanagedType.LPWStr)] string FileName, bool accept);

  public delegate void OnFilesFileBefore([MarshalAs(UnmanagedType.LPWStr)] string MessageFile);

  public delegate void OnFilesFileError([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string MessageFile, [MarshalAs(UnmanagedType.LPWStr)] string Error);

  public delegate void OnFilesFileFragment([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string MessageFile, bool Cancel);

  public delegate void OnFilesFileFragmentRequest([MarshalAs(UnmanagedType.LPWStr)] string MessageFile, bool Cancel);

  public delegate void OnFragmented([MarshalAs(UnmanagedType.LPWStr)] string Connection, IntPtr Bytes, int Size, int Continue, int aOpCode, int aContinuation);

  public delegate void OnHTTPUploadAfterSaveFile([MarshalAs(UnmanagedType.LPWStr)] string FileName, [MarshalAs(UnmanagedType.LPWStr)] string FilePath);

  public delegate void OnHTTPUploadBeforeSaveFile([MarshalAs(UnmanagedType.LPWStr)] string FileName, [MarshalAs(UnmanagedType.LPWStr)] string FilePath);

  public delegate void OnHandshake([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Headers);

  public delegate void OnJWTAfterValidateToken([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Token, [MarshalAs(UnmanagedType.LPWStr)] string Header, [MarshalAs(UnmanagedType.LPWStr)] string Payload, [MarshalAs(UnmanagedType.LPWStr)] string Error, bool Valid);

  public delegate void OnJWTBeforeRequest([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Headers, bool Cancel);

  public delegate void OnJWTBeforeValidateSignature([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Header, [MarshalAs(UnmanagedType.LPWStr)] string Payload, [MarshalAs(UnmanagedType.LPWStr)] string Secret);

  public delegate void OnJWTBeforeValidateToken([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Token, bool Cancel);

  public delegate void OnJWTException([MarshalAs(UnmanagedType.LPWStr)] string Connection, [MarshalAs(UnmanagedType.LPWStr)] string Exception);

  public delegate void OnLoadBalancerConnect([MarshalAs(UnmanagedType.LPWStr)] string Connection);

  public delegate void OnLoadBalancerDisconnect([MarshalAs(UnmanagedType.LPWStr)] string Connection, int Code);

  public delegate void OnLoadBalancerError([MarshalAs(UnmanagedType.LPWStr)] string Error);

  public delegate void OnMQTTAuth([MarshalAs(UnmanagedType.LPWStr)] string Connection, int ReasonCode, [MarshalAs(UnmanagedType.LPWStr)] string ReasonName, [MarshalAs(UnmanagedType.LPWStr)] string AuthProperties);
}
