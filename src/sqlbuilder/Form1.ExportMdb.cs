/*
 * Copies the tables chosen under the selected ODBC source into a new Access file. Each table is
 * read over ODBC into one shared DataSet, trying several quoting styles for awkward names; when a
 * single table is exported, Form13 can also supply a row range or a filter. CreateMDB64 then
 * builds the file, ADO recordsets append the rows, and AddPrimK sets one key column per table from
 * the source's key lists. Progress, status text and log lines in richTextBox1 are updated on the
 * UI thread throughout, and a user cancel or a failed name ends the export early.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using MdiTabControl;
using System.Threading;
using ADOX;
using ADODB;

namespace sqlbuilder
{
    public partial class Form1 :Form
    {
        #region Generate .mdb extendet functions
        
        /// <summary>
        /// Export to .mdb file with extended options
        /// </summary>
        public void ExportToMDB()
        {
            // The range start and row count are declared once for the whole method, so a range
            // chosen in any quoting attempt is still known when the write phase logs it near the
            // end. Both stay 0 unless radioButton2 was picked.
            int subSetFrom = 0;
            int subSetRows = 0;
            // This is set back to false at the top of each pass of the key loop, so one text-file
            // table never stops the key step for the tables after it.
            bool foundCSVorTXT = false;
            // Once set, subSet is never cleared. A range can only be chosen when a single table is
            // exported, so it always belongs to that table.
            bool subSet = false;
            // Starts as an empty array and is replaced by the result of GetSelTables once the user
            // has picked a target file.
            string[] selectedTables = new string[] { };

            // A cancelled save dialog ends the method at once, before the source is contacted, the
            // progress bar is reset or anything is logged.
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // FileName is the full path chosen in the dialog. The same path is handed to
                // CreateMDB64, used as the ACE data source for writing rows and passed to AddPrimK
                // for every key.
                String fileDir = saveFileDialog2.FileName;

                // treeView1 must have a selected node here. Its text is passed to GetSelTables and
                // GetPssw, and it goes into the DSN of the connection string.
                selectedTables = GetSelTables(treeView1.SelectedNode.Text);
                
                // With no table names there is nothing to read, so no connection is made and no
                // file is created or logged.
                if (selectedTables.Length != 0)
                {
                    // GetPssw runs before the next lines build the connection string from Username
                    // and Password, so it must stay above them.
                    GetPssw(treeView1.SelectedNode.Text);
                    // conName is kept for later use. It names the per-source folder for extracted
                    // binary files and is passed to GetPKList in the key step.
                    String conName = treeView1.SelectedNode.Text;
                    // Example: source Sales with user u and password p gives
                    // DSN=Sales;UID=u;PWD=p. The values are joined as they are, without quoting.
                    String conString = "DSN=" + conName + ";UID=" + Username + ";PWD=" + Password;
                    // The connection is left closed. OdbcDataAdapter.Fill opens a closed
                    // connection for its own call and closes it again, so only the COUNT queries
                    // need the explicit Open and Close pairs below.
                    OdbcConnection myConnection = new OdbcConnection(conString);
                    // The bar restarts at zero for every export, and its maximum is set from the
                    // table count before the first table is read.
                    toolStripProgressBar1.Value = 0;
                    // Each table moves the bar twice, once when it is read and once when it is
                    // written. Example: 3 tables give a maximum of 6.
                    toolStripProgressBar1.Maximum = (selectedTables.Length * 2);
                    // colors[0] is used for every normal log line, and colors[1] only for a
                    // primary key that could not be set.
                    Color[] colors = { Color.Black, Color.Red };
                    // nameParts is shared by the owner.table fallbacks in the read loop and by the
                    // key loop, which splits each name again for itself.
                    string[] nameParts;
                    // All tables go into this one DataSet. They are written to the file only after
                    // every table has been read, so every table is held in memory at once.
                    DataSet myDataSet = new DataSet();
                    // Holds the query of the current attempt. Each fallback rebuilds it in its own
                    // quoting style before adding the dialog's WHERE clause or creating the
                    // adapter.
                    string strSQL = null;
                    AddRichLine(richTextBox1, DateTime.Now + " - Start of generating mdb file... " + Convert.ToString(selectedTables.Length) + " tables to export." + "\r\n", colors[0]);
                    
                    // Tables are read in the order GetSelTables returned them. Every table that is
                    // read becomes a new table in myDataSet, and the write loop later runs over
                    // those tables in the same order.
                    for (int i = 0; i < selectedTables.Length; i++)
                    {
                        // The status text joins two language strings around the current table
                        // name, so the user sees which table is being read.
                        toolStripStatusLabel1.Text = langset.StatusGenerate + selectedTables[i] + langset.StatusAbort;
                        // Refresh repaints the status strip at once. The whole export runs on the
                        // UI thread, so otherwise the form would not redraw until the method ends.
                        statusStrip1.Refresh();
                        
                        // A table name with "$" or a space cannot be used bare. The nested
                        // attempts below try quoting styles in turn: [ ], double quotes,
                        // backticks, single quotes, and then, for dotted names, bracketed and
                        // double-quoted owner.table pairs. The first style the driver accepts is
                        // used.
                        if (selectedTables[i].Contains("$") || selectedTables[i].Contains(" "))
                        {
                            try
                            {
                                // Example: Sheet1$ gives SELECT * FROM [Sheet1$], and Order Items
                                // gives SELECT * FROM [Order Items].
                                strSQL = "SELECT * FROM [" + selectedTables[i] + "]";

                                // The subset dialog is offered only when exactly one table is
                                // selected, checkBox2 is off and Opt.subset is on. With several
                                // tables, every row is always copied.
                                if (selectedTables.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
                                {
                                    // The row count is read first so Form13 can show it before the
                                    // user picks a range or filter.
                                    OdbcCommand countCMD = new OdbcCommand("SELECT COUNT(*) FROM [" + selectedTables[i] + "]", myConnection);
                                    // ExecuteScalar needs an open connection. It is opened only
                                    // for the count and closed again before the dialog is shown,
                                    // so no connection stays open while the user decides.
                                    myConnection.Open();
                                    // The count comes back as an object and is converted to int
                                    // before Form13 is built with it.
                                    Form13 form13 = new Form13(this, Convert.ToInt32(countCMD.ExecuteScalar()));
                                    myConnection.Close();

                                    // The range and filter values are read from the dialog's
                                    // controls after it closes, and only when it returns OK.
                                    if (form13.ShowDialog() == DialogResult.OK)
                                    {
                                        // radioButton2 and radioButton3 are tested separately.
                                        // When neither is checked, the query stays unfiltered and
                                        // the whole table is read.
                                        if (form13.radioButton2.Checked == true)
                                        {
                                            // The first row from the dialog is 1-based and becomes
                                            // a 0-based start here. The count is the last row
                                            // minus that start. Example: from 11 to 20 gives
                                            // subSetFrom 10 and subSetRows 10, which is rows 11 to
                                            // 20.
                                            subSetFrom = Convert.ToInt32(form13.textBox1.Text) - 1;
                                            subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom;
                                            // Setting subSet switches the Fill below to the range
                                            // form. It also makes the final log line report the
                                            // range instead of the whole table.
                                            subSet = true;
                                        }
                                        if (form13.radioButton3.Checked == true)
                                        {
                                            // The filter text is appended as the WHERE clause
                                            // exactly as typed.
                                            strSQL = "SELECT * FROM [" + selectedTables[i] + "] WHERE " + form13.textBox3.Text;
                                        }
                                    }
                                    else
                                    {
                                        // Cancelling the dialog ends the whole export before the
                                        // file is created.
                                        return;
                                    }
                                }
                                
                                // The adapter is created only after the dialog, so it runs the
                                // filtered query when radioButton3 supplied a WHERE clause.
                                OdbcDataAdapter adapter = new OdbcDataAdapter(strSQL, myConnection);
                                
                                // Three Fill forms follow, all into the same DataSet and the same
                                // renamed table: a range of rows, the whole result, or the first
                                // five rows when checkBox2 is on.
                                if (checkBox2.Checked == false)
                                {
                                    // Fill skips subSetFrom rows of the result and then keeps at
                                    // most subSetRows. Example: 10 and 10 keep rows 11 to 20, and
                                    // a table of 15 rows keeps rows 11 to 15.
                                    if (subSet == true)
                                    {
                                        toolStripStatusLabel1.Text = langset.StatusWait;
                                        // Update repaints the invalid parts of the form, so the
                                        // wait text appears before Fill blocks the thread.
                                        this.Update();
                                        // The table is stored under its name with spaces replaced
                                        // by underscores. The later ADO write and the primary key
                                        // step both depend on that renamed form.
                                        adapter.Fill(myDataSet, subSetFrom, subSetRows, selectedTables[i].Replace(" ", "_"));
                                    }
                                    else
                                    {
                                        toolStripStatusLabel1.Text = langset.StatusWait;
                                        this.Update();
                                        // Example: a source table named Order Items becomes the
                                        // DataSet table Order_Items. Sheet1$ keeps its name,
                                        // because only spaces are replaced.
                                        adapter.Fill(myDataSet, selectedTables[i].Replace(" ", "_"));
                                    }
                                }
                                else
                                {
                                    toolStripStatusLabel1.Text = langset.StatusWait;
                                    this.Update();
                                    // With checkBox2 on, only the first 5 rows of each table are
                                    // read. A message about this mode is shown at the end.
                                    adapter.Fill(myDataSet, 0, 5, selectedTables[i].Replace(" ", "_"));
                                }
                            }
                            catch (Exception e)
                            {
                                // Any exception in the bracket attempt leads here, whether it came
                                // from the count query, from converting the dialog's numbers or
                                // from the Fill. The double-quote attempt then starts over.
                                try
                                {
                                    // The connection is closed before the next attempt in case the
                                    // failed Fill or count left it open. The next Open would fail
                                    // on an open connection.
                                    strSQL = "SELECT * FROM \"" + selectedTables[i] + "\"";
                                    
                                    if (myConnection != null)
                                    {
                                        // Closing a connection that is already closed has no
                                        // effect, so this line works for failures from both the
                                        // count and the Fill.
                                        myConnection.Close();
                                    }
                                    
                                    // If the bracket attempt already showed Form13 and then
                                    // failed, the dialog is shown again here with the count read
                                    // through double quotes. The new answers replace the earlier
                                    // ones.
                                    if (selectedTables.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
                                    {
                                        // Example: Sheet1$ gives SELECT COUNT(*) FROM "Sheet1$".
                                        OdbcCommand countCMD = new OdbcCommand("SELECT COUNT(*) FROM \"" + selectedTables[i] + "\"", myConnection);
                                        myConnection.Open();
                                        Form13 form13 = new Form13(this, Convert.ToInt32(countCMD.ExecuteScalar()));
                                        myConnection.Close();
                                        
                                        if (form13.ShowDialog() == DialogResult.OK)
                                        {
                                            if (form13.radioButton2.Checked == true)
                                            {
                                                subSetFrom = Convert.ToInt32(form13.textBox1.Text) - 1;
                                                subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom;
                                                subSet = true;
                                            }
                                            if (form13.radioButton3.Checked == true)
                                            {
                                                strSQL = "SELECT * FROM \"" + selectedTables[i] + "\" WHERE " + form13.textBox3.Text;
                                            }
                                        }
                                        else
                                        {
                                            // A cancel in this second dialog also ends the whole
                                            // export. The connection was closed right after the
                                            // count, so nothing stays open.
                                            return;
                                        }
                                    }
                                    
                                    // The same three Fill choices follow under the same renamed
                                    // DataSet table, so the write phase cannot tell which quoting
                                    // style read the table.
                                    OdbcDataAdapter adapter = new OdbcDataAdapter(strSQL, myConnection);
                                    
                                    if (checkBox2.Checked == false)
                                    {
                                        if (subSet == true)
                                        {
                                            toolStripStatusLabel1.Text = langset.StatusWait;
                                            this.Update();
                                            adapter.Fill(myDataSet, subSetFrom, subSetRows, selectedTables[i].Replace(" ", "_"));
                                        }
                                        else
                                        {
                                            toolStripStatusLabel1.Text = langset.StatusWait;
                                            this.Update();
                                            adapter.Fill(myDataSet, selectedTables[i].Replace(" ", "_"));
                                        }
                                    }
                                    else
                                    {
                                        toolStripStatusLabel1.Text = langset.StatusWait;
                                        this.Update();
                                        adapter.Fill(myDataSet, 0, 5, selectedTables[i].Replace(" ", "_"));
                                    }
                                }
                                catch (Exception e2)
                                {
                                    // Reached only when the bracket and the double-quote attempts
                                    // have both failed for this table.
                                    try
                                    {
                                        // Backtick quoting is the third attempt.
                                        strSQL = "SELECT * FROM `" + selectedTables[i] + "`";

                                        if (myConnection != null)
                                        {
                                            myConnection.Close();
                                        }
                                        if (selectedTables.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
                                        {
                                            // Example: Order Items gives SELECT COUNT(*) FROM
                                            // `Order Items`.
                                            OdbcCommand countCMD = new OdbcCommand("SELECT COUNT(*) FROM `" + selectedTables[i] + "`", myConnection);
                                            myConnection.Open();
                                            Form13 form13 = new Form13(this, Convert.ToInt32(countCMD.ExecuteScalar()));
                                            myConnection.Close();
                                            // As in the earlier attempts, cancelling the dialog
                                            // here returns from the method before any file is
                                            // created.
                                            if (form13.ShowDialog() == DialogResult.OK)
                                            {
                                                if (form13.radioButton2.Checked == true)
                                                {
                                                    subSetFrom = Convert.ToInt32(form13.textBox1.Text) - 1;
                                                    subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom;
                                                    subSet = true;
                                                }
                                                if (form13.radioButton3.Checked == true)
                                                {
                                                    strSQL = "SELECT * FROM `" + selectedTables[i] + "` WHERE " + form13.textBox3.Text;
                                                }
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }

                                        // Whichever style succeeds, the table is stored under the
                                        // name with spaces turned into underscores, so later steps
                                        // need not know which attempt worked.
                                        OdbcDataAdapter adapter = new OdbcDataAdapter(strSQL, myConnection);

                                        if (checkBox2.Checked == false)
                                        {
                                            if (subSet == true)
                                            {
                                                toolStripStatusLabel1.Text = langset.StatusWait;
                                                this.Update();
                                                adapter.Fill(myDataSet, subSetFrom, subSetRows, selectedTables[i].Replace(" ", "_"));
                                            }
                                            else
                                            {
                                                toolStripStatusLabel1.Text = langset.StatusWait;
                                                this.Update();
                                                adapter.Fill(myDataSet, selectedTables[i].Replace(" ", "_"));
                                            }
                                        }
                                        else
                                        {
                                            toolStripStatusLabel1.Text = langset.StatusWait;
                                            this.Update();
                                            adapter.Fill(myDataSet, 0, 5, selectedTables[i].Replace(" ", "_"));
                                        }
                                    }
                                    catch (Exception e3)
                                    {
                                        // Reached after the bracket, double-quote and backtick
                                        // attempts have all failed.
                                        try
                                        {
                                            // Single-quote quoting is the last attempt for names
                                            // without an owner part.
                                            strSQL = "SELECT * FROM '" + selectedTables[i] + "'";

                                            if (myConnection != null)
                                            {
                                                myConnection.Close();
                                            }
                                            if (selectedTables.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
                                            {
                                                // Example: Sheet1$ gives SELECT COUNT(*) FROM
                                                // 'Sheet1$'.
                                                OdbcCommand countCMD = new OdbcCommand("SELECT COUNT(*) FROM '" + selectedTables[i] + "'", myConnection);
                                                myConnection.Open();
                                                Form13 form13 = new Form13(this, Convert.ToInt32(countCMD.ExecuteScalar()));
                                                myConnection.Close();
                                                if (form13.ShowDialog() == DialogResult.OK)
                                                {
                                                    if (form13.radioButton2.Checked == true)
                                                    {
                                                        subSetFrom = Convert.ToInt32(form13.textBox1.Text) - 1;
                                                        subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom;
                                                        subSet = true;
                                                    }
                                                    if (form13.radioButton3.Checked == true)
                                                    {
                                                        // With a filter, the WHERE text follows the closing
                                                        // single quote. Example: Sheet1$ with filter Qty > 5
                                                        // gives SELECT * FROM 'Sheet1$' WHERE Qty > 5.
                                                        strSQL = "SELECT * FROM '" + selectedTables[i] + "' WHERE " + form13.textBox3.Text;
                                                    }
                                                }
                                                else
                                                {
                                                    return;
                                                }
                                            }

                                            OdbcDataAdapter adapter = new OdbcDataAdapter(strSQL, myConnection);

                                            if (checkBox2.Checked == false)
                                            {
                                                if (subSet == true)
                                                {
                                                    toolStripStatusLabel1.Text = langset.StatusWait;
                                                    this.Update();
                                                    adapter.Fill(myDataSet, subSetFrom, subSetRows, selectedTables[i].Replace(" ", "_"));
                                                }
                                                else
                                                {
                                                    toolStripStatusLabel1.Text = langset.StatusWait;
                                                    this.Update();
                                                    adapter.Fill(myDataSet, selectedTables[i].Replace(" ", "_"));
                                                }
                                            }
                                            else
                                            {
                                                toolStripStatusLabel1.Text = langset.StatusWait;
                                                this.Update();
                                                adapter.Fill(myDataSet, 0, 5, selectedTables[i].Replace(" ", "_"));
                                            }
                                        }
                                        catch (Exception e4)
                                        {
                                            // Only dotted names get the owner.table attempts. Any
                                            // other name ends the export with a message at this
                                            // point.
                                            if (selectedTables[i].Contains("."))
                                            {
                                                // Only the first two dot-separated parts are used.
                                                // Any further parts are ignored.
                                                nameParts = selectedTables[i].Split('.');
                                                // Example: dbo.Order Items splits into dbo and Order
                                                // Items, which gives SELECT * FROM [dbo].[Order
                                                // Items].
                                                try
                                                {
                                                    strSQL = "SELECT * FROM [" + nameParts[0] + "].[" + nameParts[1] + "]";

                                                    if (myConnection != null)
                                                    {
                                                        myConnection.Close();
                                                    }
                                                    // The subset dialog is offered again under the same
                                                    // single-table rule, now with the row count read
                                                    // through the bracketed owner.table name.
                                                    if (selectedTables.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
                                                    {
                                                        // Example: dbo.Order Items gives SELECT COUNT(*)
                                                        // FROM [dbo].[Order Items].
                                                        OdbcCommand countCMD = new OdbcCommand("SELECT COUNT(*) FROM [" + nameParts[0] + "].[" + nameParts[1] + "]", myConnection);
                                                        myConnection.Open();
                                                        Form13 form13 = new Form13(this, Convert.ToInt32(countCMD.ExecuteScalar()));
                                                        myConnection.Close();
                                                        if (form13.ShowDialog() == DialogResult.OK)
                                                        {
                                                            if (form13.radioButton2.Checked == true)
                                                            {
                                                                subSetFrom = Convert.ToInt32(form13.textBox1.Text) - 1;
                                                                subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom;
                                                                subSet = true;
                                                            }
                                                            if (form13.radioButton3.Checked == true)
                                                            {
                                                                strSQL = "SELECT * FROM [" + nameParts[0] + "].[" + nameParts[1] + "] WHERE " + form13.textBox3.Text;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            return;
                                                        }
                                                    }

                                                    OdbcDataAdapter adapter = new OdbcDataAdapter(strSQL, myConnection);

                                                    if (checkBox2.Checked == false)
                                                    {
                                                        if (subSet == true)
                                                        {
                                                            toolStripStatusLabel1.Text = langset.StatusWait;
                                                            this.Update();
                                                            // The DataSet table keeps the dotted name. Dots
                                                            // become underscores only when the Access table is
                                                            // opened for writing.
                                                            adapter.Fill(myDataSet, subSetFrom, subSetRows, selectedTables[i].Replace(" ", "_"));
                                                        }
                                                        else
                                                        {
                                                            toolStripStatusLabel1.Text = langset.StatusWait;
                                                            this.Update();
                                                            // Example: dbo.Order Items is filled into the
                                                            // DataSet table dbo.Order_Items, which the write
                                                            // phase opens as dbo_Order_Items.
                                                            adapter.Fill(myDataSet, selectedTables[i].Replace(" ", "_"));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        toolStripStatusLabel1.Text = langset.StatusWait;
                                                        this.Update();
                                                        adapter.Fill(myDataSet, 0, 5, selectedTables[i].Replace(" ", "_"));
                                                    }
                                                }
                                                catch (Exception e5)
                                                {
                                                    // The last attempt puts owner and table each in
                                                    // double quotes. Example: dbo.Order Items gives
                                                    // SELECT * FROM "dbo"."Order Items".
                                                    try
                                                    {
                                                        strSQL = "SELECT * FROM \"" + nameParts[0] + "\".\"" + nameParts[1] + "\"";

                                                        if (myConnection != null)
                                                        {
                                                            myConnection.Close();
                                                        }
                                                        if (selectedTables.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
                                                        {
                                                            OdbcCommand countCMD = new OdbcCommand("SELECT COUNT(*) FROM \"" + nameParts[0] + "\".\"" + nameParts[1] + "\"", myConnection);
                                                            myConnection.Open();
                                                            Form13 form13 = new Form13(this, Convert.ToInt32(countCMD.ExecuteScalar()));
                                                            myConnection.Close();
                                                            if (form13.ShowDialog() == DialogResult.OK)
                                                            {
                                                                if (form13.radioButton2.Checked == true)
                                                                {
                                                                    subSetFrom = Convert.ToInt32(form13.textBox1.Text) - 1;
                                                                    subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom;
                                                                    subSet = true;
                                                                }
                                                                if (form13.radioButton3.Checked == true)
                                                                {
                                                                    // The filter is appended after the quoted pair
                                                                    // exactly as in every other attempt.
                                                                    strSQL = "SELECT * FROM \"" + nameParts[0] + "\".\"" + nameParts[1] + "\" WHERE " + form13.textBox3.Text;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                return;
                                                            }
                                                        }

                                                        OdbcDataAdapter adapter = new OdbcDataAdapter(strSQL, myConnection);

                                                        if (checkBox2.Checked == false)
                                                        {
                                                            if (subSet == true)
                                                            {
                                                                toolStripStatusLabel1.Text = langset.StatusWait;
                                                                this.Update();
                                                                adapter.Fill(myDataSet, subSetFrom, subSetRows, selectedTables[i].Replace(" ", "_"));
                                                            }
                                                            else
                                                            {
                                                                toolStripStatusLabel1.Text = langset.StatusWait;
                                                                this.Update();
                                                                adapter.Fill(myDataSet, selectedTables[i].Replace(" ", "_"));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            toolStripStatusLabel1.Text = langset.StatusWait;
                                                            this.Update();
                                                            adapter.Fill(myDataSet, 0, 5, selectedTables[i].Replace(" ", "_"));
                                                        }
                                                    }
                                                    catch (Exception e6)
                                                    {
                                                        // Both owner.table forms failed, so the export
                                                        // stops. Tables read so far are never written.
                                                        myConnection.Close();
                                                        // The same message is shown whatever the last
                                                        // exception was.
                                                        MessageBox.Show("Problem with table name with space in it", "SQL Script Builder");
                                                        return;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A name with "$" or a space but no dot that fails
                                                // all four single-name styles ends the export here,
                                                // before CreateMDB64 runs.
                                                myConnection.Close();
                                                MessageBox.Show("Problem with table name with space in it", "SQL Script Builder");
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A name with no "$" or space is used unquoted, with no fallback
                            // attempts. A failure here is not caught by this method.
                            strSQL = "SELECT * FROM " + selectedTables[i];

                            // The same single-table rule as in the quoted branch decides whether
                            // the subset dialog is shown.
                            if (selectedTables.Length == 1 && checkBox2.Checked == false && Opt.subset == true)
                            {
                                // Example: Orders gives SELECT COUNT(*) FROM Orders.
                                OdbcCommand countCMD = new OdbcCommand("SELECT COUNT(*) FROM " + selectedTables[i], myConnection);
                                Form13 form13;
                                myConnection.Open();
                                // The finally closes the connection even when the count throws, so
                                // that exception never leaves it open.
                                try
                                {
                                    form13 = new Form13(this, Convert.ToInt32(countCMD.ExecuteScalar()));
                                }
                                finally
                                {
                                    myConnection.Close();
                                }

                                if (form13.ShowDialog() == DialogResult.OK)
                                {
                                    if (form13.radioButton2.Checked == true)
                                    {
                                        subSetFrom = Convert.ToInt32(form13.textBox1.Text) - 1;
                                        subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom;
                                        subSet = true;
                                    }
                                    if (form13.radioButton3.Checked == true)
                                    {
                                        // Example: Orders with filter Qty > 5 gives SELECT * FROM
                                        // Orders WHERE Qty > 5.
                                        strSQL = "SELECT * FROM " + selectedTables[i] + " WHERE " + form13.textBox3.Text;
                                    }
                                }
                                else
                                {
                                    // Cancelling returns before the adapter is built, so nothing
                                    // of this table is read.
                                    return;
                                }
                            }

                            OdbcDataAdapter adapter = new OdbcDataAdapter(strSQL, myConnection);

                            if (checkBox2.Checked == false)
                            {
                                if (subSet == true)
                                {
                                    toolStripStatusLabel1.Text = langset.StatusWait;
                                    this.Update();
                                    adapter.Fill(myDataSet, subSetFrom, subSetRows, selectedTables[i].Replace(" ", "_"));
                                }
                                else
                                {
                                    toolStripStatusLabel1.Text = langset.StatusWait;
                                    this.Update();
                                    // Names in this branch have no spaces, so Replace leaves them
                                    // unchanged. Dotted names keep their dots until the write
                                    // phase.
                                    adapter.Fill(myDataSet, selectedTables[i].Replace(" ", "_"));
                                }
                            }
                            else
                            {
                                toolStripStatusLabel1.Text = langset.StatusWait;
                                this.Update();
                                adapter.Fill(myDataSet, 0, 5, selectedTables[i].Replace(" ", "_"));
                            }
                        }

                        // Reached only after a Fill has succeeded, since every failing path
                        // returns or throws before this line.
                        AddRichLine(richTextBox1, DateTime.Now + " - Data of table " + selectedTables[i] + " imported." + "\r\n", colors[0]);
                        // ScrollToCaret keeps the newest log line visible after each table.
                        richTextBox1.ScrollToCaret();
                        // This is the first of the two steps each table adds to the bar. The
                        // second comes when the table's rows are written.
                        toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                    }

                    // CreateMDB64 builds the Access file and its tables from the DataSet schema.
                    // The rows are added afterwards.
                    CreateMDB64(fileDir, myDataSet);
                    // This gives a fixed two-second pause between creating the file and opening it
                    // through the ACE OLE DB provider.
                    Thread.Sleep(2000);
                    
                    // Example: target Out.mdb gives Provider=Microsoft.ACE.OLEDB.12.0;Data
                    // Source=Out.mdb;Persist Security Info=False. The ACE provider must therefore
                    // be installed for rows and keys to be written.
                    string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileDir + ";Persist Security Info=False";
                    
                    // When index 1 is chosen in toolStripComboBox2, no rows are written and only
                    // table creation and keys apply. In that case the bar does not reach its
                    // maximum until the end.
                    if (toolStripComboBox2.SelectedIndex != 1)
                    {
                        ADODB.Connection conn = new ADODB.Connection();
                        // The ADO connection opens with an empty user, an empty password and
                        // option 0, and it stays open for all tables.
                        conn.Open(connectionString, "", "", 0);

                        // One Recordset object is reused. It is opened on each table in turn and
                        // closed before the next one.
                        ADODB.Recordset targetTable = new ADODB.Recordset();
                        object[] dataItems;
                        
                        // The loop runs over the DataSet tables, not selectedTables, so it writes
                        // exactly the tables that were read, under their DataSet names.
                        for (int i = 0; i < myDataSet.Tables.Count; i++)
                        {
                            // The table is opened with a keyset cursor and optimistic locking so
                            // AddNew and Update can append rows. Dots in the name become
                            // underscores to match the tables the file was created with.
                            targetTable.Open(myDataSet.Tables[i].TableName.Replace(".", "_"), conn, CursorTypeEnum.adOpenKeyset,
                            LockTypeEnum.adLockOptimistic, 0);
                            // The column names are gathered once per table and passed with every
                            // AddNew. They must stay in the same order as dataItems.
                            object[] columnNames = new object[myDataSet.Tables[i].Columns.Count];

                            // iCols walks the columns in DataSet order, the same order j uses
                            // below, so each name slot lines up with its value slot.
                            int iCols = 0;
                            foreach (DataColumn col in myDataSet.Tables[i].Columns)
                            {
                                columnNames[iCols] = col.ColumnName;
                                iCols = iCols + 1;
                            }
                            
                            // Example: a table of 3 rows and 4 columns makes 3 AddNew calls, each
                            // with the same 4 names and a new array of 4 values.
                            for (int count = 0; count < myDataSet.Tables[i].Rows.Count; count++)
                            {
                                // A fresh array is used for each row. Slots left null mean the
                                // column gets no value, which happens for empty text and for
                                // binary data that was not extracted.
                                dataItems = new object[myDataSet.Tables[i].Columns.Count];
                                // Each column's value is looked up in the DataRow by its position
                                // j.
                                for (int j = 0; j < myDataSet.Tables[i].Columns.Count; j++)
                                {
                                    // Values whose text form is empty, including DBNull, are
                                    // skipped and stay null.
                                    if (myDataSet.Tables[i].Rows[count][j].ToString() != "")
                                    {
                                        // Binary fields are recognised by their ToString text,
                                        // because a byte array prints its type name.
                                        if (myDataSet.Tables[i].Rows[count][j].ToString() == "System.Byte[]")
                                        {
                                            // With Opt.extractFiles off, binary columns are left
                                            // empty in the Access table.
                                            if (Opt.extractFiles)
                                            {
                                                Byte[] BLOB = (Byte[])(myDataSet.Tables[i].Rows[count][j]);
                                                // The files go under the blob folder, then a folder
                                                // per connection, then per table with dots as
                                                // underscores, then per column. Each file is named
                                                // after its row index.
                                                string blobPath = Opt.blobFilesPath + "\\" + conName + "\\" + myDataSet.Tables[i].TableName.Replace(".", "_") + "\\" + columnNames[j].ToString();
                                                // The extension returned is used to rebuild the
                                                // file's path. An empty extension means no file was
                                                // written, and the field stays null.
                                                string fileExt = GetBlobFile(BLOB, blobPath, count);
                                                // Example: blob folder B, source Sales, table
                                                // dbo.Docs, column Img, row index 3 and extension
                                                // jpg give B\Sales\dbo_Docs\Img\3.jpg.
                                                if (fileExt != "")
                                                {
                                                    // In both branches the file name is rebuilt from
                                                    // blobPath, the row index and fileExt, so it must
                                                    // match the name GetBlobFile wrote.
                                                    if (Opt.storeBlobFiles)
                                                    {
                                                        // Type is set to binary before Open, and Open with
                                                        // no source gives an empty stream for LoadFromFile
                                                        // to fill.
                                                        ADODB.Stream objStream = new ADODB.Stream();
                                                        objStream.Type = ADODB.StreamTypeEnum.adTypeBinary;
                                                        objStream.Open(Type.Missing, ADODB.ConnectModeEnum.adModeUnknown, ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified, "", "");
                                                        // With Opt.storeBlobFiles on, the bytes are read
                                                        // back from the written file into the field. The
                                                        // file is then deleted, so only the database keeps
                                                        // the data.
                                                        objStream.LoadFromFile(blobPath + "\\" + Convert.ToString(count) + "." + fileExt);
                                                        // Read with the full Size returns every byte of the
                                                        // loaded file as one value for this column.
                                                        dataItems[j] = objStream.Read(Convert.ToInt32(objStream.Size));
                                                        // The stream is closed before the file is deleted.
                                                        objStream.Close();
                                                        // The row index in the file name counts from 0
                                                        // within the DataSet table. For a range it therefore
                                                        // starts at the first row read, not at subSetFrom.
                                                        if (File.Exists(blobPath + "\\" + Convert.ToString(count) + "." + fileExt))
                                                        {
                                                            File.Delete(blobPath + "\\" + Convert.ToString(count) + "." + fileExt);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the field holds the path of the
                                                        // extracted file instead of the bytes.
                                                        dataItems[j] = blobPath + "\\" + Convert.ToString(count) + "." + fileExt;
                                                    }
                                                }
                                            }
                                        }
                                        else if (myDataSet.Tables[i].Rows[count][j].ToString().Length > 255)
                                        {
                                            // Text longer than 255 characters is cut to its first
                                            // 255. Every non-binary value is written as a string.
                                            dataItems[j] = myDataSet.Tables[i].Rows[count][j].ToString().Substring(0, 255);
                                        }
                                        else
                                        {
                                            // Example: the number 42 is written as the text 42.
                                            // Dates and decimals also go through ToString, so
                                            // their text follows the current culture.
                                            dataItems[j] = myDataSet.Tables[i].Rows[count][j].ToString();
                                        }
                                    }
                                }
                                // Each row is appended and committed one at a time.
                                targetTable.AddNew(columnNames, dataItems);
                                // Update with both arguments missing commits the row just added
                                // before the next row is built.
                                targetTable.Update(Type.Missing, Type.Missing);
                            }
                            
                            // The recordset is closed so that the same object can be opened on the
                            // next table.
                            targetTable.Close();
                            // subSet can be true only when one table was exported, so the range
                            // line always describes that table.
                            if (subSet == false)
                            {
                                AddRichLine(richTextBox1, DateTime.Now + " - Data of table " + myDataSet.Tables[i].TableName.Replace(".", "_") + " exported." + "\r\n", colors[0]);
                            }
                            else
                            {   
                                // The subset range is shown 1-based again. Example: subSetFrom 10
                                // and subSetRows 10 show as "from 11 to 20 (10 Rows)".
                                AddRichLine(richTextBox1, DateTime.Now + " - Data of table " + myDataSet.Tables[i].TableName.Replace(".", "_") + " - Subset from " + Convert.ToString(subSetFrom + 1) + " to " + Convert.ToString(subSetFrom + subSetRows) + " (" + Convert.ToString(subSetRows) + " Rows) exported." + "\r\n", colors[0]);
                            }
                            
                            richTextBox1.ScrollToCaret();
                            // This is the second bar step for the table. When index 1 is chosen in
                            // toolStripComboBox2, this line never runs.
                            toolStripProgressBar1.Value = toolStripProgressBar1.Value + 1;
                        }
                        // The ADO connection is closed before the key step begins.
                        conn.Close();
                    }

                    // These are declared outside the loop. A text-file name leaves them unchanged,
                    // but foundCSVorTXT then skips their use.
                    string ownerTable = null;
                    string memberName = null;

                    //Finds primary key of table and sets it for .mdb table
                    for (int i = 0; i < selectedTables.Length; i++)
                    {
                        // Example: dbo.Orders gives owner dbo and member Orders, data.csv counts
                        // as a text file, and Orders gives an empty owner.
                        foundCSVorTXT = false;
                        if (selectedTables[i].Contains("."))
                        {
                            // Only the second dotted part is compared, and only against the exact
                            // lower-case extensions. So data.CSV is treated as an owner and a
                            // table.
                            nameParts = selectedTables[i].Split('.');
                            // Names with a csv, asc, tab or txt second part count as text-file
                            // sources, which get no primary key.
                            if (nameParts[1] == "csv" || nameParts[1] == "asc" || nameParts[1] == "tab" || nameParts[1] == "txt")
                            {
                                foundCSVorTXT = true;
                            }
                            else
                            {
                                 // For other dotted names, the first part is the owner and the
                                 // second the member. Any further parts are ignored, as in the
                                 // read loop.
                                 ownerTable = nameParts[0];
                                 memberName = nameParts[1];
                             }
                        }
                        else
                        {
                            // An empty owner tells AddPrimK the Access table name is just the
                            // member name.
                            ownerTable = "";
                            // A name without a dot is the member as a whole, spaces included. The
                            // spaces become underscores only when AddPrimK is called.
                            memberName = selectedTables[i];
                        }
                        
                        if (foundCSVorTXT == false)
                        {
                            // The key columns are read from the ODBC connection. With Opt.useado
                            // on, the ADO lookup is also tried, and whichever list is longer wins.
                            string[] pkList = GetPKList2(myConnection, ownerTable, memberName);
                            if (Opt.useado == true)
                            {
                                // The ADO lookup is addressed by the source name in conName rather
                                // than by the connection object.
                                string[] adoList = GetPKList(conName, ownerTable, memberName);
                                // On a tie the ODBC list is kept. Example: ODBC finds one key
                                // column and ADO finds two, so the ADO list is used.
                                if (adoList.Length > pkList.Length)
                                {
                                    pkList = adoList;
                                }
                            }
                            
                            // An empty list sets no key and writes no log line for that table.
                            if (pkList.Length > 0)
                            {
                                // An empty owner means the table was stored under its plain name,
                                // so no owner prefix is added.
                                if (ownerTable == "")
                                {
                                    // Only the first key column is passed, so composite keys are
                                    // set on one column. The table name must match the one the
                                    // data was written to, with spaces as underscores.
                                    if (AddPrimK(fileDir, memberName.Replace(" ", "_"), pkList[0]))
                                    {
                                        // The log line shows the member name as the source has it,
                                        // spaces included.
                                        AddRichLine(richTextBox1, DateTime.Now + " - Primary key set for table " + memberName + "." + "\r\n", colors[0]);
                                    }
                                    else
                                    {
                                        // A failed key is logged with colors[1] but does not stop
                                        // the remaining tables.
                                        AddRichLine(richTextBox1, DateTime.Now + " - Primary key could not be set for table " + memberName + "." + "\r\n", colors[1]);
                                    }
                                }
                                else
                                {
                                    // Owner-qualified tables were stored with the dot turned into
                                    // an underscore, so the Access name is owner_member.
                                    if (AddPrimK(fileDir, ownerTable + "_" + memberName.Replace(" ", "_"), pkList[0]))
                                    {
                                        // Example: owner dbo and member Order Items set the key on
                                        // dbo_Order_Items.
                                        AddRichLine(richTextBox1, DateTime.Now + " - Primary key for table set " + ownerTable + "_" + memberName + "." + "\r\n", colors[0]);
                                    }
                                    else
                                    {
                                        AddRichLine(richTextBox1, DateTime.Now + " - Primary key could not be set for table " + ownerTable + "_" + memberName + "." + "\r\n", colors[1]);
                                    }
                                }
                            }
                        }
                    }

                    AddRichLine(richTextBox1, DateTime.Now + " - End of generating mdb file." + "\r\n", colors[0]);
                    // A dashed line separates this export's log from the next one.
                    AddRichLine(richTextBox1, " -----------------------------------------------------------------" + "\r\n", colors[0]);
                    richTextBox1.ScrollToCaret();
                    // The status returns to the ready text once every table has been read, written
                    // and keyed.
                    toolStripStatusLabel1.Text = langset.StatusReady;
                    // The bar is forced to full because the write phase may have been skipped, and
                    // then it would not have advanced.
                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    // The debug reminder is shown only at the end, after the file is complete.
                    if (checkBox2.Checked == true)
                    {
                        MessageBox.Show(langset.MsgDebugModeON, "SQL Script Builder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        #endregion
    }
}
