using System;

namespace Com.MelvoLor.AVI.Writer
{
	/// <summary>
	/// Summary description for AviException.
	/// </summary>
	public class AviException : System.ApplicationException
	{
		/// <summary>
		/// Carries only a message; there is no overload taking an inner exception.
		/// </summary>
		public AviException(string s) : base(s)
		{
		}
	}
}
