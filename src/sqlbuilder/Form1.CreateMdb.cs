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
		public void CreateMDB(string path, DataSet ds)
		{
			string[] switchon;
			string tableTipus;
			string tableName;
			bool csvtable;
			int i;
			ADOX.DataTypeEnum ColType;
			ADOX.Column Column1;
			DataTable dt;
			ADOX.Table NewTable;
			ADOX.Catalog dbs;
			DataTable schemaTable;
			string[] restrictions1;
			string[] restrictions3;
			string[] restrictions2;
			string[] restrictions4;
			string dsnName;
			int size;
			string des;
			OdbcConnection ODBC;
			string conStr;
			DataColumn dc;

			ODBC = null;
			conStr = null;
			dbs = null;
			dt = null;
			tableTipus = null;
			tableName = null;
			switchon = null;
			restrictions1 = null;
			restrictions2 = null;
			restrictions3 = null;
			schemaTable = null;
			restrictions4 = null;
			NewTable = null;
			dc = null;

			int columnType;
			Color c;
			Guid g;

			bool create;
			Column1 = null;


			// GetPssw runs before Username and Password are read into the connection string.
			GetPssw(this.treeView1.SelectedNode.Text);
			dsnName = this.treeView1.SelectedNode.Text;
			ODBC = new OdbcConnection("DSN=" + dsnName + ";UID=" + Username + ";PWD=" + Password);
			conStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Persist Security Info=False;Jet OLEDB:Engine Type = 5";

			// Catalog.Create makes a new file, so any file already at path is removed first.
			if(File.Exists(path))
			{
				File.Delete(path);
			}

			dbs = new ADOX.CatalogClass();
			dbs.Create(conStr);

			for (IEnumerator enumerator = ds.Tables.GetEnumerator(); enumerator.MoveNext(); )
			{
				dt = (DataTable)enumerator.Current;
				tableTipus = "";
				tableName = "";
				csvtable = false;
				// i indexes schemaTable rows and must restart at zero for each table.
				i = 0;
				// A dotted name such as "dbo.Orders" is split into schema "dbo" and table
				// "Orders", and the Access table becomes "dbo_Orders". Parts after the second dot
				// are ignored.
				if (dt.TableName.Contains("."))
				{
					switchon = dt.TableName.Split('.');
					// Text-file sources keep the full dotted name as the table restriction, so
					// "data.csv" is looked up as is and named "data_csv".
					if (switchon[1] == "csv" || switchon[1] == "asc" || switchon[1] == "tab" || switchon[1] == "txt")
					{
						csvtable = true;
						tableTipus = switchon[0];
						tableName = switchon[1];
						// Restriction order is catalog, schema, table, column. Null leaves that
						// level unfiltered.
						restrictions4 = new string[4];
						restrictions4[0] = null;
						restrictions4[1] = null;
						restrictions4[2] = dt.TableName;
						restrictions4[3] = null;
						restrictions3 = restrictions4;
					}
					else
					{
						tableTipus = switchon[0];
						tableName = switchon[1];
						restrictions2 = new string[4];
						restrictions2[0] = null;
						restrictions2[1] = tableTipus;
						restrictions2[2] = tableName;
						restrictions2[3] = null;
						restrictions3 = restrictions2;
					}
				}
				else
				{
					tableTipus = "";
					tableName = dt.TableName;
					restrictions1 = new string[4];
					restrictions1[0] = null;
					restrictions1[1] = null;
					restrictions1[2] = tableName;
					restrictions1[3] = null;
					restrictions3 = restrictions1;
				}

				schemaTable = new DataTable();

				// The ODBC connection is opened only for the schema query and closed again for
				// each table.
				ODBC.Open();
				try
				{
					schemaTable = ODBC.GetSchema("Columns", restrictions3);
				}
				finally
				{
					ODBC.Close();
				}

				NewTable=new ADOX.TableClass();
				NewTable.ParentCatalog=dbs;
				
				if (tableTipus == "")
				{
					NewTable.Name = tableName;
				}
				else
				{
					NewTable.Name = tableTipus + "_" + tableName;
				}

				create = true;
				for (IEnumerator enumerator2 = dt.Columns.GetEnumerator(); enumerator2.MoveNext(); i++)
				{
					dc = (DataColumn)enumerator2.Current;
					g = dc.DataType.GUID;
					des = g.ToString();
					size = 0;
					create = true;
					// Schema row i is matched to DataColumn i by position, so the ODBC column list
					// must return the same columns in the same order as dt.Columns. In the ODBC
					// Columns result, index 5 is TYPE_NAME and index 6 is COLUMN_SIZE.
					columnType = GetColumnType(schemaTable.Rows[i].ItemArray[5].ToString());
					switch (columnType)
					{
						case 1:
							ColType = ADOX.DataTypeEnum.adWChar;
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
							create = false;
							break;
						case 5:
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
						default:
							ColType = ADOX.DataTypeEnum.adWChar;
							size = 255;
							break;
					}
					Column1 = new ADOX.ColumnClass();
					Column1.ParentCatalog = dbs;
					Column1.Name = dc.ColumnName;
					Column1.Type = ColType;
					// Access text columns hold at most 255 characters, so a source size of 4000 is
					// stored as 255. A size of 0 leaves DefinedSize at its default.
					if (size > 255)
					{
						size = 255;
					}
					if (size > 0)
					{
						Column1.DefinedSize = size;
					}

                    // Empty strings are rejected in every created column. Source rows holding ""
                    // must be mapped to null before they can be loaded.
                    Column1.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

					NewTable.Columns.Append(Column1, ColType, size);
				}
                dbs.Tables.Append(NewTable);

                c = Color.Black;
                AddRichLine(this.richTextBox1, System.DateTime.Now.ToString()+" - Structure of table " + dt.TableName+ " imported.\r\n", c);
                this.richTextBox1.ScrollToCaret();
			}
			((ADODB.Connection)dbs.ActiveConnection).Close();
			dbs = null;
			return;
		}
		
		/// <summary>
		/// Adds a single-column primary key named "PrimaryKey" to an existing table. Returns false
		/// if any step throws, such as a missing table or column, or a table that already has a
		/// primary key.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool AddPrimK(string dbpath, string tbname, string PrimK)
		{

            bool result;
			string _ConnectionString = null;
			
			ADODB.Connection _Connection = null;
			ADOX.Catalog ADOX_catalog = null;
			ADOX.Table T01_Table = null;
			ADOX.Column T01_Column = null;
			ADOX.Key _Key = null;
			
			
			
			
			try
			{
				_ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbpath + ";Jet OLEDB:Engine Type = 5";
				_Connection = new ADODB.ConnectionClass();
                _Connection.Open(_ConnectionString, "", "", 0);
				ADOX_catalog = new ADOX.CatalogClass();
                ADOX_catalog.ActiveConnection = _Connection;

				T01_Table = new ADOX.TableClass();
				T01_Column = new ADOX.ColumnClass();
				_Key = new ADOX.KeyClass();

                T01_Table = ADOX_catalog.Tables[tbname];
                T01_Column = T01_Table.Columns[PrimK]; 
				_Key.Name = "PrimaryKey";
				_Key.Type = ADOX.KeyTypeEnum.adKeyPrimary;
				_Key.RelatedTable = "";
				// The key column reuses the existing column's type and defined size.
				_Key.Columns.Append(PrimK, T01_Column.Type, T01_Column.DefinedSize);
				_Key.Columns[PrimK].RelatedColumn = "";
                T01_Table.Keys.Append((ADOX.Key)_Key, ADOX.KeyTypeEnum.adKeyPrimary, System.Reflection.Missing.Value, "", "");
				_Connection.Close();
	 
			}
			catch (Exception)
			{
				if (_Connection != null && _Connection.State != 0)
					_Connection.Close();
				result = false;
                return result;
			}
			result = true;
			return result;
		}

		public void CreateMDB64(string path, DataSet ds)
		{
			bool csvtable = true;
			string Stipus;
			string tbname;
			string[] switchon;
			string tableTipus;
			string tableName;
			int i;
			DataTable dt;
			string[] pk;
			string[] restrictions1;
			string[] restrictions3;
			string[] restrictions2;
			string[] restrictions4;
			string dsnName;
			int size;
			string des;

			DataTable schemaTable;
			string createDbSQL;
			


			OdbcConnection ODBC = null;
			dt = null;
			
			tableTipus = null;
			tableName = null;
			switchon = null;
			restrictions1 = null;
			restrictions2 = null;
			restrictions3 = null;
			pk = null;
			restrictions4 = null;
			schemaTable = null;
			createDbSQL = null;
			dsnName = null;
			Stipus=null;
			
			tbname=null;

			OleDbCommand OleDBcmd=null;

			DataColumn col2 = null;

			if (System.IO.File.Exists(path))
				System.IO.File.Delete(path);
			// Request 1 with the CREATE_DB attribute makes an empty Access file. The attribute
			// list ends in a NUL terminator, so the trailing "\0" must stay.
			Module1.SQLConfigDataSource(this.Handle, 1, "Microsoft Access Driver (*.mdb, *.accdb)", ("CREATE_DB=" + path + " General\0"));
			GetPssw(this.treeView1.SelectedNode.Text);
			dsnName = this.treeView1.SelectedNode.Text;
			ODBC = new OdbcConnection("DSN=" + dsnName + ";UID=" + Username + ";PWD=" + Password);
			for (IEnumerator enumerator = ds.Tables.GetEnumerator(); enumerator.MoveNext();)
			{
				dt = (DataTable)enumerator.Current;
				tableTipus = "";
				tableName = "";
				csvtable = false;
				if (dt.TableName.Contains("."))
				{
					switchon = dt.TableName.Split('.');
					if (switchon[1] == "csv" || switchon[1] == "asc" || switchon[1] == "tab" || switchon[1] == "txt")
					{
						csvtable = true;
						tableTipus = switchon[0];
						tableName = switchon[1];
						restrictions4 = new string[4];
						restrictions4[0] = null;
						restrictions4[1] = null;
						restrictions4[2] = dt.TableName;
						restrictions4[3] = null;
						restrictions3 = restrictions4;
					}
					else
					{
						tableTipus = switchon[0];
						tableName = switchon[1];
						restrictions2 = new string[4];
						restrictions2[0] = null;
						restrictions2[1] = tableTipus;
						restrictions2[2] = tableName;
						restrictions2[3] = null;
						restrictions3 = restrictions2;
					}
				}
				else
				{
					tableTipus = "";
					tableName = dt.TableName;
					restrictions1 = new string[4];
					restrictions1[0] = null;
					restrictions1[1] = null;
					restrictions1[2] = tableName;
					restrictions1[3] = null;
					restrictions3 = restrictions1;
				}
				schemaTable = new DataTable();
				ODBC.Open();
				try
				{
					schemaTable = ODBC.GetSchema("Columns", restrictions3);
				}
				finally
				{
					ODBC.Close();
				}
				if (tableTipus == "")
				{
					tbname = tableName;
				}
				else
				{
					tbname = tableTipus + "_" + tableName;
				}

				i = 0;
				createDbSQL = "(";
				for (IEnumerator enumerator2 = dt.Columns.GetEnumerator(); enumerator2.MoveNext();)
				{
					col2 = (DataColumn)enumerator2.Current;
					Guid g = col2.DataType.GUID;
					des = g.ToString();
					size = 0;
					bool nof = true;
					// Schema row i must line up with the i-th DataColumn. i is counted up by hand
					// here, because the for header does not advance it.
					switch (GetColumnType(schemaTable.Rows[i].ItemArray[5].ToString()))
					{
						case 1:
							Stipus = "TEXT";
							size = Convert.ToInt32(schemaTable.Rows[i].ItemArray[6].ToString());
							break;
						case 2:
							Stipus = "INT";
							break;
						case 3:
							Stipus = "FLOAT";
							break;
						case 4:
							Stipus = "LOGICAL";
							// Yes/No columns are declared NOT NULL. All other columns allow null.
							nof = false;
							break;
						case 5:
							if (Opt.extractFiles)
							{
								if (Opt.storeBlobFiles)
								{
									Stipus = "IMAGE";
								}
								else
								{
									Stipus = "TEXT";
									size = 255;
								}
							}
							else
							{
								Stipus = "IMAGE";
							}
							break;
						case 6:
							Stipus = "TEXT";
							size = 25;
							break;
						case 7:
							Stipus = "DATETIME";
							break;
						case 8:
							Stipus = "TEXT";
							size = 20;
							break;
						case 9:
							Stipus = "TEXT";
							size = 4;
							break;
						case 11:
							Stipus = "TEXT";
							size = 40;
							break;
						case 12:
							Stipus = "CURRENCY";
							break;
						default:
							Stipus = "TEXT";
							size = 255;
							break;
					}
					i++;

					// As in CreateMDB, text sizes above 255 are capped, for example 1000 becomes
					// TEXT(255).
					if (size > 255)
						size = 255;
					createDbSQL = createDbSQL + "[" + col2.ColumnName + "] " + Stipus;
					if (size > 0)
					{
						createDbSQL = createDbSQL + "(" + size + ")";
					}
					if (!nof)
					{
						createDbSQL += " NOT NULL";
					}
					// Adds a separator after every column but the last. For three columns this
					// gives "[a] TEXT(10), [b] INT, [c] FLOAT".
					if (dt.Columns.Count != i)
					{
						createDbSQL = createDbSQL + ", ";
					}
				}
				// The name is split again to get the schema and table for the key lookup. A
				// text-file table keeps csvtable true and gets no primary key.
				if (dt.TableName.Contains("."))
				{
					pk = dt.TableName.Split('.');
					if (pk[1] == "csv" || pk[1] == "asc" || pk[1] == "tab" || pk[1] == "txt")
					{
						csvtable = true;
					}
					else
					{
						tableTipus = pk[0];
						tableName = pk[1];
					}
				}
				else
				{
					tableTipus = "";
					tableName = dt.TableName;
				}

				
				if (csvtable != true)
				{
					//primary key
					pk = GetPKList2(ODBC, tableTipus, tableName);
					if (Opt.useado)
					{
						string[] pk2 = GetPKList(dsnName, tableTipus, tableName);
						if (pk2.Length > pk.Length)
							pk = pk2;
					}
					if (pk.Length > 0)
					{
						// Only the first key column is used, so a composite key becomes a
						// single-column key. GetPKList replaces GetPKList2's result only when it
						// finds more columns.
						createDbSQL = createDbSQL + ", PRIMARY KEY([" + pk[0] + "])";
						Color c = Color.Black;
						AddRichLine(this.richTextBox1, System.DateTime.Now.ToString() + " - Primary key set for table " + tbname + ".\r\n", c);
					}
				}
				createDbSQL = createDbSQL + ")";
				




				// Each table opens its own OLE DB connection to the new file and closes it after
				// its CREATE TABLE runs.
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
