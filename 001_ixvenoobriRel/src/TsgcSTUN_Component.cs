/*
 * Empty layer over TsgcComponentSync_Base; through it the STUN client inherits ID, NotifyEvents
 * and MainThreadContext.
 */
using IdGlobal;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public  class TsgcSTUN_Component : TsgcComponentSync_Base
	{
		#region Create Destroy ...
		public TsgcSTUN_Component() { }
		#endregion
	} // TsgcSTUN_Component
} // namespace
