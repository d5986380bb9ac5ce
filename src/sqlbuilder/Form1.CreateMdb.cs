/*
 * Builds an Access database file at a given path with one empty table for each DataTable in a
 * DataSet. Column names come from the DataTable, and column types come from the column schema of
 * the ODBC data source named by the selected tree node. CreateMDB creates the file and tables
 * through an ADOX catalog. CreateMDB64 creates the file with SQLConfigDataSource and then runs one
 * CREATE TABLE statement per table over OLE DB, including a primary key when one is found.
 * AddPrimK adds a primary key to a table that already exists.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Data.Odbc;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace sqlbuilder
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Any file at path is replaced. Tables get no primary key here; AddPrimK can add one
		/// afterwards.
		/// </summary>
		public void CreateMDB(string path, DataSet ds)
		{
			string[] parts;
			string tableSchema;
			string tableName;
			int i;
			ADOX.DataTypeEnum ColType;
			ADOX.Column Column1;
			ADOX.Table NewTable;
			ADOX.Catalog dbs;
			DataTable schemaTable;
			string[] restrictions;
			string dsnName;
			int size;
			OdbcConnection ODBC;
			string conStr;
			DataColumn dc;

			ODBC = null;
			conStr = null;
			dbs = null;
			tableSchema = null;
			tableName = null;
			parts = null;
			restrictions = null;
			schemaTable = null;
			NewTable = null;
			dc = null;

			int columnType;

			Column1 = null;


			// GetPssw runs on the selected node's text before Username and Password are put into
			// the ODBC connection string, and the same text is used as the DSN name.
			GetPssw(this.treeView1.SelectedNode.Text);
			dsnName = this.treeView1.SelectedNode.Text;
			ODBC = new OdbcConnection("DSN=" + dsnName + ";UID=" + Username + ";PWD=" + Password);
			conStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Persist Security Info=False;Jet OLEDB:Engine Type = 5";

			// The existing file is deleted first, so that Catalog.Create starts from a new
			// database file.
			if(File.Exists(path))
			{
				File.Delete(path);
			}

			dbs = new ADOX.CatalogClass();
			dbs.Create(conStr);

			foreach (DataTable dt in ds.Tables)
			{
				tableSchema = "";
				tableName = "";
				i = 0;
				// "dbo.Orders" becomes schema "dbo" and name "Orders", with restrictions {null,
				// "dbo", "Orders", null}. For a text-file name such as "data.csv", the whole
				// "data.csv" is the table restriction, and the Access table is named "data_csv".
				// Only the first two dot-separated parts are used.
				if (dt.TableName.Contains("."))
				{
					parts = dt.TableName.Split('.');
					if (parts[1] == "csv" || parts[1] == "asc" || parts[1] == "tab" || parts[1] == "txt")
					{
						tableSchema = parts[0];
						tableName = parts[1];
						restrictions = new string[4] { null, null, dt.TableName, null };
					}
					else
					{
						tableSchema = parts[0];
						tableName = parts[1];
						restrictions = new string[4] { null, tableSchema, tableName, null };
					}
				}
				else
				{
					tableSchema = "";
					tableName = dt.TableName;
					restrictions = new string[4] { null, null, tableName, null };
				}

				schemaTable = new DataTable();

				// The connection is opened only for the schema query, and the finally block closes
				// it even if GetSchema throws.
				ODBC.Open();
				try
				{
					schemaTable = ODBC.GetSchema("Columns", restrictions);
				}
				finally
				{
					ODBC.Close();
				}

				NewTable=new ADOX.TableClass();
				NewTable.ParentCatalog=dbs;
				
				if (tableSchema == "")
				{
					NewTable.Name = tableName;
				}
				else
				{
					NewTable.Name = tableSchema + "_" + tableName;
				}

				// i indexes schemaTable.Rows in step with dt.Columns. The schema must return its
				// column rows in the same order, and at least as many rows as the DataTable has
				// columns.
				for (IEnumerator enumerator2 = dt.Columns.GetEnumerator(); enumerator2.MoveNext(); i++)
				{
					dc = (DataColumn)enumerator2.Current;
					size = 0;
					// GetColumnType turns the sixth field of the schema row into a code, and the
					// switch maps that code to an ADOX type.
					columnType = GetColumnType(schemaTable.Rows[i].ItemArray[5].ToString());
					switch (columnType)
					{
						case 1:
							ColType = ADOX.DataTypeEnum.adWChar;
							// For code 1 the size comes from the seventh schema field. For
							// example, 100 stays 100, while 4000 is capped to 255 below.
							size = Convert.ToInt32(schemaTable.Rows[i].ItemArray[6].ToString());
							break;
						case 2:
							ColType = ADOX.DataTypeEnum.adInteger;
							break;
						case 3:
							ColType = ADOX.DataTypeEnum.adDouble;
							break;
						case 4:
							ColType = ADOX.DataTypeEnum.adBoolean;
							break;
						case 5:
							// Code 5 becomes binary unless extractFiles is on and storeBlobFiles
							// is off. In that case it becomes 255-character text.
							if (Opt.extractFiles)
							{
								if (Opt.storeBlobFiles)
								{
									ColType = ADOX.DataTypeEnum.adLongVarBinary;
								}
								else
								{
									ColType = ADOX.DataTypeEnum.adWChar;
									size = 255;
								}
							}
							else
							{
								ColType = ADOX.DataTypeEnum.adLongVarBinary;
							}
							break;
                        case 6:
                            ColType = ADOX.DataTypeEnum.adDate;
                            break;
						case 7:
							ColType = ADOX.DataTypeEnum.adDate;
							break;
						case 8:
							ColType = ADOX.DataTypeEnum.adDate;
							break;
						case 9:
							ColType = ADOX.DataTypeEnum.adWChar;
							size = 4;
							break;
						
                        case 11:
							ColType = ADOX.DataTypeEnum.adWChar;
							size = 40;
							break;
						case 12:
							ColType = ADOX.DataTypeEnum.adCurrency;
							break;
						// Any code without its own case, such as 10, becomes 255-character text.
						default:
							ColType = ADOX.DataTypeEnum.adWChar;
							size = 255;
							break;
					}
					Column1 = new ADOX.ColumnClass();
					Column1.ParentCatalog = dbs;
					Column1.Name = dc.ColumnName;
					Column1.Type = ColType;
					// Text sizes are capped at 255. A size of 0 leaves DefinedSize unset for types
					// with a fixed width.
					if (size > 255)
					{
						size = 255;
					}
					if (size > 0)
					{
						Column1.DefinedSize = size;
					}

                    // Empty strings are rejected in every column created here.
                    Column1.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

					NewTable.Columns.Append(Column1, ColType, size);
				}
                dbs.Tables.Append(NewTable);

                AddRichLine(this.richTextBox1, System.DateTime.Now.ToString()+" - Structure of table " + dt.TableName+ " imported.\r\n", Color.Black);
                this.richTextBox1.ScrollToCaret();
			}
			((ADODB.Connection)dbs.ActiveConnection).Close();
			dbs = null;
			return;
		}
		
		/// <summary>
		/// Opens dbpath with the Jet 4.0 provider and adds a key named "PrimaryKey" on column PrimK
		/// of table tbname. It returns true on success. Any exception, such as a missing table or
		/// column, closes the connection if it is open and returns false.
		/// </summary>
		public bool AddPrimK(string dbpath, string tbname, string PrimK)
		{

			string connectionString = null;
			
			ADODB.Connection connection = null;
			ADOX.Catalog catalog = null;
			ADOX.Table table = null;
			ADOX.Column column = null;
			ADOX.Key key = null;
			
			
			
			
			try
			{
				connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbpath + ";Jet OLEDB:Engine Type = 5";
				connection = new ADODB.ConnectionClass();
                connection.Open(connectionString, "", "", 0);
				catalog = new ADOX.CatalogClass();
                catalog.ActiveConnection = connection;

				key = new ADOX.KeyClass();

                table = catalog.Tables[tbname];
                column = table.Columns[PrimK]; 
				key.Name = "PrimaryKey";
				key.Type = ADOX.KeyTypeEnum.adKeyPrimary;
				key.RelatedTable = "";
				// The key column copies the type and defined size of the existing column.
				key.Columns.Append(PrimK, column.Type, column.DefinedSize);
				key.Columns[PrimK].RelatedColumn = "";
                // Missing.Value is passed for the column argument because the key already holds
                // its column.
                table.Keys.Append(key, ADOX.KeyTypeEnum.adKeyPrimary, System.Reflection.Missing.Value, "", "");
				connection.Close();
	 
			}
			catch (Exception)
			{
				// A state of 0 is the ADO closed state, so the connection is closed only if it was
				// opened.
				if (connection != null && connection.State != 0)
					connection.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Follows the same naming and type mapping as CreateMDB, but writes SQL types. Codes 6 and
		/// 8 become fixed-length text instead of dates, and code 4 gets NOT NULL.
		/// </summary>
		public void CreateMDB64(string path, DataSet ds)
		{
			bool csvtable = true;
			string sqlType;
			string tbname;
			string[] parts;
			string tableSchema;
			string tableName;
			int i;
			string[] pk;
			string[] restrictions;
			string dsnName;
			int size;

			DataTable schemaTable;
			string createDbSQL;
			


			OdbcConnection ODBC = null;
			
			tableSchema = null;
			tableName = null;
			parts = null;
			restrictions = null;
			pk = null;
			schemaTable = null;
			createDbSQL = null;
			dsnName = null;
			sqlType=null;
			
			tbname=null;

			OleDbCommand OleDBcmd=null;


			if (System.IO.File.Exists(path))
				System.IO.File.Delete(path);
			// The attribute string ends in "\0" because SQLConfigDataSource takes a
			// null-terminated attribute list.
			Module1.SQLConfigDataSource(this.Handle, 1, "Microsoft Access Driver (*.mdb, *.accdb)", ("CREATE_DB=" + path + " General\0"));
			GetPssw(this.treeView1.SelectedNode.Text);
			dsnName = this.treeView1.SelectedNode.Text;
			ODBC = new OdbcConnection("DSN=" + dsnName + ";UID=" + Username + ";PWD=" + Password);
			foreach (DataTable dt in ds.Tables)
			{
				tableSchema = "";
				tableName = "";
				// csvtable is reset for each table. Only text-file names set it, and those tables
				// skip the primary key step.
				csvtable = false;
				if (dt.TableName.Contains("."))
				{
					parts = dt.TableName.Split('.');
					if (parts[1] == "csv" || parts[1] == "asc" || parts[1] == "tab" || parts[1] == "txt")
					{
						csvtable = true;
						tableSchema = parts[0];
						tableName = parts[1];
						restrictions = new string[4] { null, null, dt.TableName, null };
					}
					else
					{
						tableSchema = parts[0];
						tableName = parts[1];
						restrictions = new string[4] { null, tableSchema, tableName, null };
					}
				}
				else
				{
					tableSchema = "";
					tableName = dt.TableName;
					restrictions = new string[4] { null, null, tableName, null };
				}
				schemaTable = new DataTable();
				ODBC.Open();
				try
				{
					schemaTable = ODBC.GetSchema("Columns", restrictions);
				}
				finally
				{
					ODBC.Close();
				}
				if (tableSchema == "")
				{
					tbname = tableName;
				}
				else
				{
					tbname = tableSchema + "_" + tableName;
				}

				i = 0;
				// The column list is built inside parentheses and closed after the optional
				// PRIMARY KEY clause.
				createDbSQL = "(";
				foreach (DataColumn col2 in dt.Columns)
				{
					size = 0;
					bool nullable = true;
					// Schema row i must line up with the i-th DataColumn. i is counted up by hand
					// here, because the foreach does not count.
					switch (GetColumnType(schemaTable.Rows[i].ItemArray[5].ToString()))
					{
						case 1:
							sqlType = "TEXT";
							size = Convert.ToInt32(schemaTable.Rows[i].ItemArray[6].ToString());
							break;
						case 2:
							sqlType = "INT";
							break;
						case 3:
							sqlType = "FLOAT";
							break;
						case 4:
							sqlType = "LOGICAL";
							nullable = false;
							break;
						case 5:
							if (Opt.extractFiles)
							{
								if (Opt.storeBlobFiles)
								{
									sqlType = "IMAGE";
								}
								else
								{
									sqlType = "TEXT";
									size = 255;
								}
							}
							else
							{
								sqlType = "IMAGE";
							}
							break;
						case 6:
							sqlType = "TEXT";
							size = 25;
							break;
						case 7:
							sqlType = "DATETIME";
							break;
						case 8:
							sqlType = "TEXT";
							size = 20;
							break;
						case 9:
							sqlType = "TEXT";
							size = 4;
							break;
						case 11:
							sqlType = "TEXT";
							size = 40;
							break;
						case 12:
							sqlType = "CURRENCY";
							break;
						default:
							sqlType = "TEXT";
							size = 255;
							break;
					}
					i++;

					if (size > 255)
						size = 255;
					createDbSQL = createDbSQL + "[" + col2.ColumnName + "] " + sqlType;
					if (size > 0)
					{
						createDbSQL = createDbSQL + "(" + size + ")";
					}
					if (!nullable)
					{
						createDbSQL += " NOT NULL";
					}
					// i has already been incremented, so it equals Count only on the last column.
					// With 3 columns, commas follow the 1st and 2nd.
					if (dt.Columns.Count != i)
					{
						createDbSQL = createDbSQL + ", ";
					}
				}
				// The table name is split again. Text-file names set csvtable, and other names
				// reset schema and name for the key lookup.
				if (dt.TableName.Contains("."))
				{
					pk = dt.TableName.Split('.');
					if (pk[1] == "csv" || pk[1] == "asc" || pk[1] == "tab" || pk[1] == "txt")
					{
						csvtable = true;
					}
					else
					{
						tableSchema = pk[0];
						tableName = pk[1];
					}
				}
				else
				{
					tableSchema = "";
					tableName = dt.TableName;
				}

				
				if (csvtable != true)
				{
					//primary key
					pk = GetPKList2(ODBC, tableSchema, tableName);
					// When Opt.useado is set, the list from GetPKList replaces the one from
					// GetPKList2 if it has more entries.
					if (Opt.useado)
					{
						string[] pk2 = GetPKList(dsnName, tableSchema, tableName);
						if (pk2.Length > pk.Length)
							pk = pk2;
					}
					// Only the first key column is used, so a compound key ends up as a
					// single-column key on its first column.
					if (pk.Length > 0)
					{
						createDbSQL = createDbSQL + ", PRIMARY KEY([" + pk[0] + "])";
						AddRichLine(this.richTextBox1, System.DateTime.Now.ToString() + " - Primary key set for table " + tbname + ".\r\n", Color.Black);
					}
				}
				createDbSQL = createDbSQL + ")";
				




				// Each table gets its own OLE DB connection, and the finally block closes it even
				// if the CREATE TABLE fails.
				string conStr2 = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Persist Security Info=False";
				OleDbConnection OLEDBcon = new OleDbConnection(conStr2);
				OleDBcmd = new OleDbCommand();
				// For example: CREATE TABLE [dbo_Orders] ([Id] INT, [Name] TEXT(50), PRIMARY
				// KEY([Id])).
				OleDBcmd.CommandText = "CREATE TABLE ["+ tbname + "] " + createDbSQL;
				
				OleDBcmd.CommandType = CommandType.Text;
				OleDBcmd.Connection = OLEDBcon;
				
				OLEDBcon.Open();
				try
				{
					OleDBcmd.ExecuteNonQuery();
				}
				finally
				{
					OLEDBcon.Close();
				}
			}
		}
	}
}
