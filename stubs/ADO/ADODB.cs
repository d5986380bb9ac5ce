// Stands in for the ADODB COM interop assembly (Windows OLE DB, absent here): only the members SQL Script Builder calls.
using System;

namespace ADODB
{
	public enum CursorTypeEnum { adOpenKeyset = 1 }
	public enum LockTypeEnum { adLockOptimistic = 3 }
	public enum SchemaEnum { adSchemaPrimaryKeys = 28 }
	public enum StringFormatEnum { adClipString = 2 }
	public enum StreamTypeEnum { adTypeBinary = 1 }
	public enum ConnectModeEnum { adModeUnknown = 0 }
	public enum StreamOpenOptionsEnum { adOpenStreamUnspecified = -1 }

	static class OleDb
	{
		internal static Exception Missing()
		{
			return new NotSupportedException("OLE DB is not available on this machine (no Windows OLE DB provider or Access engine).");
		}
	}

	/// <summary>
	/// Open and OpenSchema always throw NotSupportedException, where ADO would connect or return a
	/// schema recordset. State stays 0, ADO's closed value, so callers never see an open
	/// connection.
	/// </summary>
	public class Connection
	{
		public void Open(string ConnectionString, string UserID, string Password, int Options) { throw OleDb.Missing(); }
		public Recordset OpenSchema(SchemaEnum Schema, object Restrictions, object SchemaID) { throw OleDb.Missing(); }
		public int State { get { return 0; } }
		public void Close() { }
	}

	public class ConnectionClass : Connection { }

	public class Recordset
	{
		public int RecordCount { get { return 0; } }
		public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options) { throw OleDb.Missing(); }
		public string GetString(StringFormatEnum StringFormat, int NumRows, string ColumnDelimeter, string RowDelimeter, string NullExpr) { throw OleDb.Missing(); }
		public void AddNew(object FieldList, object Values) { throw OleDb.Missing(); }
		public void Update(object Fields, object Values) { throw OleDb.Missing(); }
		public void Close() { }
	}

	public class Stream
	{
		public StreamTypeEnum Type;
		public int Size { get { return 0; } }
		public void Open(object Source, ConnectModeEnum Mode, StreamOpenOptionsEnum Options, string UserName, string Password) { throw OleDb.Missing(); }
		public void LoadFromFile(string FileName) { throw OleDb.Missing(); }
		public object Read(int NumBytes) { throw OleDb.Missing(); }
		public void Close() { }
	}
}
