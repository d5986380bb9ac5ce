// Stands in for the OdbcMetaData.xml resource of Windows' System.Data, which Mono's System.Data lacks (OdbcConnection.GetSchema needs it).
using System;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	sealed class ModuleInitializerAttribute : Attribute { }
}

namespace sqlbuilder
{
	static class OdbcMetaData
	{
		[ModuleInitializer]
		internal static void Init()
		{
			AppDomain.CurrentDomain.ResourceResolve += delegate(object sender, ResolveEventArgs e)
			{
				return e.Name == "System.Data.Odbc.OdbcMetaData.xml" ? typeof(OdbcMetaData).Assembly : null;
			};
		}
	}
}
