/*
 * Configuration objects for a TURN client: an allocation with a lifetime in seconds, auto-refresh
 * switches, and a top-level options class that groups them with authentication, fingerprint and
 * software flags. The top-level options own one auto-refresh object, and that object owns one
 * switch object each for allocations, channels and permissions. Every container creates its
 * children in its constructor, so a fresh object has no null members. The setters accept any
 * replacement, including null. The Category, Description and Browsable attributes only control how
 * the properties are grouped and shown in a property grid.
 */
using System;
using System.ComponentModel;

namespace ixveno.obriRel
{
  public class TsgcTURNClient_Allocation
  {
    [Category("LifeTime")]
    [Description("LifeTime in seconds.")]
    public int LifeTime
    {
      get { return lifeTime; }
      set { lifeTime = value; }
    }

    /// <summary>
    /// Defaults to 600, which is ten minutes. No range check is made, so zero or negative values
    /// are stored as given.
    /// </summary>
    private int lifeTime = 600;
  }

  public class TsgcTURNCLientOptions_AutoRefreshAllocations
  {
    [Category("Enabled")]
    [Description("Indicates if AutoRefresh Allocations is Enabled.")]
    public bool Enabled
    {
      get { return enabled; }
      set { enabled = value; }
    }

    private bool enabled = true;
  }

  public class TsgcTURNCLientOptions_AutoRefreshChannels
  {
    [Category("Enabled")]
    [Description("Indicates if AutoRefresh Channels is Enabled.")]
    public bool Enabled
    {
      get { return enabled; }
      set { enabled = value; }
    }

    private bool enabled = true;
  }

  public class TsgcTURNCLientOptions_AutoRefreshPermissions
  {
    [Category("Enabled")]
    [Description("Indicates if AutoRefresh Permissions is Enabled.")]
    public bool Enabled
    {
      get { return enabled; }
      set { enabled = value; }
    }

    private bool enabled = true;
  }

  /// <summary>
  /// The top-level Enabled flag and the three per-item Enabled flags are separate fields that all
  /// start true. Nothing in these classes combines them, so turning the top-level flag off leaves
  /// the per-item values unchanged.
  /// </summary>
  public class TsgcTURNClientOptions_AutoRefresh
  {
    private TsgcTURNCLientOptions_AutoRefreshAllocations allocations;
    private TsgcTURNCLientOptions_AutoRefreshChannels channels;
    private TsgcTURNCLientOptions_AutoRefreshPermissions permissions;
    private bool enabled = true;
    
    /// <summary>
    /// Children are built here, so Allocations, Channels and Permissions are non-null until a
    /// caller assigns another value.
    /// </summary>
    public TsgcTURNClientOptions_AutoRefresh()
    {
      allocations = new TsgcTURNCLientOptions_AutoRefreshAllocations();
      channels = new TsgcTURNCLientOptions_AutoRefreshChannels();
      permissions = new TsgcTURNCLientOptions_AutoRefreshPermissions();
    }
    [Description("AutoRefresh Allocations")]
    [Category("Allocations")]
    [Browsable(true)]
    public TsgcTURNCLientOptions_AutoRefreshAllocations Allocations
    {
      get { return allocations; }
      set { allocations = value; }
    }

    [Description("AutoRefresh Channels")]
    [Category("Channels")]
    [Browsable(true)]
    public TsgcTURNCLientOptions_AutoRefreshChannels Channels
    {
      get { return channels; }
      set { channels = value; }
    }

    [Description("AutoRefresh Permissions")]
    [Category("Permissions")]
    [Browsable(true)]
    public TsgcTURNCLientOptions_AutoRefreshPermissions Permissions
    {
      get { return permissions; }
      set { permissions = value; }
    }

    [Category("Enabled")]
    [Description("Indicates if AutoRefresh is Enabled.")]
    public bool Enabled
    {
      get { return enabled; }
      set { enabled = value; }
    }
  }

  /// <summary>
  /// A new instance turns Fingerprint on and Software off, the opposite of the STUN server defaults
  /// in TsgcSTUNServer_Options.
  /// </summary>
  public class TsgcTURNClient_Options
  {
    private TsgcTURNClient_Allocation allocation;
    private TsgcSTUNClient_Authentication authentication;
    private TsgcTURNClientOptions_AutoRefresh autoRefresh;
    private bool fingerprint = true;
    private bool software = false;
    
    /// <summary>
    /// Creates the allocation, authentication and auto-refresh objects, so a caller can read and
    /// set nested values straight away.
    /// </summary>
    public TsgcTURNClient_Options()
    {
      allocation = new TsgcTURNClient_Allocation();
      authentication = new TsgcSTUNClient_Authentication();
      autoRefresh = new TsgcTURNClientOptions_AutoRefresh();
    }
    
    [Description("TURN Allocation")]
    [Category("Allocation")]
    [Browsable(true)]
    public TsgcTURNClient_Allocation Allocation
    {
      get { return allocation; }
      set { allocation = value; }
    }

    [Description("TURN Authentication")]
    [Category("Authentication")]
    [Browsable(true)]
    public TsgcSTUNClient_Authentication Authentication
    {
      get { return authentication; }
      set { authentication = value; }
    }

    [Description("TURN AutoRefresh")]
    [Category("AutoRefresh")]
    [Browsable(true)]
    public TsgcTURNClientOptions_AutoRefresh AutoRefresh
    {
      get { return autoRefresh; }
      set { autoRefresh = value; }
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
}
