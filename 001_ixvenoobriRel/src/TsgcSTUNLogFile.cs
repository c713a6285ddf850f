/*
 * Log-file settings for the STUN client; it adds nothing to the inherited TsgcTCPLogFile_Options.
 */
using IdGlobal;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public  class TsgcSTUNLogFile : TsgcTCPLogFile_Options
	{
		#region Create Destroy ...
		public TsgcSTUNLogFile()
		{
		}
		#endregion
	} // TsgcSTUNLogFile
} // namespace
