/*
 * Persists options, pulls embedded files out of binary column values, manages ODBC data sources,
 * logs to the status box, maps column types and builds the welcome panel. GetColumnType reduces a
 * source type name to a small code, which ColConv turns into a column definition for the target in
 * toolStripComboBox1. GetBlobFile searches a byte array for known file signatures, writes the part
 * from the earliest match on and returns its extension. SetWelcome builds buttons from an XML file
 * and wires each to a handler by its numeric code, and Encrypt and Decrypt are a matching pair of
 * key-stream transforms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using Microsoft.Win32;
using ADODB;
using Microsoft.VisualBasic;
using ADOX;

namespace sqlbuilder
{
public partial class Form1 : System.Windows.Forms.Form
{
	public void SaveOptions()
	{
		BinaryWriter binWrt;
		// FileMode.Create overwrites the file; values go out in a fixed order with BinaryWriter's
		// typed, length-prefixed encoding, so reading them back needs the same order and types.
		binWrt = new BinaryWriter(File.Open(Application.StartupPath + "\\options.dat", FileMode.Create));
		try
		{
			// The target and output combo indices come first, then the schema text and every Opt
			// field.
			binWrt.Write(this.toolStripComboBox1.SelectedIndex);
			binWrt.Write(this.toolStripComboBox2.SelectedIndex);
			binWrt.Write(this.toolStripTextBox1.Text);
			binWrt.Write(Opt.base64);
			binWrt.Write(Opt.droptable);
			binWrt.Write(Opt.dateFormat);
			binWrt.Write(Opt.dateTextSize);
			binWrt.Write(Opt.blobFilesPath);
			binWrt.Write(Opt.extractFiles);
			binWrt.Write(Opt.storeBlobFiles);
			binWrt.Write(Opt.restrict);
			binWrt.Write(Opt.filter);
			binWrt.Write(Opt.typeJpg);
			binWrt.Write(Opt.typeBmp);
			binWrt.Write(Opt.typeGif);
			binWrt.Write(Opt.typeTif);
			binWrt.Write(Opt.typeWmf);
			binWrt.Write(Opt.typePng);
			binWrt.Write(Opt.typeDoc);
			binWrt.Write(Opt.typeMp3);
			binWrt.Write(Opt.typeWav);
			binWrt.Write(Opt.typeZip);
			binWrt.Write(Opt.typePdf);
			binWrt.Write(Opt.replaceNull);
			binWrt.Write(Opt.dateFormatMySql);
			binWrt.Write(Opt.MSdateFormat);
			binWrt.Write(Opt.MSdateString);
			binWrt.Write(Opt.dateFormatOracle);
			binWrt.Write(Opt.PGdateOption);
			binWrt.Write(Opt.PGdateFormat);
			binWrt.Write(Opt.PGdateString1);
			binWrt.Write(Opt.PGdateString2);
			binWrt.Write(Opt.Pinput1);
			binWrt.Write(Opt.Pinput2);
			binWrt.Write(Opt.Poutput1);
			binWrt.Write(Opt.Poutput2);
			binWrt.Write(Opt.useado);
			binWrt.Write(Opt.numquotes);
			binWrt.Write(Opt.gostats);
			binWrt.Write(Opt.systbl);
			binWrt.Write(Opt.replace);
			binWrt.Write(Opt.encoding);
			binWrt.Write(Opt.delimiter);
			binWrt.Write(Opt.lang);
			binWrt.Write(Opt.subset);
		}
		finally
		{
			binWrt.Close();
		}
	}

	public string GetBlobFile(byte[] img, string Path, int number)
	{
		long pos;
		MemoryStream imgStrm = null;
		string Ext;
		int x;
		string s, t;
		string sig1 = null, sig2 = null, sig3 = null;
		s = null;
		t = null;
		Ext = null;
		FileStream fs = null;
		string result;

		// The bytes are copied into a stream so the search can move its position back and forth.
		imgStrm = new MemoryStream();
		imgStrm.Write(img, 0, img.Length);
		imgStrm.Position = 0;
		// Find header info
		x = 0;
		// pos holds the offset of the earliest match over all types, -1 while there is none; x
		// runs through the candidate types 1 to 11.
		pos = -1;
		while (x < 11)
		{
			x = x + 1;
			// With Opt.restrict, disabled types are skipped by stepping x on through the chain;
			// when the last type, png, is also disabled the search ends.
			if (Opt.restrict == true)
			{
				if (x == 1 && !Opt.typeJpg) x = 2;
				if (x == 2 && !Opt.typeBmp) x = 3;
				if (x == 3 && !Opt.typeTif) x = 4;
				if (x == 4 && !Opt.typeGif) x = 5;
				if (x == 5 && !Opt.typeWmf) x = 6;
				if (x == 6 && !Opt.typePdf) x = 7;
				if (x == 7 && !Opt.typeDoc) x = 8;
				if (x == 8 && !Opt.typeZip) x = 9;
				if (x == 9 && !Opt.typeWav) x = 10;
				if (x == 10 && !Opt.typeMp3) x = 11;
				if (x == 11 && !Opt.typePng) break;
			}
			// Each case sets a three-byte signature, compared as byteToHex text, and the extension
			// it stands for.
			switch(x)
			{
				case 1:
					sig1 = "FF";
					sig2 = "D8";
					sig3 = "FF";
					s = "jpg";
					break;
				case 2:
					sig1 = "42";
					sig2 = "4D";
					sig3 = "00";
					s = "bmp";
					break;
				case 3:
					sig1 = "49";
					sig2 = "49";
					sig3 = "2A";
					s = "tif";
					break;
				case 4:
					sig1 = "47";
					sig2 = "49";
					sig3 = "46";
					s = "gif";
					break;
				case 5:
					sig1 = "D7";
					sig2 = "CD";
					sig3 = "C6";
					s = "wmf";
					break;
				case 6:
					sig1 = "25";
					sig2 = "50";
					sig3 = "44";
					s = "pdf";
					break;
				case 7:
					sig1 = "D0";
					sig2 = "CF";
					sig3 = "11";
					s = "doc";
					break;
				case 8:
					sig1 = "50";
					sig2 = "4B";
					sig3 = "03";
					s = "zip";
					break;
				case 9:
					sig1 = "52";
					sig2 = "49";
					sig3 = "46";
					s = "wav";
					break;
				case 10:
					sig1 = "49";
					sig2 = "44";
					sig3 = "33";
					s = "mp3";
					break;
				case 11:
					sig1 = "89";
					sig2 = "50";
					sig3 = "4E";
					s = "png";
					break;
			}
			imgStrm.Position = 0;
			// Every type scans the whole stream from the start, while at least two bytes remain.
			while (imgStrm.Position + 1 < imgStrm.Length)
			{
				// find first byte
				t = byteToHex((sbyte)imgStrm.ReadByte());
				if (t == sig1)
				{
					// find next valid byte
					t = byteToHex((sbyte)imgStrm.ReadByte());
					if (t == sig2)
					{
						// find next valid byte
						t = byteToHex((sbyte)imgStrm.ReadByte());
						if (t == sig3)
						{
							// Some types need more bytes after the signature, and the offset
							// subtracted is the count read since the match began: jpg reads the
							// signature, skips three and checks two more, so a match starting at 0
							// leaves the position at 8 and gives pos 0.
							if (x == 1)
							{
								imgStrm.Position = imgStrm.Position + 3;
								t = byteToHex((sbyte)imgStrm.ReadByte());
								if (t == "4A")
								{
									t = byteToHex((sbyte)imgStrm.ReadByte());
									if (t == "46")
									{
										// Only an earlier start replaces pos, so the first match
										// of a type wins and, across types, the smallest offset
										// and its extension.
										if (pos == -1)
										{
											pos = imgStrm.Position - 8;
											Ext = s;
										}
										else if (pos > (imgStrm.Position - 8))
										{
											pos = imgStrm.Position - 8;
											Ext = s;
										}
									}
								}
							}
							else if (x == 6)
							{
								// This byte, like the extra ones for doc, zip and png, adds one to
								// the three signature bytes, so the start lies 4 bytes back.
								t = byteToHex((sbyte)imgStrm.ReadByte());
								if (t == "46")
								{
									if (pos == -1)
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
									else if (pos > (imgStrm.Position - 4))
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
								}
							}
							else if (x == 7)
							{
								t = byteToHex((sbyte)imgStrm.ReadByte());
								if (t == "E0")
								{
									if (pos == -1)
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
									else if (pos > (imgStrm.Position - 4))
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
								}
							}
							else if (x == 8)
							{
								t = byteToHex((sbyte)imgStrm.ReadByte());
								if (t == "04")
								{
									if (pos == -1)
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
									else if (pos > (imgStrm.Position - 4))
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
								}
							}
							else if (x == 9)
							{
								// wav checks one byte, skips four and checks two more: 3 + 1 + 4 +
								// 2 = 10 bytes back to the start.
								t = byteToHex((sbyte)imgStrm.ReadByte());
								if (t == "46")
								{
									imgStrm.Position = imgStrm.Position + 4;
									t = byteToHex((sbyte)imgStrm.ReadByte());
									if (t == "57")
									{
										t = byteToHex((sbyte)imgStrm.ReadByte());
										if (t == "41")
										{
											if (pos == -1)
											{
												pos = imgStrm.Position - 10;
												Ext = s;
											}
											else if (pos > (imgStrm.Position - 10))
											{
												pos = imgStrm.Position - 10;
												Ext = s;
											}
										}
									}
								}
							}
							else if (x == 11)
							{
								t = byteToHex((sbyte)imgStrm.ReadByte());
								if (t == "47")
								{
									if (pos == -1)
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
									else if (pos > (imgStrm.Position - 4))
									{
										pos = imgStrm.Position - 4;
										Ext = s;
									}
								}
							}
							else
							{
								// The remaining types need only the signature, so the start lies 3
								// bytes back.
								if (pos == -1)
								{
									pos = imgStrm.Position - 3;
									Ext = s;
								}
								else if (pos > (imgStrm.Position - 3))
								{
									pos = imgStrm.Position - 3;
									Ext = s;
								}
							}
						}
						else if (sig3 == "00")
						{
							// Only the bmp signature ends in 00, and this branch accepts any third
							// byte for it, so bmp matches on its first two bytes.
							if (pos == -1)
							{
								pos = imgStrm.Position - 3;
								Ext = s;
							}
							else if (pos > (imgStrm.Position - 3))
							{
								pos = imgStrm.Position - 3;
								Ext = s;
							}
						}
					}
					else if (t == sig1)
					{
						// A second byte equal to sig1 may begin a new match, so the stream steps
						// back one to reread it; there is no such step after the third byte.
						imgStrm.Position = imgStrm.Position - 1;
					}
				}
			}
		}
		// Opt.filter drops the result when the earliest match is of a disabled type, even if an
		// enabled type matched later, as only the earliest is kept.
		if (Opt.filter == true)
		{
			if (Ext == "jpg" && !Opt.typeJpg) pos = -1;
			if (Ext == "bmp" && !Opt.typeBmp) pos = -1;
			if (Ext == "gif" && !Opt.typeGif) pos = -1;
			if (Ext == "tif" && !Opt.typeTif) pos = -1;
			if (Ext == "wmf" && !Opt.typeWmf) pos = -1;
			if (Ext == "png" && !Opt.typePng) pos = -1;
			if (Ext == "doc" && !Opt.typeDoc) pos = -1;
			if (Ext == "mp3" && !Opt.typeMp3) pos = -1;
			if (Ext == "wav" && !Opt.typeWav) pos = -1;
			if (Ext == "zip" && !Opt.typeZip) pos = -1;
			if (Ext == "pdf" && !Opt.typePdf) pos = -1;
		}
		// if position <> -1 then found
		if (pos != -1)
		{
			if (!Directory.Exists(Path))
			{
				Directory.CreateDirectory(Path);
			}
			// The file is named after the row number and overwrites any earlier one.
			fs = new FileStream(Path + "\\" + number.ToString() + "." + Ext, FileMode.Create);
			try
			{
				// Bytes before the match are dropped: a signature at offset 78 in a 1000-byte
				// value gives a 922-byte file.
				fs.Write(imgStrm.ToArray(), Convert.ToInt32(pos),Convert.ToInt32(imgStrm.Length) - Convert.ToInt32(pos));
			}
			finally
			{
				fs.Close();
			}
		}
		// An empty result tells SqlValue to write NULL.
		if (pos != -1) result = Ext; else result = "";
		return result;

	}
	public void ConfigOdbc(int Delete)
	{
		RegistryKey odbckey, driverkey = null;
		odbckey = null;
		string strValue = null;
		// Only a DSN node (level 1) is handled, and deleting asks for confirmation first.
		if (this.treeView1.SelectedNode != null && this.treeView1.SelectedNode.Level == 1)
		{
			if (Delete == 1 && MessageBox.Show((this.langset.MsgAreYouSure + this.treeView1.SelectedNode.Text) + " ?", "SQL Script Builder", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			try
			{
				driverkey = Registry.LocalMachine;
				odbckey = driverkey.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ODBC Data Sources");
				// The driver name comes from the DSN's value under the machine-wide ODBC Data
				// Sources key; a DSN not listed there makes GetValue return null, and the ToString
				// throws into the catch, which shows its message.
				strValue = odbckey.GetValue(this.treeView1.SelectedNode.Text).ToString();
				if (Delete == 1)
				{
					// The request code differs between deleting and configuring; a nonzero return
					// is taken as success and confirmed.
					int ret = Module1.SQLConfigDataSource(this.Handle, 6, strValue, "DSN=" + this.treeView1.SelectedNode.Text);
					if (ret != 0)
					{
						MessageBox.Show(this.langset.MsgDeleted, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				else
				{
					Module1.SQLConfigDataSource(this.Handle, 5, strValue, "DSN=" + this.treeView1.SelectedNode.Text);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				if (odbckey != null)
				{
					odbckey.Close();
				}
				if (driverkey != null)
				{
					driverkey.Close();
				}
			}
		}
	}

	public void AddRichLine(RichTextBox Rich, string S, Color Col)
	{
		if (S.Length > 0)
		{
			// The text length before appending marks where the new text starts, so only that range
			// gets the colour; empty text is skipped.
			int start = Rich.TextLength;
			Rich.AppendText(S);
			Rich.Select(start, S.Length);
			Rich.SelectionColor = Col;
			Rich.DeselectAll();
		}
	}
	public void SetFont(Font CFont)
	{
		int i;
		Form2 tabForm = null;
		for (i = 0; i < this.tabControl1.TabPages.Count; i++)
		{
			// Every tab page is cast to Form2, so a page of another kind would throw
			// InvalidCastException.
			tabForm = (Form2)this.tabControl1.TabPages[i].Form;
			tabForm.richTextBox1.Font = CFont;
		}
		this.richTextBox1.Font = CFont;
	}
	public void SetEncoding()
	{
		int i;
		Form2 tabForm = null;
		for (i = 0; i < this.tabControl1.TabPages.Count; i++)
		{
			tabForm = (Form2)this.tabControl1.TabPages[i].Form;
			// Keeps open tabs in step with Opt.encoding, the same index AddDoc gives a new tab.
			tabForm.SaveEncoding = Opt.encoding;
		}
	}

	public string ColConv(int Lang, int ColumnType, string Precision, string Nullable, bool isPK)
	{
		string s1 = null;
		// Precision arrives as text and is parsed here; AddDoc sends 0 for a missing or oversized
		// size, which the text and blob branches treat as their largest form, and non-numeric text
		// throws FormatException.
		int p = Convert.ToInt32(Precision);
		string result = null;
		// The target is read from toolStripComboBox1; for an index outside 0 to 4 no type is set,
		// and the result is empty or just PRIMARY KEY.
		switch(ColumnType)
		{
			case 1:
				// Text sizes up to 255, 8000, 4000, 254 and 254 keep their length for targets 0 to
				// 4; larger or zero sizes take the long or maximum form, e.g. 300 on target 0
				// gives longtext and 50 gives varchar (50).
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						if (p > 255)
						{
							s1 = "longtext";
						}
						else if (p > 0)
						{
							s1 = "varchar (" + Precision + ")";
						}
						else
						{
							s1 = "longtext";
						}
						break;
					case 1:
						if (p > 8000 || p <= 0)
						{
							s1 = "[varchar] (8000)";
						}
						else if (p > 0)
						{
							s1 = "[varchar] (" + Precision + ")";
						}
						break;
					case 2:
						if (p > 4000 || p <= 0)
						{
							s1 = "nvarchar2(4000)";
						}
						else
						{
							s1 = "nvarchar2(" + Precision + ")";
						}
						break;
					case 3:
						if (p > 254 || p <= 0)
						{
							s1 = "longvarchar";
						}
						else
						{
							s1 = "char(" + Precision + ")";
						}
						break;
					case 4:
						if (p > 254 || p <= 0)
						{
							s1 = "text";
						}
						else
						{
							s1 = "character(" + Precision + ")";
						}
						break;
				}
				break;
			case 2:
				// Integers are sized by precision: on target 0, 10 gives int (10) and 19 gives
				// bigint (20); target 1 picks tinyint up to 3, smallint up to 5 and int up to 10.
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						if (p < 7)
						{
							s1 = "smallint (" + Precision + ")";
						}
						else if (p < 12)
						{
							s1 = "int (" + Precision + ")";
						}
						else
						{
							s1 = "bigint (20)";
						}
						break;
					case 1:
						if (p <= 3)
						{
							s1 = "[tinyint]";
						}
						else if (p <= 5)
						{
							s1 = "[smallint]";
						}
						else if (p <= 10)
						{
							s1 = "[int]";
						}
						else
						{
							s1 = "[bigint]";
						}
						break;
					case 2:
						s1 = "number";
						break;
					case 3:
						if (p <= 5)
						{
							s1 = "smallint";
						}
						else if (p <= 10)
						{
							s1 = "integer";
						}
						else
						{
							s1 = "bigint";
						}
						break;
					case 4:
						if (p <= 5)
						{
							s1 = "smallint";
						}
						else if (p <= 10)
						{
							s1 = "integer";
						}
						else
						{
							s1 = "bigint";
						}
						break;
				}
				break;
			case 3:
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						s1 = "double";
						break;
					case 1:
						s1 = "[float]";
						break;
					case 2:
						s1 = "number";
						break;
					case 3:
						s1 = "double";
						break;
					case 4:
						s1 = "decimal";
						break;
				}
				break;
			case 4:
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						s1 = "bool";
						break;
					case 1:
						s1 = "[bit]";
						break;
					case 2:
						s1 = "number(1)";
						break;
					case 3:
						s1 = "bit";
						break;
					case 4:
						s1 = "boolean";
						break;
				}
				break;
			case 5:
				if (this.toolStripComboBox1.SelectedIndex == 0)
				{
					// With files extracted and not stored, the column holds the file path text
					// SqlValue writes instead of the bytes, so every target gets a short text
					// type.
					if (Opt.extractFiles == true && !Opt.storeBlobFiles)
					{
						s1 = "varchar (255)";
					}
					else if (p > 0 && p < 256)
					{
						s1 = "tinyblob";
					}
					else
					{
						s1 = "longblob";
					}
				}
				else if (this.toolStripComboBox1.SelectedIndex == 1)
				{
					if (Opt.extractFiles == true && !Opt.storeBlobFiles)
					{
						s1 = "[varchar] (255)";
					}
					else
					{
						s1 = "[varbinary] (max)";
					}
				}
				else if (this.toolStripComboBox1.SelectedIndex == 2)
				{
					if (Opt.extractFiles == true && !Opt.storeBlobFiles)
					{
						s1 = "varchar2(255)";
					}
					else
					{
						s1 = "bfile";
					}
				}
				else if (this.toolStripComboBox1.SelectedIndex == 3)
				{
					if (Opt.extractFiles == true && !Opt.storeBlobFiles)
					{
						s1 = "varchar(254)";
					}
					else
					{
						s1 = "longvarbinary";
					}
				}
				else if (this.toolStripComboBox1.SelectedIndex == 4)
				{
					if (Opt.extractFiles == true && !Opt.storeBlobFiles)
					{
						s1 = "character(255)";
					}
					else
					{
						s1 = "oid";
					}
				}
				break;
			case 6:
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						// dateFormat 0 stores dates as text of Opt.dateTextSize characters,
						// matching SqlValue, which then writes them as quoted text; target 1 names
						// its date type with MSdateString.
						if (Opt.dateFormat != 0)
						{
							s1 = "date";
						}
						else
						{
							s1 = "varchar (" + Opt.dateTextSize + ")";
						}
						break;
					case 1:
						if (Opt.dateFormat != 0)
						{
							s1 = "[" + Opt.MSdateString + "]";
						}
						else
						{
							s1 = "[varchar] (" + Opt.dateTextSize + ")";
						}
						break;
					case 2:
						if (Opt.dateFormat != 0)
						{
							s1 = "date";
						}
						else
						{
							s1 = "nvarchar2(" + Opt.dateTextSize + ")";
						}
						break;
					case 3:
						if (Opt.dateFormat != 0)
						{
							s1 = "date";
						}
						else
						{
							s1 = "char(" + Opt.dateTextSize + ")";
						}
						break;
					case 4:
						if (Opt.dateFormat != 0)
						{
							s1 = "date";
						}
						else
						{
							s1 = "character(" + Opt.dateTextSize + ")";
						}
						break;
				}
				break;
			case 7:
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						// Date-time columns follow the same rule, with timestamp in place of date.
						if (Opt.dateFormat != 0)
						{
							s1 = "timestamp";
						}
						else
						{
							s1 = "varchar (" + Opt.dateTextSize + ")";
						}
						break;
					case 1:
						if (Opt.dateFormat != 0)
						{
							s1 = "[" + Opt.MSdateString + "]";
						}
						else
						{
							s1 = "[varchar] (" + Opt.dateTextSize + ")";
						}
						break;
					case 2:
						if (Opt.dateFormat != 0)
						{
							s1 = "timestamp";
						}
						else
						{
							s1 = "nvarchar2(" + Opt.dateTextSize + ")";
						}
						break;
					case 3:
						if (Opt.dateFormat != 0)
						{
							s1 = "timestamp";
						}
						else
						{
							s1 = "char(" + Opt.dateTextSize + ")";
						}
						break;
					case 4:
						if (Opt.dateFormat != 0)
						{
							s1 = "timestamp";
						}
						else
						{
							s1 = "character(" + Opt.dateTextSize + ")";
						}
						break;
				}
				break;
			case 8:
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						s1 = "time";
						break;
					case 1:
						s1 = "[varchar] (20)";
						break;
					case 2:
						s1 = "varchar2(20)";
						break;
					case 3:
						s1 = "time";
						break;
					case 4:
						s1 = "time";
						break;
				}
				break;
			case 9:
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						s1 = "year";
						break;
					case 1:
						s1 = "[varchar] (4)";
						break;
					case 2:
						s1 = "varchar2(4)";
						break;
					case 3:
						s1 = "char(4)";
						break;
					case 4:
						s1 = "character(4)";
						break;
				}
				break;
			case 11:
				// Code 11 becomes 40-character text on every target.
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						s1 = "varchar(40)";
						break;
					case 1:
						s1 = "[varchar] (40)";
						break;
					case 2:
						s1 = "varchar2(40)";
						break;
					case 3:
						s1 = "char(40)";
						break;
					case 4:
						s1 = "character(40)";
						break;
				}
				break;
			case 12:
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						s1 = "double";
						break;
					case 1:
						s1 = "[money]";
						break;
					case 2:
						s1 = "number";
						break;
					case 3:
						s1 = "double";
						break;
					case 4:
						s1 = "decimal";
						break;
				}
				break;
			default:
				// Code 0, given for every type name GetColumnType doesn't recognise, becomes
				// 255-character text.
				switch (this.toolStripComboBox1.SelectedIndex)
				{
					case 0:
						s1 = "varchar (255)";
						break;
					case 1:
						s1 = "[varchar] (255)";
						break;
					case 2:
						s1 = "varchar2(255)";
						break;
					case 3:
						s1 = "varchar(255)";
						break;
					case 4:
						s1 = "character(255)";
						break;
				}
				break;
		}
		result = s1;
		if (isPK == true)
		{
			// PRIMARY KEY and NOT NULL are appended after the type; NOT NULL needs the schema's
			// NULLABLE text to be exactly 0.
			result = result + " PRIMARY KEY";
		}
		switch (this.toolStripComboBox1.SelectedIndex)
		{
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
				if (Nullable == "0")
				{
					result = result + " NOT NULL";
				}
				break;
		}
		return result;
	}

	public int GetColumnType(string TypeName)
	{
		int result = 99;

		// Tests run in order and the first hit wins, so CHAR or TEXT anywhere decides first:
		// VARCHAR and LONGTEXT give 1, BIGINT and COUNTER give 2, DOUBLE PRECISION gives 3,
		// LONGBLOB gives 5. Only all-upper or all-lower spellings (and Int) match, so Char gives
		// 0.
		if (TypeName.Contains("CHAR") || TypeName.Contains("char") || TypeName.Contains("TEXT") || TypeName.Contains("text"))
		{
			result = 1;
		}
		else if (TypeName.Contains("BIT") || TypeName.Contains("bit") || TypeName.Contains("BOOL") || TypeName.Contains("bool"))
		{
			result = 4;
		}
		else if (TypeName.Contains("INT") || TypeName.Contains("int") || TypeName.Contains("Int") || TypeName.Contains("IDENTITY") || TypeName.Contains("COUNTER")  || TypeName.Contains("counter"))
		{
			result = 2;
		}
		else if (TypeName.Contains("REAL") || TypeName.Contains("numeric") || TypeName.Contains("real") || TypeName.Contains("NUMERIC") || TypeName.Contains("float") || TypeName.Contains("FLOAT") || TypeName.Contains("DOUBLE")  || TypeName.Contains("double") || TypeName.Contains("DECIMAL") || TypeName.Contains("decimal"))
		{
			result = 3;
		}
		else if (TypeName.Contains("LOB") || TypeName.Contains("lob") || TypeName.Contains("IMAGE") || TypeName.Contains("image") || TypeName.Contains("BINARY")  || TypeName.Contains("binary"))
		{
			result = 5;
		}
		else if (TypeName == "date" || TypeName == "DATE")
		{
			// Date (6) and time (8) need the whole name to match; 6 is what SqlValue reads as a
			// date-only column.
			result = 6;
		}
		else if (TypeName.Contains("DATETIME") || TypeName.Contains("datetime")  || TypeName.Contains("TIMESTAMP") || TypeName.Contains("timestamp"))
		{
			// DATETIME and TIMESTAMP give 7 wherever they appear in the name.
			result = 7;
		}
		else if (TypeName == "TIME" || TypeName == "time")
		{
			result = 8;
		}
		else if (TypeName == "YEAR" || TypeName == "year")
		{
			result = 9;
		}
		else if (TypeName == "uniqueidentifier" || TypeName.Contains("guid") || TypeName.Contains("GUID"))
		{
			result = 11;
		}
		else if (TypeName.Contains("MONEY") || TypeName.Contains("money") || TypeName.Contains("CURRENCY") || TypeName.Contains("currency"))
		{
			result = 12;
		}
		else result = 0;
		return result;
	}
	public void SetWelcome(string path)
	{
		int i;
		System.Windows.Forms.Button button;
		System.Windows.Forms.Label label;
		EventHandler ev;
		XmlDocument myXmlDocument = null;
		int s;
		XmlNodeList infos, captions, codes;
		label = null;
		ev = null;
		button = null;
		// An empty or missing path falls back to welcome.xml in the startup folder.
		if (path == "")
		{
			path = Application.StartupPath + "\\welcome.xml";
		}
		if (!File.Exists(path))
		{
			path = Application.StartupPath + "\\welcome.xml";
		}
		panel1.Controls.Clear();
		myXmlDocument = new XmlDocument();
		myXmlDocument.Load(path);
		// INFO, CAPTION and CODE elements are paired by index, so each INFO needs a CAPTION and a
		// CODE at the same position, and each CODE must be an integer.
		infos = myXmlDocument.GetElementsByTagName("INFO");
		captions = myXmlDocument.GetElementsByTagName("CAPTION");
		codes = myXmlDocument.GetElementsByTagName("CODE");

		for (i = 0; i < infos.Count; i++)
		{
			label = new Label();
			label.Name = "MyLabel" + i;
			label.Text = infos[i].InnerXml;
			label.Height = 55;
			label.Width = 400;
			label.BackColor = Color.Transparent;
			label.Parent = panel1;
			// Each entry takes 110 pixels: the label at 40 + 110i and its button 60 below it.
			label.Location = new Point(50, (i * 110) + 40);
			s = Convert.ToInt32(codes[i].InnerXml);
			// Codes 1 and 2 open option pages 1 and 2, code 3 page 0, code 4 calls ShowOdbc, and
			// any other shows a message that no function is defined.
			switch (s)
			{
				case 1:
					ev = this.But_Code_001;
					break;
				case 2:
					ev = this.But_Code_002;
					break;
				case 3:
					ev = this.But_Code_003;
					break;
				case 4:
					ev = this.But_Code_004;
					break;
				default:
					ev = this.But_Code_000;
					break;
			}
			button = new Button();
			button.Name = "MyButton" + i;
			button.Text = captions[i].InnerXml;
			button.Height = 30;
			button.Width = 240;
			button.Location = new Point(50, (i * 110) + 100);
			button.Parent = panel1;
			button.Click += ev;
		}
		// An empty label fills the slot after the last entry, at 40 + 110 times the entry count.
		label = new Label();
		label.Name = "MyLabel" + i;
		label.Text = " ";
		label.Height = 50;
		label.Width = 400;
		label.BackColor = Color.Transparent;
		label.Parent = panel1;
		label.Location = new Point(50, (i * 110) + 40);
	}
	public void But_Code_000(object sender, EventArgs e)
	{
		MessageBox.Show("No function defined for this code", "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Hand);     
	}
	public void But_Code_001(object sender, EventArgs e)
	{
		ShowOptions(1);
	}
	public void But_Code_002(object sender, EventArgs e)
	{
		ShowOptions(2);
	}
	public void But_Code_003(object sender, EventArgs e)
	{
		ShowOptions(0);
	}
	public void But_Code_004(object sender, EventArgs e)
	{
		ShowOdbc();
	}
	public string Decrypt(string S, ushort Key)
	{
		int i;
		string result = null;

		const int c1 = 52845;
		const int c2 = 22719;
		for (i = 0; i < S.Length; i++)
		{
			// XOR binds looser than the shift, so each char is S[i] ^ (Key >> 8). The key then
			// advances from the input byte, which here is the encrypted one, keeping it in step
			// with Encrypt. An empty input returns null, since result starts null.
			result = result + Convert.ToChar(((byte)S[i]) ^ Key >> 8);
			Key = (ushort)(((byte)S[i] + Key) * c1 + c2);
		}
		return result;
	}
	public string Encrypt(string S, ushort Key)
	{
		int i;
		int c;
		string result = "";

		const int c1 = 52845;
		const int c2 = 22719;
		for (i = 0; i < S.Length; i++)
		{
			c = ((byte)S[i]) ^ Key >> 8;
			result = result + Convert.ToChar(c);
			// The key advances from the output byte, the same byte Decrypt sees, so the two invert
			// each other for chars up to 255; higher chars are cut to their low byte by the cast.
			// With key 256, A (65) becomes 64 and the key becomes 24831: the int product may wrap,
			// but the ushort cast keeps only the low 16 bits, which the wrap leaves unchanged.
			Key = (ushort)((c + Key) * c1 + c2);
		}
		return result;
	}
}
}
