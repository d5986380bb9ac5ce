/*
 * Checks Form1's conversion rules by calling them directly rather than through menus: mapping type
 * names to numeric column types, building a column definition for each of five targets,
 * recognizing BLOB content by its leading bytes and writing it to a file, and reading primary keys
 * from a live source. xUnit builds a new instance for each test, so the field initializers start a
 * fresh Form1 every time. Dispose closes it, restores the options file and deletes the temporary
 * BLOB folder. Options are set directly on f.Opt, so within a test each call sees the options
 * assigned before it.
 */
using System;
using System.Data.Odbc;
using System.IO;
using Xunit;

namespace sqlbuilder.Tests
{
	// The rules the jobs rest on: column types and their conversion per target, BLOB file types, primary keys.
	public class RuleTests : IDisposable
	{
		byte[] saved = File.ReadAllBytes(TestUtil.OptionsFile);
		/// <summary>
		/// A unique temporary folder for written BLOB files, removed in Dispose.
		/// </summary>
		string dir = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid());
		Form1 f = TestUtil.Start();

		public void Dispose()
		{
			f.Close();
			File.WriteAllBytes(TestUtil.OptionsFile, saved);
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
		}

		[Fact]
		public void ColumnTypeByName()
		{
			string[] names = { "VARCHAR", "longtext", "CHAR FOR BIT DATA", "bit", "BOOLEAN", "tinyint", "Integer", "COUNTER",
				"numeric", "DOUBLE PRECISION", "longblob", "varbinary", "image", "date", "DATETIME", "timestamptz", "time",
				"YEAR", "uniqueidentifier", "GUID", "smallmoney", "CURRENCY", "xml", "bytea", "Date" };
			// The two arrays are parallel; note that "date" gives 6 while "Date" gives 0, and
			// names such as xml or bytea also give 0.
			int[] types = { 1, 1, 1, 4, 4, 2, 2, 2, 3, 3, 5, 5, 5, 6, 7, 7, 8, 9, 11, 11, 12, 12, 0, 0, 0 };
			for (int i = 0; i < names.Length; i++)
				Assert.True(types[i] == f.GetColumnType(names[i]), names[i]);
		}

		// ColConv reads the target from toolStripComboBox1 (not from its Lang argument): both are set alike, as callers do.
		void Conv(int type, string size, string nullable, bool pk, params string[] want)
		{
			// t indexes want and is used both as the target argument and as the combo selection,
			// so each Conv call lists its five expected strings in target order.
			for (int t = 0; t < 5; t++)
			{
				f.toolStripComboBox1.SelectedIndex = t;
				Assert.Equal(want[t], f.ColConv(t, type, size, nullable, pk));
			}
		}

		[Fact]
		public void ColumnConvertedPerTarget()
		{
			// With extractFiles off, BLOB columns keep a binary type.
			f.Opt.extractFiles = false;
			Conv(1, "40", "0", true, "varchar (40) PRIMARY KEY NOT NULL", "[varchar] (40) PRIMARY KEY NOT NULL",
				"nvarchar2(40) PRIMARY KEY NOT NULL", "char(40) PRIMARY KEY NOT NULL", "character(40) PRIMARY KEY NOT NULL");
			// A size past a target's text limit switches the type: 9000 becomes longtext in the
			// first target and is capped at 8000 in the second and 4000 in the third.
			Conv(1, "9000", "1", false, "longtext", "[varchar] (8000)", "nvarchar2(4000)", "longvarchar", "text");
			// Integer width picks the type: 3 gives a small type, 10 an int, 19 a bigint written
			// with width 20 in the first target.
			Conv(2, "3", "1", false, "smallint (3)", "[tinyint]", "number", "smallint", "smallint");
			// nullable "0" adds NOT NULL, as it does for the key column above.
			Conv(2, "10", "0", false, "int (10) NOT NULL", "[int] NOT NULL", "number NOT NULL", "integer NOT NULL", "integer NOT NULL");
			Conv(2, "19", "1", false, "bigint (20)", "[bigint]", "number", "bigint", "bigint");
			Conv(3, "15", "1", false, "double", "[float]", "number", "double", "decimal");
			Conv(4, "1", "1", false, "bool", "[bit]", "number(1)", "bit", "boolean");
			Conv(5, "65535", "1", false, "longblob", "[varbinary] (max)", "bfile", "longvarbinary", "oid");
			Conv(8, "8", "1", false, "time", "[varchar] (20)", "varchar2(20)", "time", "time");
			Conv(11, "36", "1", false, "varchar(40)", "[varchar] (40)", "varchar2(40)", "char(40)", "character(40)");
			Conv(12, "19", "1", false, "double", "[money]", "number", "double", "decimal");
			Conv(0, "0", "1", false, "varchar (255)", "[varchar] (255)", "varchar2(255)", "varchar(255)", "character(255)");
			// extracted BLOB files leave their path in the column
			f.Opt.extractFiles = true;
			f.Opt.storeBlobFiles = false;
			// With files extracted but not stored, the fourth target uses 254 where the others use
			// 255.
			Conv(5, "65535", "1", false, "varchar (255)", "[varchar] (255)", "varchar2(255)", "varchar(254)", "character(255)");
			// dateFormat 1 keeps native date types, and MSdateString names the type the second
			// target uses.
			f.Opt.dateFormat = 1;
			f.Opt.MSdateString = "datetime2";
			Conv(6, "10", "1", false, "date", "[datetime2]", "date", "date", "date");
			Conv(7, "19", "1", false, "timestamp", "[datetime2]", "timestamp", "timestamp", "timestamp");
			// dates as text
			f.Opt.dateFormat = 0;
			// dateFormat 0 turns both date types into text columns sized by dateTextSize, ignoring
			// the column's own size of 19.
			f.Opt.dateTextSize = 30;
			for (int type = 6; type <= 7; type++)
				Conv(type, "19", "1", false, "varchar (30)", "[varchar] (30)", "nvarchar2(30)", "char(30)", "character(30)");
		}

		static string[] Exts = { "jpg", "bmp", "gif", "tif", "wmf", "png", "doc", "mp3", "wav", "zip", "pdf" };
		/// <summary>
		/// Sigs[i] is the leading byte pattern that GetBlobFile is expected to recognize as
		/// Exts[i].
		/// </summary>
		static string[] Sigs = { "FFD8FFE000104A464946", "424D3E00", "474946383961", "49492A00", "D7CDC69A", "89504E470D0A1A0A",
			"D0CF11E0A1B11AE1", "49443303", "524946462400000057415645", "504B0304", "255044462D" };

		/// <summary>
		/// Turns a hex string into bytes, two digits per byte; an odd last digit is dropped.
		/// </summary>
		static byte[] Bytes(string hex)
		{
			byte[] b = new byte[hex.Length / 2];
			for (int i = 0; i < b.Length; i++)
				b[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
			return b;
		}

		// Opt.typeJpg ... Opt.typePdf: on for the listed extensions
		void Enable(string exts)
		{
			foreach (string e in Exts)
				typeof(Form1.Options).GetField("type" + char.ToUpper(e[0]) + e.Substring(1)).SetValue(f.Opt, exts.Contains(e));
		}

		[Theory]
		[InlineData(false, false)]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public void BlobFileTypeBySignature(bool restrict, bool filter)
		{
			f.Opt.restrict = restrict;
			f.Opt.filter = filter;
			for (int i = 0; i < Exts.Length; i++)
			{
				// Two bytes before the pattern and two after show the pattern is found past the
				// start of the blob.
				byte[] blob = Bytes("0102" + Sigs[i] + "0707");
				Enable(Exts[i]);
				Assert.Equal(Exts[i], f.GetBlobFile(blob, dir, i));
				// The file is named from the id and extension and holds the blob from the pattern
				// onwards, without the two leading bytes.
				Assert.Equal(Bytes(Sigs[i] + "0707"), File.ReadAllBytes(Path.Combine(dir, i + "." + Exts[i])));
				// With every type but this one enabled, restrict or filter leaves the blob
				// unrecognized and gives "", while with both off the enable flags do not matter.
				Enable(string.Join(",", Exts).Replace(Exts[i], ""));
				Assert.Equal(restrict || filter ? "" : Exts[i], f.GetBlobFile(blob, dir, 100 + i));
			}
		}

		[Fact]
		public void BlobFileFirstSignatureOrNone()
		{
			f.Opt.restrict = false;
			f.Opt.filter = false;
			// Bytes matching no pattern give the empty string.
			Assert.Equal("", f.GetBlobFile(Bytes("0102030405060708"), dir, 1));
			// the first three bytes of a PNG or a JFIF JPEG alone are none, also when the last types are not scanned
			Assert.Equal("", f.GetBlobFile(Bytes("0189504E00000000"), dir, 2));
			f.Opt.restrict = true;
			Enable("jpg");
			Assert.Equal("", f.GetBlobFile(Bytes("01FFD8FF00000000"), dir, 3));
			// The three misses wrote nothing, so the folder was not even created.
			Assert.False(Directory.Exists(dir));
			f.Opt.restrict = false;
			// a PDF holding a JPEG is a PDF
			Assert.Equal("pdf", f.GetBlobFile(Bytes("01" + Sigs[10] + Sigs[0] + "07"), dir, 4));
		}

		[Theory]
		[InlineData("mariadb_test", "", "gen_orders", "id")]
		[InlineData("pg_test", "gen", "customer", "id")]
		[InlineData("mariadb_test", "", "gen_missing", "")]
		public void PrimaryKeysFromIndexes(string dsn, string schema, string table, string keys)
		{
			// Adds a login row for the source; GetPssw then loads it into Username and Password
			// for the connection string.
			f.Passwords.Tables[0].Rows.Add(dsn, "sqltest", "sqltest");
			f.GetPssw(dsn);
			OdbcConnection c = new OdbcConnection("DSN=" + dsn + ";UID=" + f.Username + ";PWD=" + f.Password);
			// Key columns are joined with ":", so a missing table, having no keys, gives the empty
			// string.
			Assert.Equal(keys, string.Join(":", f.GetPKList2(c, schema, table)));
		}
	}
}
