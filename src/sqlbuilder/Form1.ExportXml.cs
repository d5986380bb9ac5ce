/*
 * Exports the tables selected under the chosen ODBC data source node to one XML file each, in a
 * folder the user picks. ExportToXML asks for the folder and gets the table list and credentials
 * through GetSelTables and GetPssw. For each table it builds a SELECT, fills a DataSet through an
 * OdbcDataAdapter and saves it through XmlDataDocument in the encoding set by Opt.encoding. Names
 * containing "$" or a space go through a chain of quoting styles, each tried after the previous
 * one throws. A single-table export can be narrowed to a row range or a WHERE clause through
 * Form13, and debug mode (checkBox2) limits every table to its first five rows.
 */
#undef SERIAL


using System;


using ADODB;

using ADOX;


using System.Data;

using System.Drawing;

using System.Windows.Forms;

using System.Data.SqlClient;

using System.Data.OleDb;

using System.Data.Odbc;




using System.Xml;

using System.Xml.Xsl;

using System.Xml.XPath;

using System.Resources;





namespace sqlbuilder{
	public partial class Form1 : System.Windows.Forms.Form
	{
		
            #region Function to export all tables from the DB selected as XML files
		       /// <summary>
		       /// Runs entirely on the UI thread, so the Refresh and Update calls below are what
		       /// repaint the status strip during long fills. It returns early when the folder
		       /// dialog or a subset dialog is cancelled, or when every quoting attempt fails;
		       /// files already written for earlier tables stay in the folder.
		       /// </summary>
		       public void ExportToXML()
		       {
				// subSet_Low is the zero-based first row and subSet_Count the number of rows to
				// fetch; both come from the subset dialog and are read again when the result is
				// logged.
				int subSet_Low=0, subSet_Count=0;
				// Becomes true once the user picks a row range; it then selects the ranged Fill
				// overload and the subset wording of the log line.
				bool opt = false;
				string[] tab = null;
				int i;
				DataSet myds;
				OdbcConnection  myConnection = null ;
				myds = null;
				string mytable = null;
				XmlDataDocument datadoc;
				OdbcCommand myOdbcCommand;
				Form13 frm;
				OdbcCommand myOdbcCommand7 = null;
				Form13 frm7 = null;
				OdbcDataAdapter myda7 = null;
				OdbcDataAdapter myda3 = null;
				Form13 frm4 = null;
				OdbcDataAdapter myda;
				OdbcCommand myOdbcCommand5 = null;
				Form13 frm5 = null;
				OdbcDataAdapter myda4 = null;
				OdbcCommand myOdbcCommand4 = null;
				Form13 frm3 = null;
				string[] tabsub = null;
				OdbcCommand myOdbcCommand3 = null;
				Form13 frm2 = null;
				OdbcDataAdapter myda2 = null;
				OdbcCommand myOdbcCommand2 = null;
				OdbcDataAdapter myda6 = null;
				OdbcCommand myOdbcCommand6 = null;
				string SelectedDSN = null;

				// The chosen folder's SelectedPath is read again later, when each table's file
				// path is built.
				folderBrowserDialog1.Description="Where to save XML files ?";
				
				//Ask where to save XML files
				if (folderBrowserDialog1.ShowDialog() == DialogResult.Cancel)
				{
					// Cancelling the folder choice exits before the table list or a connection is
					// touched.
					return;
				}
				
				
				
				tab = new string[0];
				opt = false;
				
				// The selected tree node's text is both the argument to GetSelTables and, below,
				// the ODBC DSN name.
				tab = GetSelTables(treeView1.SelectedNode.Text);
				
				//No selected tables
				if (tab.Length == 0)
				{
					// With no tables selected, no connection is built and nothing is logged.
					return;
				}
				
				SelectedDSN = treeView1.SelectedNode.Text ;
				
				// GetPssw must run before the connection string is built, because that string
				// reads Username and Password right after it.
				GetPssw(treeView1.SelectedNode.Text);

				// The connection is created but not opened; DataAdapter.Fill opens and closes a
				// closed connection itself, and the COUNT queries open and close it explicitly.
				myConnection = new System.Data.Odbc.OdbcConnection("DSN="+SelectedDSN+";UID="+Username+";PWD="+Password);
				
				toolStripProgressBar1.Value=0;
				// One step per table, advanced at the end of each pass of the loop.
				toolStripProgressBar1.Maximum=tab.Length;

					// Logs the start time and the number of tables; the progress bar and the log
					// then advance one table at a time.
					AddRichLine(richTextBox1,System.DateTime.Now.ToString()+" - Start of generating xml file(s)... "+System.Convert.ToString(tab.Length)+" tables to export.\r\n", System.Drawing.Color.Black);
				   		
				
				
				//***********************************************************************************
				for (i=0; i<tab.Length;i++)
				{
					//Status
					toolStripStatusLabel1.Text = langset.StatusGenerate+tab[i]+".xml"+langset.StatusAbort;
					
					// Saved so the per-table label can be put back after the wait message replaces
					// it during the fill.
					String statusLabelText=toolStripStatusLabel1.Text;
					
					// Forces a repaint now, because the loop keeps the message pump busy until the
					// export ends.
					statusStrip1.Refresh();
					
					//Create dataset
					myds = new DataSet();
					
					//if table has space in it
					if (tab[i].Contains("$") || tab[i].Contains(" "))
					{
						
						// Quoting syntax differs between drivers, so each try uses one style and
						// its catch moves to the next: [name], "name", `name`, 'name', then
						// [a].[b] and "a"."b" for dotted names. For my table the first query is
						// SELECT * FROM [my table].
						try
						{
							
							//query db to get data
							
							mytable = "SELECT * FROM [" + tab[i] +"]";
							
							//Get total number of rows
							if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset ==true)
							{
								
								// The row-range dialog is offered only when exactly one table is
								// exported, debug mode is off and Opt.subset is set; the COUNT(*)
								// result is passed to Form13.
								myOdbcCommand3 = new System.Data.Odbc.OdbcCommand("SELECT COUNT(*) FROM [" + tab[i] +"]",myConnection);
								
								myConnection.Open();
									//get the number of rows for this selectcommand
									frm2 = new Form13(this,System.Convert.ToInt32(myOdbcCommand3.ExecuteScalar()));
								myConnection.Close();
								
								// Cancelling this dialog abandons the whole export, not just this
								// table.
								if (frm2.ShowDialog() == DialogResult.OK)
								{
									if (frm2.radioButton2.Checked == true)
									{
										// Example: entering 11 and 20 gives subSet_Low 10 and
										// subSet_Count 20 - 10 = 10, so Fill skips ten rows and
										// returns rows 11 through 20. The log later prints "Subset
										// from 11 to 20 (10 Rows)".
										subSet_Low = System.Convert.ToInt32(frm2.textBox1.Text)-1;
										subSet_Count = System.Convert.ToInt32(frm2.textBox2.Text) - subSet_Low;
										opt=true;
									}
										
									// The text in textBox3 is appended unchanged after WHERE, so
									// it must be valid SQL for this driver and quoting style.
									if (frm2.radioButton3.Checked == true)
									{
										mytable = "SELECT * FROM [" + tab[i] +"] WHERE " + frm2.textBox3.Text;
									}
								}
								else
								{
									return;
								}
							}
							//-------------------
														
							
							myda2 = new System.Data.Odbc.OdbcDataAdapter(mytable,(myConnection));
							
							// checkBox2 is debug mode: when it is ticked, any range choice is
							// ignored and only the first five rows are fetched.
							if (checkBox2.Checked == false)
							{
								if (opt==true)
								{
									toolStripStatusLabel1.Text =langset.StatusWait;
									this.Update();
									myds.Clear();
									// Fill(dataSet, startRecord, maxRecords, srcTable) runs the
									// full query and drops the rows before startRecord; the
									// DataTable is named after the table.
									myda2.Fill(myds,subSet_Low,subSet_Count,tab[i]);
								}
								else
								{
									toolStripStatusLabel1.Text =langset.StatusWait;
									this.Update();
									myds.Clear();
									myda2.Fill(myds,tab[i]);
								}
							}
							else
							{
								toolStripStatusLabel1.Text =langset.StatusWait;
								this.Update();
								myds.Clear();
								// Debug mode: start at row 0 and take at most 5 rows.
								myda2.Fill(myds,0,5,tab[i]);
							}
						}
						catch (Exception ex2)
						{
							try
							{
								
								//query db to get data
								
								mytable = "SELECT * FROM \"" + tab[i] +"\"";
								
								// If the previous attempt threw after Open, the connection is
								// still open; closing it first lets this attempt's Open succeed.
								if (myConnection!=null)
									myConnection.Close();
								
								//Get total number of rows
								if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset ==true)
								{
									
									// If the earlier COUNT succeeded but its Fill threw, the
									// subset dialog appears again for this quoting style, and the
									// new answers replace the earlier ones.
									myOdbcCommand2 = new System.Data.Odbc.OdbcCommand("SELECT COUNT(*) FROM \"" + tab[i] +"\"",myConnection);
									
									myConnection.Open();
									//get the number of rows for this selectcommand
									frm = new Form13(this,System.Convert.ToInt32(myOdbcCommand2.ExecuteScalar()));
									myConnection.Close();
									
									if (frm.ShowDialog() == DialogResult.OK)
									{
										if (frm.radioButton2.Checked == true)
										{
											subSet_Low = System.Convert.ToInt32(frm.textBox1.Text)-1;
											subSet_Count = System.Convert.ToInt32(frm.textBox2.Text) - subSet_Low;
											opt=true;
										}
									
										if (frm.radioButton3.Checked == true)
										{
											mytable = "SELECT * FROM \"" + tab[i] +"\" WHERE " + frm.textBox3.Text;
										}
									}
									else
									{
										return;
									}
								}
								//-------------------
								
								myda = new System.Data.Odbc.OdbcDataAdapter(mytable,(myConnection));
								
								if (checkBox2.Checked == false)
								{
									if (opt==true)
									{
										toolStripStatusLabel1.Text =langset.StatusWait;
										this.Update();
										// Clearing matters here, because a Fill that threw in the
										// previous attempt may have left rows in the DataSet.
										myds.Clear();
										myda.Fill(myds,subSet_Low,subSet_Count,tab[i]);
									}
									else
									{
										toolStripStatusLabel1.Text =langset.StatusWait;
										this.Update();
										myds.Clear();
										myda.Fill(myds,tab[i]);
									}
								}
								else
								{
									toolStripStatusLabel1.Text =langset.StatusWait;
									this.Update();
									myds.Clear();
									myda.Fill(myds,0,5,tab[i]);
								}
							}
							catch (Exception ex3)
							{
								try
								{
									
									//query db to get data
								
									mytable = "SELECT * FROM `" + tab[i] +"`";
									
									if (myConnection!=null)
										myConnection.Close();
									
									//Get total number of rows
									if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset ==true)
									{
										
										myOdbcCommand = new System.Data.Odbc.OdbcCommand("SELECT COUNT(*) FROM `" + tab[i] +"`",myConnection);
										
										myConnection.Open();
										//get the number of rows for this selectcommand
										frm3 = new Form13(this,System.Convert.ToInt32(myOdbcCommand.ExecuteScalar()));
										myConnection.Close();
										
										if (frm3.ShowDialog() == DialogResult.OK)
										{
											if (frm3.radioButton2.Checked == true)
											{
												subSet_Low = System.Convert.ToInt32(frm3.textBox1.Text)-1;
												subSet_Count = System.Convert.ToInt32(frm3.textBox2.Text) - subSet_Low;
												opt=true;
											}
										
											if (frm3.radioButton3.Checked == true)
											{
												mytable = "SELECT * FROM `" + tab[i] +"` WHERE " + frm3.textBox3.Text;
											}
										}
										else
										{
											return;
										}
									}
									//-------------------
								
									myda4 = new System.Data.Odbc.OdbcDataAdapter(mytable,(myConnection));
									
									if (checkBox2.Checked == false)
									{
										if (opt==true)
										{
											toolStripStatusLabel1.Text =langset.StatusWait;
											this.Update();
											myds.Clear();
											myda4.Fill(myds,subSet_Low,subSet_Count,tab[i]);
										}
										else
										{
											toolStripStatusLabel1.Text =langset.StatusWait;
											this.Update();
											myds.Clear();
											myda4.Fill(myds,tab[i]);
										}
									}
									else
									{
										toolStripStatusLabel1.Text =langset.StatusWait;
										this.Update();
										myds.Clear();
										myda4.Fill(myds,0,5,tab[i]);
									}								
								}
								catch (Exception ex4)
								{
									
									try
									{
										
										//query db to get data
								
										mytable = "SELECT * FROM '" + tab[i] +"'";
										
										if (myConnection!=null)
											myConnection.Close();
										
										//Get total number of rows
										if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset ==true)
										{
											myOdbcCommand4 = new System.Data.Odbc.OdbcCommand("SELECT COUNT(*) FROM '" + tab[i] +"'",myConnection);
											
											myConnection.Open();
											//get the number of rows for this selectcommand
											frm4 = new Form13(this,System.Convert.ToInt32(myOdbcCommand4.ExecuteScalar()));
											myConnection.Close();
											
											if (frm4.ShowDialog() == DialogResult.OK)
											{
												if (frm4.radioButton2.Checked == true)
												{
													subSet_Low = System.Convert.ToInt32(frm4.textBox1.Text)-1;
													subSet_Count = System.Convert.ToInt32(frm4.textBox2.Text) - subSet_Low;
													opt=true;
												}
										
												if (frm4.radioButton3.Checked == true)
												{
													mytable = "SELECT * FROM '" + tab[i] +"' WHERE " + frm4.textBox3.Text;
												}
											}
											else
											{
												return;
											}
										}
										//-------------------
								
										myda6 = new System.Data.Odbc.OdbcDataAdapter(mytable,(myConnection));
										
										if (checkBox2.Checked == false)
										{
											if (opt==true)
											{
												toolStripStatusLabel1.Text =langset.StatusWait;
												this.Update();
												myds.Clear();
												myda6.Fill(myds,subSet_Low,subSet_Count,tab[i]);
											}
											else
											{
												toolStripStatusLabel1.Text =langset.StatusWait;
												this.Update();
												myds.Clear();
												myda6.Fill(myds,tab[i]);
											}
										}
										else
										{
											toolStripStatusLabel1.Text =langset.StatusWait;
											this.Update();
											myds.Clear();
											myda6.Fill(myds,0,5,tab[i]);
										}										
									}
									catch (Exception ex6)
									{
										// Only dotted names get the two-part attempts; any other
										// name has run out of styles, and the export ends in the
										// else branch.
										if (tab[i].Contains("."))
										{
											// Split on every dot, and only the first two parts are
											// used, so "dbo.my table" becomes [dbo].[my table].
											tabsub = tab[i].Split('.');
											try
										{
											
											//query db to get data
											mytable = "SELECT * FROM [" + tabsub[0] +"].[" + tabsub[1] +"]";
											
											if (myConnection!=null)
												myConnection.Close();
											
											//Get total number of rows
											if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset ==true)
											{
												myOdbcCommand6 = new System.Data.Odbc.OdbcCommand("SELECT COUNT(*) FROM [" + tabsub[0] +"].[" + tabsub[1] +"]",myConnection);
												
												myConnection.Open();
												//get the number of rows for this selectcommand
												frm5 = new Form13(this,System.Convert.ToInt32(myOdbcCommand6.ExecuteScalar()));
												myConnection.Close();
												
												if (frm5.ShowDialog() == DialogResult.OK)
												{
													if (frm5.radioButton2.Checked == true)
													{
														subSet_Low = System.Convert.ToInt32(frm5.textBox1.Text)-1;
														subSet_Count = System.Convert.ToInt32(frm5.textBox2.Text) - subSet_Low;
														opt=true;
													}
										
													if (frm5.radioButton3.Checked == true)
													{
														mytable = "SELECT * FROM [" + tabsub[0] +"].[" + tabsub[1] +"] WHERE " + frm5.textBox3.Text;
													}
												}
												else
												{
													return;
												}
											}
											//-------------------
								
											myda3 = new System.Data.Odbc.OdbcDataAdapter(mytable,(myConnection));
											
											if (checkBox2.Checked == false)
											{
												if (opt==true)
												{
													toolStripStatusLabel1.Text =langset.StatusWait;
													this.Update();
													myds.Clear();
													// The DataTable keeps the full dotted name, so the
													// output file name matches the selected entry.
													myda3.Fill(myds,subSet_Low,subSet_Count,tab[i]);
												}
												else
												{
													toolStripStatusLabel1.Text =langset.StatusWait;
													this.Update();
													myds.Clear();
													myda3.Fill(myds,tab[i]);
												}
											}
											else
											{
												toolStripStatusLabel1.Text =langset.StatusWait;
												this.Update();
												myds.Clear();
												myda3.Fill(myds,0,5,tab[i]);
											}
										}
										catch (Exception ex7)
										{
											try
											{
												//query db to get data
												mytable = "SELECT * FROM \"" + tabsub[0] +"\".\"" + tabsub[1] +"\"";
												
												if (myConnection!=null)
													myConnection.Close();
											
												//Get total number of rows
												if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset ==true)
												{
													myOdbcCommand7 = new System.Data.Odbc.OdbcCommand("SELECT COUNT(*) FROM \"" + tabsub[0] +"\".\"" + tabsub[1] +"\"",myConnection);
												
													myConnection.Open();
													//get the number of rows for this selectcommand
													frm7 = new Form13(this,System.Convert.ToInt32(myOdbcCommand7.ExecuteScalar()));
													myConnection.Close();
												
													if (frm7.ShowDialog() == DialogResult.OK)
													{
														if (frm7.radioButton2.Checked == true)
														{
															subSet_Low = System.Convert.ToInt32(frm7.textBox1.Text)-1;
															subSet_Count = System.Convert.ToInt32(frm7.textBox2.Text) - subSet_Low;
															opt=true;
														}
										
														if (frm7.radioButton3.Checked == true)
														{
															mytable = "SELECT * FROM \"" + tabsub[0] +"\".\"" + tabsub[1] +"\" WHERE " + frm7.textBox3.Text;
														}
													}
													else
													{
														return;
													}
												}//if
											//-------------------
								
													myda7 = new System.Data.Odbc.OdbcDataAdapter(mytable,(myConnection));
											
													if (checkBox2.Checked == false)
													{
														if (opt==true)
														{
															toolStripStatusLabel1.Text =langset.StatusWait;
															this.Update();
															myds.Clear();
															myda7.Fill(myds,subSet_Low,subSet_Count,tab[i]);
														}
														else
														{
															toolStripStatusLabel1.Text =langset.StatusWait;
															this.Update();
															myds.Clear();
															myda7.Fill(myds,tab[i]);
														}
													}
													else
													{
														toolStripStatusLabel1.Text =langset.StatusWait;
														this.Update();
														myds.Clear();
														myda7.Fill(myds,0,5,tab[i]);
													}
												}
												catch (Exception ex5)
												{
													if (myConnection!=null)
														myConnection.Close();
													// Reached after all six styles have thrown; the
													// method returns, so the tables after this one are
													// not exported.
													MessageBox.Show("Problem with table name with space in it","SQL Script Builder");
													return;
												}
											}
										}
										else //if no '.' in table name
										{
											// A name without a dot has no further style to try, so
											// the connection is closed and the export stops.
											if (myConnection!=null)
												myConnection.Close();
											MessageBox.Show("Problem with table name with space in it","SQL Script Builder");
											return;
										}
									}
								}
							}
						}
					}
					else //if table doesn't have space in it
					{
						//query db to get data
						mytable = "SELECT * FROM " + tab[i];
						
						//Get total number of rows
						if (tab.Length == 1 && checkBox2.Checked == false && Opt.subset ==true)
						{
							// Plain names go unquoted. The try/finally below closes the connection
							// even if the COUNT throws, but this path has no retry, and any
							// exception leaves the method.
							myOdbcCommand5 = new System.Data.Odbc.OdbcCommand("SELECT COUNT(*) FROM " + tab[i],myConnection);
							
							myConnection.Open();
							try
							{
								//get the number of rows for this selectcommand
								frm4 = new Form13(this,System.Convert.ToInt32(myOdbcCommand5.ExecuteScalar()));
							}
							finally
							{
								myConnection.Close();
							}
							
							if (frm4.ShowDialog() == DialogResult.OK)
							{
								if (frm4.radioButton2.Checked == true)
								{
									subSet_Low = System.Convert.ToInt32(frm4.textBox1.Text)-1;
									subSet_Count = System.Convert.ToInt32(frm4.textBox2.Text) - subSet_Low;
									opt=true;
								}
										
								if (frm4.radioButton3.Checked == true)
								{
									mytable = "SELECT * FROM " + tab[i] + " WHERE " + frm4.textBox3.Text;
								}
							}
							else
							{
								return;
							}
						}
						//-------------------
						
						myda = new System.Data.Odbc.OdbcDataAdapter(mytable,(myConnection));
							
						// The same three fill modes as the quoted path: five rows in debug mode,
						// the chosen range, or the whole table.
						if (checkBox2.Checked == false)
						{
							if (opt==true)
							{
								toolStripStatusLabel1.Text =langset.StatusWait;
								this.Update();
								myds.Clear();
								myda.Fill(myds,subSet_Low,subSet_Count,tab[i]);
							}
							else
							{
								toolStripStatusLabel1.Text =langset.StatusWait;
								this.Update();
								myds.Clear();
								myda.Fill(myds,tab[i]);
							}
						}
						else
						{
							toolStripStatusLabel1.Text =langset.StatusWait;
							this.Update();
							myds.Clear();
							myda.Fill(myds,0,5,tab[i]);
						}
					}
					
					// Puts back the per-table status text that the wait message replaced.
					toolStripStatusLabel1.Text = statusLabelText;
					
					// Wrapping the filled DataSet in an XmlDataDocument lets Save write its rows
					// as XML.
					datadoc = new XmlDataDocument(myds);
					
					//Object containing the data source
					//Select encoding to have accentuated chars
					switch (Opt.encoding)
					{
						// Opt.encoding picks the file encoding: 0 is Encoding.Default, 1 UTF-16
						// little-endian, 2 UTF-8, 3 ASCII, which turns non-ASCII characters into
						// question marks. An existing file with the same name is overwritten. Any
						// other value matches no case, and no file is written for this table.
						case 0:
							//Writer to write the XML document to a file
							XmlTextWriter writer = new XmlTextWriter(this.folderBrowserDialog1.SelectedPath+"\\"+tab[i]+".xml",System.Text.Encoding.Default);
							
							//Write the data source as defined by the dataset object
							datadoc.Save(writer);
							
							//Flush and close the writer
							writer.Close();
							
							break;
						case 1:
							//Writer to write the XML document to a file
							XmlTextWriter writer1 = new XmlTextWriter(this.folderBrowserDialog1.SelectedPath+"\\"+tab[i]+".xml",System.Text.Encoding.Unicode);
							
							//Write the data source as defined by the dataset object
							datadoc.Save(writer1);
							
							//Flush and close the writer
							writer1.Close();
							
							break;
						case 2:
							//Writer to write the XML document to a file
							XmlTextWriter writer2 = new XmlTextWriter(this.folderBrowserDialog1.SelectedPath+"\\"+tab[i]+".xml",System.Text.Encoding.UTF8);
							
							//Write the data source as defined by the dataset object
							datadoc.Save(writer2);
							
							//Flush and close the writer
							writer2.Close();
							
							break;
						case 3:
							//Writer to write the XML document to a file
							XmlTextWriter writer3 = new XmlTextWriter(this.folderBrowserDialog1.SelectedPath+"\\"+tab[i]+".xml",System.Text.Encoding.ASCII);
							
							//Write the data source as defined by the dataset object
							datadoc.Save(writer3);
							
							//Flush and close the writer
							writer3.Close();
							
							break;
					}//switch
					
					//Write in the status textbox
					if (opt==false) {
						// The plain wording is used when the whole table, or the debug-mode rows,
						// was fetched.
						AddRichLine(richTextBox1,System.DateTime.Now.ToString()+" - Table "+tab[i] +" exported.\r\n", System.Drawing.Color.Black);
					}
					else
					{
						// Converts back to one-based numbering: subSet_Low+1 is the first row
						// written and subSet_Low+subSet_Count the last.
						AddRichLine(richTextBox1,System.DateTime.Now.ToString()+" - Table "+tab[i] +" - Subset from " + System.Convert.ToString(subSet_Low+1) + " to " + System.Convert.ToString((subSet_Low+ subSet_Count)) + " (" + System.Convert.ToString(subSet_Count) + " Rows) exported.\r\n", System.Drawing.Color.Black);
					}
					
					// Keeps the newest log line in view.
					richTextBox1.ScrollToCaret();
					
					//Increase progress bar
					toolStripProgressBar1.Value=toolStripProgressBar1.Value+1;
				}// for
				
				// After the loop, the run is closed in the log with an end line and a separator,
				// and the status label is reset.
				AddRichLine(richTextBox1,System.DateTime.Now.ToString()+" - End of generating xml file(s).\r\n", System.Drawing.Color.Black);
				
					AddRichLine(richTextBox1," -----------------------------------------------------------------\r\n", System.Drawing.Color.Black);
					
					this.richTextBox1.ScrollToCaret();
				
					this.toolStripStatusLabel1.Text = langset.StatusReady;
					
					if (this.checkBox2.Checked == true)
					{
						// In debug mode each file holds at most five rows, so the user is reminded
						// once the export ends.
						MessageBox.Show(langset.MsgDebugModeON, "SQL Script Builder", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
		       }
		
		
		#endregion
		
		
		
		
		
	}//public class Form1 : System.Windows.Forms.Form
}//namespace sqlbuilder
