/*
 * Configures a STUN/TURN server component and bridges it to the obriRel.Instance backend by the
 * component's ID. The option classes nest binding-attribute, authentication and alternate-server
 * settings under TsgcSTUNServer_Options. LoadOptions flattens these, along with host, port, IP
 * version and log file, into bracketed sections and passes the text to TURNServer_LoadOptions.
 * Setting Active runs DoInitialize, which registers callbacks and reloads options, and then starts
 * or stops the server. Backend callbacks arrive as strings, are parsed into socket and message
 * objects, and are raised as events either inline or through MainThreadContext; any Accept or
 * Password result goes back through TURNServer_SetAccept or TURNServer_SetPassword.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ixveno.obriRel
{
  /// <summary>
  /// All four attribute flags start true. The alternate server object is created in the
  /// constructor, and LoadOptions reads its members without a null check.
  /// </summary>
  public class TsgcSTUNServer_BindingAttributes_Options
  {
    private TsgcSTUNServer_AlternateServer alternateServer;
    
    private bool mappedAddressRFC3489 = true;
    private bool otherAddress = true;
    private bool responseOrigin = true;
    private bool sourceAddress = true;
    
    public TsgcSTUNServer_BindingAttributes_Options()
    {
      alternateServer = new TsgcSTUNServer_AlternateServer();
    }
    
    [Description("alternate Server")]
    [Category("AlternateServer")]
    [Browsable(true)]
    public TsgcSTUNServer_AlternateServer AlternateServer
    {
      get { return alternateServer; }
      set { alternateServer = value; }
    }

    [Category("MappedAddressRFC3489")]
    [Description("Indicates if MappedAddressRFC3489 is Enabled.")]
    public bool MappedAddressRFC3489
    {
      get { return mappedAddressRFC3489; }
      set { mappedAddressRFC3489 = value; }
    }

    [Category("OtherAddress")]
    [Description("Indicates if OtherAddress is Enabled.")]
    public bool OtherAddress
    {
      get { return otherAddress; }
      set { otherAddress = value; }
    }

    [Category("ResponseOrigin")]
    [Description("Indicates if ResponseOrigin is Enabled.")]
    public bool ResponseOrigin
    {
      get { return responseOrigin; }
      set { responseOrigin = value; }
    }

    [Category("SourceAddress")]
    [Description("Indicates if SourceAddress is Enabled.")]
    public bool SourceAddress
    {
      get { return sourceAddress; }
      set { sourceAddress = value; }
    }
  }

  public class TsgcSTUNServer_Options
  {
    private TsgcSTUNServer_Authentication authentication;
    private TsgcSTUNServer_BindingAttributes_Options bindingAttributes;
    
    /// <summary>
    /// Fingerprint starts off and Software starts on, the reverse of TsgcTURNClient_Options.
    /// </summary>
    private bool fingerprint = false;
    private bool software = true;
    
    public TsgcSTUNServer_Options()
    {
      authentication = new TsgcSTUNServer_Authentication();
      bindingAttributes = new TsgcSTUNServer_BindingAttributes_Options();
    }
    
    [Description("STUN Authentication")]
    [Category("Authentication")]
    [Browsable(true)]
    public TsgcSTUNServer_Authentication Authentication
    {
      get { return authentication; }
      set { authentication = value; }
    }

    [Description("STUN Binding Attributes")]
    [Category("BindingAttributes")]
    [Browsable(true)]
    public TsgcSTUNServer_BindingAttributes_Options BindingAttributes
    {
      get { return bindingAttributes; }
      set { bindingAttributes = value; }
    }

    [Category("Fingerprint")]
    [Description("Indicates if Fingerprint is enabled.")]
    public bool Fingerprint
    {
      get { return fingerprint; }
      set { fingerprint = value; }
    }

    [Category("Software")]
    [Description("Indicates if Software String is sent.")]
    public bool Software
    {
      get { return software; }
      set { software = value; }
    }
  }
  
  /// <summary>
  /// A server component whose state lives in the backend under this.ID. This class keeps the local
  /// settings and relays backend callbacks to subscribers.
  /// </summary>
  public class TsgcSTUNServer_Base : TsgcSTUN_Component
  {
    private TsgcSTUNServer_Options stunOptions;
    private TsgcSTUNLogFile logFile;
    

    /// <summary>
    /// Changes only after a start or stop call to the backend returns without throwing.
    /// </summary>
    private bool active;

    /// <summary>
    /// These fields keep the delegates handed to the backend referenced by the component for as
    /// long as it lives.
    /// </summary>
    protected OnSTUNException OnSTUNExceptionCallback;
    protected OnSTUNRequestSuccess OnSTUNRequestSuccessCallback;
    protected OnSTUNRequestError OnSTUNRequestErrorCallback;
    protected OnSTUNRequestAuthorization OnSTUNRequestAuthorizationCallback;

    /// <summary>
    /// By default the server listens on loopback over IPv4 at port 3478, the standard STUN/TURN
    /// port.
    /// </summary>
    private string host = "127.0.0.1";
    private int port = 3478;
    private TIdIPVersion ipVersion = TIdIPVersion.Id_IPv4;

    public TsgcSTUNServer_Base()
    {
      stunOptions = new TsgcSTUNServer_Options();
      logFile = new TsgcSTUNLogFile();
    }

    [Category("STUNOptions")]
    [Description("STUN Options")]
    public TsgcSTUNServer_Options STUNOptions
    {
      get { return stunOptions; }
      set { stunOptions = value; }
    }

    [Category("LogFile")]
    [Description("LogFile Options")]
    public TsgcSTUNLogFile LogFile
    {
      get { return logFile; }
      set { logFile = value; }
    }
    
    /// <summary>
    /// Runs on every activation, so the event subscriptions and options present at that moment are
    /// what the backend receives.
    /// </summary>
    protected internal override void DoInitialize()
    {
      base.DoInitialize();

      OnSTUNExceptionCallback = OnSTUNExceptionEvent;
      OnSTUNRequestSuccessCallback = OnSTUNRequestSuccessEvent;
      OnSTUNRequestErrorCallback = OnSTUNRequestErrorEvent;
      OnSTUNRequestAuthorizationCallback = OnSTUNRequestAuthorizationEvent;
      
      // A callback is registered only if its event has a subscriber right now. A handler attached
      // later is not registered until DoInitialize runs again, for example on the next Active =
      // true.
      if (OnSTUNException != null) obriRel.Instance.TURNServer_OnSTUNException(OnSTUNExceptionCallback, this.ID);
      if (OnSTUNRequestSuccess != null) obriRel.Instance.TURNServer_OnSTUNRequestSuccess(OnSTUNRequestSuccessCallback, this.ID);
      if (OnSTUNRequestError != null) obriRel.Instance.TURNServer_OnSTUNRequestError(OnSTUNRequestErrorCallback, this.ID);
      if (OnSTUNRequestAuthorization != null) obriRel.Instance.TURNServer_OnSTUNRequestAuthorization(OnSTUNRequestAuthorizationCallback, this.ID);
      
      // Options are pushed only after the callbacks are registered.
      LoadOptions();
    }

    protected internal override string LoadOptions()
    {
      TsgcArrayList lstOptions;
      lstOptions = new TsgcArrayList();
      
      lstOptions.Add("[" + ID + ".TURNServer]");
      lstOptions.Add("Host=" + Host);
      lstOptions.Add("Port=" + Port.ToString());
      // The IP version is written as its integer enum value, not its name.
      lstOptions.Add("IPVersion=" + ((int)IPVersion).ToString());
      
      lstOptions.Add("[" + ID + ".TURNServer.LogFile]");
      lstOptions.Add("Enabled=" + (LogFile.Enabled ? "1" : "0"));
      lstOptions.Add("FileName=" + LogFile.FileName);
      
      lstOptions.Add("[" + ID + ".TURNServer.STUNOptions]");
      lstOptions.Add("Fingerprint=" + (STUNOptions.Fingerprint ? "1" : "0"));
      // Software and StaleNonce use ToString, so they appear as "True" or "False" and as the
      // number's text, not as "1" or "0".
      lstOptions.Add("Software=" + STUNOptions.Software.ToString());
      
      lstOptions.Add("[" + ID + ".TURNServer.STUNOptions.Authentication]");
      lstOptions.Add("Enabled=" + (STUNOptions.Authentication.Enabled ? "1" : "0"));
      
      lstOptions.Add("[" + ID + ".TURNServer.STUNOptions.Authentication.LongTermCredentials]");
      lstOptions.Add("Enabled=" + (STUNOptions.Authentication.LongTermCredentials.Enabled ? "1" : "0"));
      lstOptions.Add("Realm=" + STUNOptions.Authentication.LongTermCredentials.Realm);
      lstOptions.Add("StaleNonce=" + STUNOptions.Authentication.LongTermCredentials.StaleNonce.ToString());
      
      lstOptions.Add("[" + ID + ".TURNServer.STUNOptions.Authentication.ShortTermCredentials]");
      lstOptions.Add("Enabled=" + (STUNOptions.Authentication.ShortTermCredentials.Enabled ? "1" : "0"));
      
      lstOptions.Add("[" + ID + ".TURNServer.STUNOptions.BindingAttributes]");
      lstOptions.Add("MappedAddressRFC3489=" + (STUNOptions.BindingAttributes.MappedAddressRFC3489 ? "1" : "0"));
      lstOptions.Add("OtherAddress=" + (STUNOptions.BindingAttributes.OtherAddress ? "1" : "0"));
      lstOptions.Add("ResponseOrigin=" + (STUNOptions.BindingAttributes.ResponseOrigin ? "1" : "0"));
      lstOptions.Add("SourceAddress=" + (STUNOptions.BindingAttributes.SourceAddress ? "1" : "0"));
      
      lstOptions.Add("[" + ID + ".TURNServer.STUNOptions.BindingAttributes.AlternateServer]");
      lstOptions.Add("Domain=" + STUNOptions.BindingAttributes.AlternateServer.Domain);
      lstOptions.Add("Enabled=" + (STUNOptions.BindingAttributes.AlternateServer.Enabled ? "1" : "0"));
      lstOptions.Add("Family=" + ((int)STUNOptions.BindingAttributes.AlternateServer.Family).ToString());
      lstOptions.Add("IPAddress=" + STUNOptions.BindingAttributes.AlternateServer.IPAddress);
      lstOptions.Add("Port=" + STUNOptions.BindingAttributes.AlternateServer.Port.ToString());
      
      // The base class's text comes first and this server's sections are appended after it.
      string o = base.LoadOptions();
      o = o + lstOptions.Text();
      
      // Every call pushes the text to the backend, so calling LoadOptions changes backend state as
      // well as returning the text.
      obriRel.Instance.TURNServer_LoadOptions(o, this.ID);
      
      return o;
    }

    [Description("Hostname to connect")]
    [Category("Connection")]
    public string Host
    {
      get { return host; }
      set { host = value; }
    }

    [Description("Port to connect")]
    [Category("Connection")]
    public int Port
    {
      get { return port; }
      set { port = value; }
    }

    [Description("IPVersion")]
    [Category("Connection")]
    public TIdIPVersion IPVersion
    {
      get { return ipVersion; }
      set { ipVersion = value; }
    }

    /// <summary>
    /// Both branches report failures through DoExceptionEvent instead of throwing to the caller of
    /// the Active setter.
    /// </summary>
    protected virtual void DoActive(bool OpenConn)
    {
      if (OpenConn)
      {
        try
        {
          // Re-initializing here means option or event changes made since the last start take
          // effect on each start.
          DoInitialize();
          obriRel.Instance.TURNServer_Start(this.ID);
          // Reached only if initialization and start both succeed. On failure, active keeps its
          // previous value.
          active = true;
        }
        catch (Exception E)
        {
          DoExceptionEvent(E);
        }
      }
      else
      {
        try
        {
          obriRel.Instance.TURNServer_Stop(this.ID);
          // If stop throws, active stays true.
          active = false;
        }
        catch (Exception E)
        {
          DoExceptionEvent(E);
        }
      }
    }

    [Description("Indicates if connection is Active")]
    [Category("Connection")]
    public bool Active
    {
      // The getter returns the local flag without asking the backend. Setting true twice runs
      // DoInitialize and TURNServer_Start twice.
      get { return active; }
      set { DoActive(value); }
    }

    /// <summary>
    /// Each call returns a new socket object, so queued handlers keep their own values.
    /// </summary>
    protected virtual TsgcSocketConnection GetSocketConnection(string Socket)
    {
      TsgcSocketConnection oSocket = new TsgcSocketConnection();
      oSocket.ReadText(Socket);
      return oSocket;
    }

    #region Events
    
    #region OnSTUNException
    
    public delegate void TsgcSTUNExceptionEvent(Object Sender, Exception E);

    public event TsgcSTUNExceptionEvent OnSTUNException;

    /// <summary>
    /// Only E.Message is passed on, and OnSTUNExceptionEvent wraps it in a new plain Exception.
    /// Subscribers therefore never see the original exception type or stack trace.
    /// </summary>
    protected virtual void DoExceptionEvent(Exception E)
    {
      OnSTUNExceptionEvent(E.Message);
    }

    /// <summary>
    /// Carries one dispatch's values across MainThreadContext. Handlers write Accept or Password
    /// back into the same instance, and the caller reads them after Send returns.
    /// </summary>
    protected class TsgcSTUNServerSync
    {
      public TsgcSocketConnection Socket;
      
	    public Exception E;
	    public Boolean Accept;
      public String Request;
      public String Response;
      public String Username;
      public String Realm;
      public String Password;
    }
    
    /// <summary>
    /// Runs on the main-thread context. It unpacks only E, because the exception path uses no other
    /// field.
    /// </summary>
    private void DoSTUNExceptionEvent(Object state)
    {
      if (OnSTUNException != null)
        OnSTUNException(this, ((TsgcSTUNServerSync)state).E);
    }

    /// <summary>
    /// The handler runs directly on the calling thread when no sync is requested or no main-thread
    /// context exists. Otherwise it is posted (asynchronous) or sent (synchronous). For any other
    /// NotifyEvents value, no handler is called. An exception thrown by the handler is not routed
    /// back into this same event.
    /// </summary>
    protected virtual void DoSTUNException(Exception E)
    {
      if (OnSTUNException == null) return;
      try
      {
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          OnSTUNException(this, E);
        }
        else if (NotifyEvents == TwsNotifyEvent.neAsynchronous)
        {        
          TsgcSTUNServerSync item = new TsgcSTUNServerSync();
          item.E = E;
          MainThreadContext.Post(DoSTUNExceptionEvent, item);
        }
        else if (NotifyEvents == TwsNotifyEvent.neSynchronous)
        {
          TsgcSTUNServerSync item = new TsgcSTUNServerSync();
          item.E = E;
          MainThreadContext.Send(DoSTUNExceptionEvent, item);
        }
      }
      catch (Exception)
      {
        // A failure inside the exception handler itself is not reported again, so the handler is
        // not re-entered.
      }
    }
    
    protected virtual void OnSTUNExceptionEvent([MarshalAs(UnmanagedType.LPWStr)] string Exception)
    {
      DoSTUNException(new Exception(Exception));
    }
    
    #endregion
    
    #region OnSTUNRequestSuccess
    
    public delegate void TsgcSTUNRequestSuccessEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Request, TsgcSTUN_Message Response, ref Boolean Accept);

    public event TsgcSTUNRequestSuccessEvent OnSTUNRequestSuccess;

    /// <summary>
    /// Rebuilds the message objects on the target thread from their raw text. A null Request or
    /// Response leaves an empty message. The possibly changed Accept is stored back into state for
    /// the caller.
    /// </summary>
    private void DoSTUNRequestSuccessEvent(Object state)
    {
      Boolean Accept = ((TsgcSTUNServerSync)state).Accept;
      
      TsgcSTUN_Message Request;
      Request = new TsgcSTUN_Message();
      if (((TsgcSTUNServerSync)state).Request != null)
      {
        Request.ReadText(((TsgcSTUNServerSync)state).Request);
      }

      TsgcSTUN_Message Response;
      Response = new TsgcSTUN_Message();
      if (((TsgcSTUNServerSync)state).Response != null)
      {
        Response.ReadText(((TsgcSTUNServerSync)state).Response);
      }
      
      if (OnSTUNRequestSuccess != null)
        OnSTUNRequestSuccess(this, ((TsgcSTUNServerSync)state).Socket, Request, Response, ref Accept);
    
      ((TsgcSTUNServerSync)state).Accept = Accept;
    }
    
    /// <summary>
    /// Gives subscribers a chance to change Accept for a successful request, then reports the final
    /// value to the backend.
    /// </summary>
    protected virtual void DoSTUNRequestSuccess(TsgcSocketConnection Socket, String Request, String Response, Boolean Accept)
    {
      // With no subscriber the method returns before TURNServer_SetAccept, so this path sends the
      // backend no decision.
      if (OnSTUNRequestSuccess == null) return;
      try
      {
        Boolean vAccept = Accept;
        // The inline path parses the messages itself. The other path leaves parsing to
        // DoSTUNRequestSuccessEvent on the target thread.
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcSTUN_Message vRequest = new TsgcSTUN_Message();
          if (Request != null)
          {
            vRequest.ReadText(Request);
          }

          TsgcSTUN_Message vResponse = new TsgcSTUN_Message();
          if (Response != null)
          {
            vResponse.ReadText(Response);
          }
          
          OnSTUNRequestSuccess(this, Socket, vRequest, vResponse, ref vAccept);
        }
        else
        {
          // Send is used even when NotifyEvents is neAsynchronous, because item.Accept must hold
          // the handler's result before it is read.
          TsgcSTUNServerSync item = new TsgcSTUNServerSync();
          item.Socket = Socket;
          item.Request = Request;
          item.Response = Response;
          item.Accept = Accept;
          MainThreadContext.Send(DoSTUNRequestSuccessEvent, item);
          vAccept = item.Accept;
        }

        // Receives the original Accept unless a handler changed it.
        obriRel.Instance.TURNServer_SetAccept(vAccept, this.ID);
      }
      catch (Exception E)
      {
        // A throwing handler ends up in OnSTUNException, and SetAccept is skipped for that
        // request.
        DoExceptionEvent(E);
      }
    }
    
    /// <summary>
    /// Entry point called with backend text. GetSocketConnection parses the socket text into a new
    /// object for each call.
    /// </summary>
    protected virtual void OnSTUNRequestSuccessEvent([MarshalAs(UnmanagedType.LPWStr)] string Socket, [MarshalAs(UnmanagedType.LPWStr)] string Request, [MarshalAs(UnmanagedType.LPWStr)] string Response, Boolean Accept)
    {
      DoSTUNRequestSuccess(GetSocketConnection(Socket), Request, Response, Accept);
    }
    #endregion
    
    #region OnSTUNRequestError
    
    public delegate void TsgcSTUNRequestErrorEvent(Object Sender, TsgcSocketConnection Socket, TsgcSTUN_Message Request, TsgcSTUN_Message Response, ref Boolean Accept);

    public event TsgcSTUNRequestErrorEvent OnSTUNRequestError;

    /// <summary>
    /// Same steps as DoSTUNRequestSuccessEvent, but raises OnSTUNRequestError.
    /// </summary>
    private void DoSTUNRequestErrorEvent(Object state)
    {
      Boolean Accept = ((TsgcSTUNServerSync)state).Accept;
      
      TsgcSTUN_Message Request;
      Request = new TsgcSTUN_Message();
      if (((TsgcSTUNServerSync)state).Request != null)
      {
        Request.ReadText(((TsgcSTUNServerSync)state).Request);
      }

      TsgcSTUN_Message Response;
      Response = new TsgcSTUN_Message();
      if (((TsgcSTUNServerSync)state).Response != null)
      {
        Response.ReadText(((TsgcSTUNServerSync)state).Response);
      }
      
      if (OnSTUNRequestError != null)
        OnSTUNRequestError(this, ((TsgcSTUNServerSync)state).Socket, Request, Response, ref Accept);
    
      ((TsgcSTUNServerSync)state).Accept = Accept;
    }
    
    /// <summary>
    /// Follows the same flow as DoSTUNRequestSuccess: parse inline or Send to the main thread, then
    /// report Accept through TURNServer_SetAccept.
    /// </summary>
    protected virtual void DoSTUNRequestError(TsgcSocketConnection Socket, String Request, String Response, Boolean Accept)
    {
      if (OnSTUNRequestError == null) return;
      try
      {
        Boolean vAccept = Accept;
        // NoSync, or no captured context, runs the handler on the calling thread.
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcSTUN_Message vRequest = new TsgcSTUN_Message();
          if (Request != null)
          {
            vRequest.ReadText(Request);
          }

          TsgcSTUN_Message vResponse = new TsgcSTUN_Message();
          if (Response != null)
          {
            vResponse.ReadText(Response);
          }
          
          OnSTUNRequestError(this, Socket, vRequest, vResponse, ref vAccept);
        }
        else
        {
          TsgcSTUNServerSync item = new TsgcSTUNServerSync();
          item.Socket = Socket;
          item.Request = Request;
          item.Response = Response;
          item.Accept = Accept;
          // Send blocks until the handler has run, so item.Accept holds its answer.
          MainThreadContext.Send(DoSTUNRequestErrorEvent, item);
          vAccept = item.Accept;
        }

        obriRel.Instance.TURNServer_SetAccept(vAccept, this.ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(E);
      }
    }
    
    protected virtual void OnSTUNRequestErrorEvent([MarshalAs(UnmanagedType.LPWStr)] string Socket, [MarshalAs(UnmanagedType.LPWStr)] string Request, [MarshalAs(UnmanagedType.LPWStr)] string Response, Boolean Accept)
    {
      DoSTUNRequestError(GetSocketConnection(Socket), Request, Response, Accept);
    }
    #endregion
    
    #region OnSTUNRequestAuthorization
    
    public delegate void TsgcSTUNRequestAuthorizationEvent(Object Sender, TsgcSTUN_Message Request, String Username, String Realm, ref String Password);

    public event TsgcSTUNRequestAuthorizationEvent OnSTUNRequestAuthorization;

    /// <summary>
    /// Only Request, Username, Realm and Password are used. Socket stays unset on this path.
    /// </summary>
    private void DoSTUNRequestAuthorizationEvent(Object state)
    {
      String sPassword = ((TsgcSTUNServerSync)state).Password;
      
      TsgcSTUN_Message Request;
      Request = new TsgcSTUN_Message();
      if (((TsgcSTUNServerSync)state).Request != null)
      {
        Request.ReadText(((TsgcSTUNServerSync)state).Request);
      }

      if (OnSTUNRequestAuthorization != null)
        OnSTUNRequestAuthorization(this, Request, ((TsgcSTUNServerSync)state).Username, ((TsgcSTUNServerSync)state).Realm, ref sPassword);
    
      ((TsgcSTUNServerSync)state).Password = sPassword;
    }
    
    /// <summary>
    /// Asks subscribers for the password of a user and realm, then passes the result to the
    /// backend.
    /// </summary>
    protected virtual void DoSTUNRequestAuthorization(String Request, String Username, String Realm, String Password)
    {
      // With no subscriber, TURNServer_SetPassword is never called for this request.
      if (OnSTUNRequestAuthorization == null) return;
      try
      {
        // Starts from the incoming Password, so a handler that does not assign it returns the
        // value unchanged.
        String sPassword = Password;
        if ((NotifyEvents == TwsNotifyEvent.neNoSync) || (MainThreadContext == null))
        {
          TsgcSTUN_Message vRequest = new TsgcSTUN_Message();
          if (Request != null)
          {
            vRequest.ReadText(Request);
          }

          OnSTUNRequestAuthorization(this, vRequest, Username, Realm, ref sPassword);
        }
        else
        {
          TsgcSTUNServerSync item = new TsgcSTUNServerSync();
          item.Request = Request;
          item.Username = Username;
          item.Realm = Realm;
          item.Password = Password;
          // Send is used regardless of whether NotifyEvents asks for synchronous or asynchronous
          // delivery, so the password is set before the next line reads it.
          MainThreadContext.Send(DoSTUNRequestAuthorizationEvent, item);
          sPassword = item.Password;
        }

        // A null password set by a handler is passed on as is.
        obriRel.Instance.TURNServer_SetPassword(sPassword, this.ID);
      }
      catch (Exception E)
      {
        DoExceptionEvent(E);
      }
    }
    
    /// <summary>
    /// Entry point for backend text. Unlike the request events, it builds no socket object.
    /// </summary>
    protected virtual void OnSTUNRequestAuthorizationEvent([MarshalAs(UnmanagedType.LPWStr)] string Request, [MarshalAs(UnmanagedType.LPWStr)] string Username, [MarshalAs(UnmanagedType.LPWStr)] string Realm, [MarshalAs(UnmanagedType.LPWStr)] string Password)
    {
      DoSTUNRequestAuthorization(Request, Username, Realm, Password);
    }
    #endregion
    #endregion
  }
}
