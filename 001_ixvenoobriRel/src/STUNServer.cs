/*
 * Holds STUN server settings as nested plain objects: an authentication group with an overall
 * switch plus long-term and short-term switches, and an alternate-server entry. Every Enabled flag
 * starts false, so both credential kinds and the alternate server stay off until set. The
 * properties only store values and check nothing: not the realm, the nonce time, the address or
 * the port.
 */
using System;
using System.ComponentModel;
namespace ixveno.obriRel
{
	/// <summary>
	/// Long-term defaults are realm "obriRel" and a stale-nonce time of 600 seconds, which is ten
	/// minutes.
	/// </summary>
	public class TsgcSTUNServer_Authentication_LongTermCredentials
	{
		#region Variables ...
		private bool enabled = false;
		[Category("Enabled")]
		[Description("Indicates if Long-Term Credentials is enabled.")]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		private string realm = "obriRel";
		[Category("Realm")]
		[Description("String of the Realm")]
		public string Realm
		{
			get { return realm; }
			set { realm = value; }
		}

		private int staleNonce = 600;
		[Category("StaleNonce")]
		[Description("Stale Nonce in Seconds.")]
		public int StaleNonce
		{
			get { return staleNonce; }
			set { staleNonce = value; }
		}
		#endregion
	} // TsgcSTUNServer_Authentication_LongTermCredentials

	public class TsgcSTUNServer_Authentication_ShortTermCredentials
	{
		#region Variables ...
		private bool enabled = false;
		[Category("Enabled")]
		[Description("Indicates if Short-Term Credentials is enabled.")]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}
		#endregion
	} // TsgcSTUNServer_Authentication_ShortTermCredentials

	/// <summary>
	/// The constructor creates both credential groups, so they are non-null until a caller assigns
	/// null. The Enabled flag of this class is stored apart from the two groups' own flags.
	/// </summary>
	public class TsgcSTUNServer_Authentication
	{
		#region Variables ...
		private TsgcSTUNServer_Authentication_LongTermCredentials longTermCredentials;
		private TsgcSTUNServer_Authentication_ShortTermCredentials shortTermCredentials;
		#endregion

		#region Create Destroy ...
		public TsgcSTUNServer_Authentication()
		{
			longTermCredentials = new TsgcSTUNServer_Authentication_LongTermCredentials();
			shortTermCredentials = new TsgcSTUNServer_Authentication_ShortTermCredentials();
		}
		#endregion

		#region Properties ...
		[Description("STUN Long-Term Credentials")]
		[Category("LongTermCredentials")]
		[Browsable(true)]
		public TsgcSTUNServer_Authentication_LongTermCredentials LongTermCredentials
		{
			get { return longTermCredentials; }
			set { longTermCredentials = value; }
		}

		[Description("STUN Short-Term Credentials")]
		[Category("ShortTermCredentials")]
		[Browsable(true)]
		public TsgcSTUNServer_Authentication_ShortTermCredentials ShortTermCredentials
		{
			get { return shortTermCredentials; }
			set { shortTermCredentials = value; }
		}
		#endregion

		#region Variables ...
		private bool enabled = false;
		[Category("Enabled")]
		[Description("Indicates if Authentication is Enabled.")]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}
		#endregion
	} // TsgcSTUNServer_Authentication

	/// <summary>
	/// Defaults are an empty domain and IP address, the IPv4 family and port 3478. IPAddress is
	/// kept as a string and Port as an int, with no range check.
	/// </summary>
	public class TsgcSTUNServer_AlternateServer
	{
		#region Variables ...
		private string domain = "";
		[Category("Domain")]
		[Description("Alternate Server Domain")]
		public string Domain
		{
			get { return domain; }
			set { domain = value; }
		}

		private bool enabled = false;
		[Category("Enabled")]
		[Description("Indicates if Alternate Server is Enabled.")]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		private TwsIPVersion family = TwsIPVersion.ipV4;
		[Category("Family")]
		[Description("Alternate Server IP Address Family.")]
		public TwsIPVersion Family
		{
			get { return family; }
			set { family = value; }
		}

		private string ipAddress = "";
		[Category("IPAddress")]
		[Description("Alternate Server IP Address.")]
		public string IPAddress
		{
			get { return ipAddress; }
			set { ipAddress = value; }
		}
		private int port = 3478;
		[Category("Port")]
		[Description("Alternate Server Port.")]
		public int Port
		{
			get { return port; }
			set { port = value; }
		}
		#endregion
	} // TsgcSTUNServer_AlternateServer
} // namespace
