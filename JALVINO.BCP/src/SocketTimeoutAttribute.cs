/*
 * Attribute carrying one integer timeout value, set through its only constructor.
 */
using System;
namespace JALVINO.BCP
{
	public class SocketTimeoutAttribute : Attribute
	{
		public int Timeout
		{
			get;
			set;
		}

		public SocketTimeoutAttribute(int timeout)
		{
			Timeout = timeout;
		}
	}
}
