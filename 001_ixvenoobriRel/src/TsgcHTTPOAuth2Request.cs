/*
 * Holds one OAuth2 request as handed over from native code: the request fields, the user
 * credentials and the registered app. ReadText fills everything from a key/value text blob, and a
 * new instance keeps its empty defaults until that call.
 */
using System;
using System.Collections.Generic;

namespace ixveno.obriRel
{

  /// <summary>
  /// Most request fields are read-only to callers and change only through ReadText.
  /// </summary>
  public class TsgcHTTPOAuth2Request
	{

    public class TsgcHTTPOAuth2Authentication
    {

      private string user = "";
      public string User
      {
        get  { return user; }
        set  { user = value; }
      }

      private string password = "";
      public string Password
      {
        get  { return password; }
        set  { password = value; }
      }
    }
		
		/// <summary>
		/// Created in the constructor so ReadText can write User and Password without a null check;
		/// replacing it with null through the setter would make ReadText throw.
		/// </summary>
		private TsgcHTTPOAuth2Authentication authorization;

    private string authorizationCode = "";
    private string client_Id = "";
    private string redirect_URI = "";
    private string response_Type = "";
    private string scope = "";
    private string state = "";

    public TsgcHTTPOAuth2Request() : base()
		{
			authorization = new TsgcHTTPOAuth2Authentication();
      app = new TsgcHTTPOAuthApp();
		}

    public string AuthorizationCode
    {
      get  { return authorizationCode; }
    }

    public string Client_Id
    {
      get  { return client_Id; }
    }

    public string Redirect_URI
    {
      get  { return redirect_URI; }
    }

    public string Response_Type
    {
      get  { return response_Type; }
    }

    public string Scope
    {
      get  { return scope; }
    }

    public string State
    {
      get  { return state; }
    }

    public TsgcHTTPOAuth2Authentication Authorization
    {
      get  { return authorization; }
      set  { authorization = value; }
    }

    public class TsgcHTTPOAuthApp
    {
      private string appName = "";
      private string clientId = "";
      private string clientSecret = "";
      private int expiresIn = 0;
      private string redirectURI = "";
      private bool refreshToken = true;

      public string AppName
      {
        get  { return appName; }
        set  { appName = value; }
      }

      public string ClientId
      {
        get  { return clientId; }
        set  { clientId = value; }
      }

      public string ClientSecret
      {
        get  { return clientSecret; }
        set  { clientSecret = value; }
      }

      public int ExpiresIn
      {
        get  { return expiresIn; }
        set  { expiresIn = value; }
      }

      public string RedirectURI
      {
        get  { return redirectURI; }
        set  { redirectURI = value; }
      }

      public bool RefreshToken
      {
        get  { return refreshToken; }
        set  { refreshToken = value; }
      }
    }

    private TsgcHTTPOAuthApp app;
    public TsgcHTTPOAuthApp App
    {
      get  { return app; }
      set  { app = value; }
    }

    /// <summary>
    /// Null or empty text leaves every field at its default. Otherwise, every key below must be
    /// present, or the Dictionary indexer throws KeyNotFoundException.
    /// </summary>
    protected internal virtual void ReadText(string Text)
    {
      if (System.String.IsNullOrEmpty(Text))
        return;

      Dictionary<string, string> aKeyValue = Helpers.GetDictionary(Text);

      // Each string value goes through Helpers.Base64Decode before it is stored.
      authorizationCode = Helpers.Base64Decode(aKeyValue["OAuth2.AuthorizationCode"]);
      client_Id = Helpers.Base64Decode(aKeyValue["OAuth2.Client_Id"]);
      redirect_URI = Helpers.Base64Decode(aKeyValue["OAuth2.Redirect_URI"]);
      response_Type = Helpers.Base64Decode(aKeyValue["OAuth2.Response_Type"]);
      scope = Helpers.Base64Decode(aKeyValue["OAuth2.Scope"]);
      state = Helpers.Base64Decode(aKeyValue["OAuth2.State"]);

      Authorization.User = Helpers.Base64Decode(aKeyValue["OAuth2.Authentication.User"]);
      Authorization.Password = Helpers.Base64Decode(aKeyValue["OAuth2.Authentication.Password"]);

      app.AppName = Helpers.Base64Decode(aKeyValue["OAuth2.App.AppName"]);
      app.ClientId = Helpers.Base64Decode(aKeyValue["OAuth2.App.ClientId"]);
      app.ClientSecret = Helpers.Base64Decode(aKeyValue["OAuth2.App.ClientSecret"]);
      // ExpiresIn and RefreshToken are parsed as plain text, not Base64. Int32.Parse throws on
      // non-numeric input, and Boolean.Parse accepts only "True" or "False", case-insensitively
      // and ignoring surrounding white space.
      app.ExpiresIn = Int32.Parse(aKeyValue["OAuth2.App.ExpiresIn"]);
      app.RedirectURI = Helpers.Base64Decode(aKeyValue["OAuth2.App.RedirectURI"]);
      app.RefreshToken = Boolean.Parse(aKeyValue["OAuth2.App.RefreshToken"]);
		}
	}
}
