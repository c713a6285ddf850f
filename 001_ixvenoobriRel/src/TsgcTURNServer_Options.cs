/*
 * Holds TURN server settings and their defaults. The allocation block covers lifetimes, the relay
 * port range, a per-user allocation count and the relay address. The options class groups that
 * block with the fingerprint and software-string switches and STUN server authentication. Its
 * constructor creates both sub-objects, so Allocation and Authentication start non-null. All
 * setters store values exactly as given, with no checks between related values such as MinPort and
 * MaxPort.
 */
using System.ComponentModel;

namespace ixveno.obriRel
{
    public class TsgcTURNServer_Allocation
    {
        /// <summary>
        /// Defaults to 600 seconds (ten minutes), while MaxLifeTime defaults to 3600 seconds (one
        /// hour).
        /// </summary>
        private int defaultLifeTime = 600;
        [Category("DefaultLifeTime"), Description("Default LifeTime in seconds.")]
        public int DefaultLifeTime
        {
            get { return defaultLifeTime; }
            set { defaultLifeTime = value; }
        }

        private int maxLifeTime = 3600;
        [Category("MaxLifeTime"), Description("Max LifeTime in seconds.")]
        public int MaxLifeTime
        {
            get { return maxLifeTime; }
            set { maxLifeTime = value; }
        }

        /// <summary>
        /// Together with MinPort's default of 49152, this gives 49152 to 65535, the dynamic port
        /// range.
        /// </summary>
        private int maxPort = 65535;
        [Category("MaxPort"), Description("Max Port Number.")]
        public int MaxPort
        {
            get { return maxPort; }
            set { maxPort = value; }
        }

        /// <summary>
        /// Starts at 0, and how zero is treated is left to the code that reads this value.
        /// </summary>
        private int maxUserAllocations = 0;
        [Category("MaxUserAllocations"), Description("Max User Allocations")]
        public int MaxUserAllocations
        {
            get { return maxUserAllocations; }
            set { maxUserAllocations = value; }
        }

        private int minPort = 49152;
        [Category("MinPort"), Description("Min Port Number.")]
        public int MinPort
        {
            get { return minPort; }
            set { minPort = value; }
        }


        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string relayIP = "";
        [Category("RelayIP"), Description("Relayed IP Address.")]
        public string RelayIP
        {
            get { return relayIP; }
            set { relayIP = value; }
        }
    }

    public class TsgcTURNServer_Options
    {
        public TsgcTURNServer_Options()
        {
            allocation = new TsgcTURNServer_Allocation();
            authentication = new TsgcSTUNServer_Authentication();
        }

        private bool fingerprint = true;
        [Category("Fingerprint"), Description("Indicates if Fingerprint is enabled.")]
        public bool Fingerprint
        {
            get { return fingerprint; }
            set { fingerprint = value; }
        }

        /// <summary>
        /// Defaults to true here, while the TURN client constructor sets its own Software option to
        /// false.
        /// </summary>
        private bool software = true;
        [Category("Software"), Description("Indicates if Software String is sent.")]
        public bool Software
        {
            get { return software; }
            set { software = value; }
        }

        private TsgcTURNServer_Allocation allocation;
        [Category("Allocation"), Description("TURN Allocation")]
        [Browsable(true)]
        public TsgcTURNServer_Allocation Allocation
        {
            get { return allocation; }
            set { allocation = value; }
        }

        private TsgcSTUNServer_Authentication authentication;
        [Category("Authentication"), Description("TURN Authentication")]
        [Browsable(true)]
        public TsgcSTUNServer_Authentication Authentication
        {
            get { return authentication; }
            set { authentication = value; }
        }
    }

}
