/*
 * Holds the ICMP type, code and error data of a TURN ICMP indication. All three start at 0 and are
 * filled by TsgcTURN_ResponseICMPIndication.ReadText.
 */
using IdGlobal;
using System.Security.Cryptography.X509Certificates;
namespace ixveno.obriRel
{
	public class TsgcSTUN_Attribute_ICMP
	{
		#region Variables ...
		private int errorData = 0;
		public int ErrorData
		{
			get { return errorData; }
			set { errorData = value; }
		}
		private int icmpCode = 0;
		public int ICMPCode
		{
			get { return icmpCode; }
			set { icmpCode = value; }
		}
		private int icmpType = 0;
		public int ICMPType
		{
			get { return icmpType; }
			set { icmpType = value; }
		}
		#endregion
	} // TsgcSTUN_Attribute_ICMP
} // namespace
