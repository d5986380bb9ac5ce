// Stands in for the ADOX COM interop assembly (the Access engine's catalog, absent here): only the members SQL Script Builder calls.
namespace ADOX
{
	public enum DataTypeEnum { adInteger = 3, adDouble = 5, adCurrency = 6, adDate = 7, adBoolean = 11, adWChar = 130, adLongVarBinary = 205 }
	public enum KeyTypeEnum { adKeyPrimary = 1 }

	/// <summary>
	/// Create, and every indexer and Append below, throws NotSupportedException, where ADOX would
	/// create the database file or reach and add tables, columns and keys.
	/// </summary>
	public class Catalog
	{
		public object ActiveConnection;
		public Tables Tables = new Tables();
		public object Create(string ConnectString) { throw ADODB.OleDb.Missing(); }
	}

	public class CatalogClass : Catalog { }

	public class Tables
	{
		public Table this[object Item] { get { throw ADODB.OleDb.Missing(); } }
		public void Append(object Item) { throw ADODB.OleDb.Missing(); }
	}

	public class Table
	{
		public Catalog ParentCatalog;
		public string Name;
		public Columns Columns = new Columns();
		public Keys Keys = new Keys();
	}

	public class TableClass : Table { }

	public class Columns
	{
		public Column this[object Item] { get { throw ADODB.OleDb.Missing(); } }
		public void Append(object Item, DataTypeEnum Type, int DefinedSize) { throw ADODB.OleDb.Missing(); }
	}

	public class Column
	{
		public Catalog ParentCatalog;
		public string Name;
		public DataTypeEnum Type;
		public int DefinedSize;
		public string RelatedColumn;
		public Properties Properties = new Properties();
	}

	public class ColumnClass : Column { }

	public class Properties
	{
		public Property this[object Item] { get { throw ADODB.OleDb.Missing(); } }
	}

	public class Property
	{
		public object Value;
	}

	public class Keys
	{
		public void Append(object Item, KeyTypeEnum Type, object Column, string RelatedTable, string RelatedColumn) { throw ADODB.OleDb.Missing(); }
	}

	public class Key
	{
		public string Name;
		public KeyTypeEnum Type;
		public string RelatedTable;
		public Columns Columns = new Columns();
	}

	public class KeyClass : Key { }
}
