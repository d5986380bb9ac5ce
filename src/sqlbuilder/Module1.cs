/*
 * Imports SQLConfigDataSource from odbccp32.dll, the ODBC installer call that configures data
 * sources.
 */
using System;
using System.Runtime.InteropServices;

namespace sqlbuilder
{
	public class Module1
	{
		[DllImport("odbccp32.dll")]
		public static extern int SQLConfigDataSource(IntPtr hwndParent, int fRequest, string lpszDriver, string lpszAttributes);
	}
}
