/*
 * Exports each selected table of the ODBC data source chosen in the tree view to its own .csv file
 * in a folder the user picks. ExportToCSV builds a DSN connection string from the selected node's
 * text and the credentials present after GetPssw has run. For each table name returned by
 * GetSelTables, it fills a DataSet through an OdbcDataAdapter and writes every cell using the
 * configured delimiter and encoding. Names containing a dollar sign or a space go through a chain
 * of fallback queries that quote the name with brackets, double quotes, backticks, single quotes
 * and finally split dotted forms, each tried only when the one before throws. Progress is reported
 * through the status label, the progress bar and the rich text log.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;
using System.Data.Odbc;
using System.ComponentModel;
using ADODB;
using ADOX;

namespace sqlbuilder
{
	// -------------------------------------------------------------------
	public partial class Form1 : System.Windows.Forms.Form 
	{

			
		// ***************************************************
		// CSV file generation
		// --------------------------------------------------- 
		public void ExportToCSV()
		// --------------------------------------------------- 
		{
			// subSetFrom and subSetRows are set only by the range dialog and stay zero otherwise.
			// They are read again by the final log line whenever Dosubset is true.
			int subSetFrom = 0;
			int subSetRows = 0;
 
			string[] tname = null;
			//++++++++++++++++++++++++++++++++
			folderBrowserDialog1.Description = "Where to save CSV files ?"; 
			//++++++++++++++++++++++++++++++++

			//++++++++++++++++++++++++++++++++
			if(folderBrowserDialog1.ShowDialog()==DialogResult.Cancel) return;
			//++++++++++++++++++++++++++++++++

			// *************************************************
			tname = new string[0];  
			// Dosubset is declared outside the table loop, but the range dialog can appear only
			// when exactly one table is selected, so it only ever affects that single export.
			Boolean Dosubset = false;

			// The selected node's text is used three ways: as the key for GetSelTables, as the key
			// for GetPssw, and as the ODBC DSN name.
			tname=GetSelTables(treeView1.SelectedNode.Text);
			
			// With no tables selected, the method ends before any connection is created, any log
			// line is written or any file is made.
			if(tname.Length==0) return;
			
			// ************************************************
			GetPssw(treeView1.SelectedNode.Text);
			// Username and Password are read only after GetPssw has run for the same node text.
			// The connection string uses the DSN, UID and PWD keys, so the node text must be an
			// ODBC data source name.
			string connectname = treeView1.SelectedNode.Text;
 
       
			// ************************************************

			
			string connectstr = "DSN="+connectname+";UID="+Username+";PWD="+Password;
			// One connection object is shared by every table and every fallback attempt. It is
			// opened explicitly only around the COUNT queries; each Fill call opens a closed
			// connection itself and closes it again afterwards.
			System.Data.Odbc.OdbcConnection myConnection = new System.Data.Odbc.OdbcConnection(connectstr);
           

			// --------------------------------------------
			toolStripProgressBar1.Value=0;
			// Maximum equals the table count, so one increment per exported table fills the bar
			// exactly. For example, three tables step the bar through 0, 1, 2 and 3.
			toolStripProgressBar1.Maximum=tname.Length;

            
			// -----------------------------------------------                       		
			AddRichLine(richTextBox1,DateTime.Now.ToString()+" - Start of generating csv file(s)... "
				+Convert.ToString(tname.Length)+" tables to export.\r\n",System.Drawing.Color.Black);

			
            // ------------------------------------------------
            // for each Table
			for(int i=0; i<=tname.Length-1 ;i++)
			{
				
				toolStripStatusLabel1.Text = langset.StatusGenerate + tname[i] + ".csv"+langset.StatusAbort;
				statusStrip1.Refresh();
				// A fresh DataSet is created for each table. The Fill calls name its table after
				// tname[i], and that name is how the writing code finds the rows later.
				DataSet queryds = new DataSet();
				
				//*********************************************
				// fill queryDS with query
				if(tname[i].Contains("$")||tname[i].Contains(" ")) // excel table 
				{
					
					// populate queryds
					try
					{
						// The first attempt quotes the name in square brackets. An exception from
						// either the COUNT query or the Fill moves on to the double-quote attempt.
						string querystr = "SELECT * FROM ["+tname[i]+"]";

						// The row-range dialog is offered only when a single table is selected,
						// checkBox2 is unchecked and Opt.subset is set. When several tables are
						// selected, each one is exported whole.
						if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
						{
                            					
							OdbcCommand cnt = new OdbcCommand("SELECT COUNT(*) FROM ["+tname[i]+"]",myConnection);
							myConnection.Open();	
							// The table's row count is passed into Form13 before the dialog is
							// shown. The connection is opened only for this scalar query and
							// closed straight after.
							Form13 form13 = new Form13(this,Convert.ToInt32(cnt.ExecuteScalar()));					
							myConnection.Close();
							// Cancelling the dialog returns from the whole method. No file is
							// written, and the end-of-export log lines are skipped.
							if(form13.ShowDialog()==DialogResult.OK)
							{
											
								// With radioButton2, textBox1 holds the first row as a 1-based
								// number and textBox2 holds the last row.
								if(form13.radioButton2.Checked==true)
								{
									subSetFrom = Convert.ToInt32(form13.textBox1.Text)-1;
									// The row count is last minus the zero-based start, which
									// keeps both ends of the range. From 1 to 1 gives subSetFrom 0 and
									// subSetRows 1.
									subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom ;
									Dosubset=true;
								}

								// With radioButton3, the text of textBox3 is appended unchanged
								// after WHERE, so it must be a condition written in the data
								// source's own SQL dialect.
								if(form13.radioButton3.Checked==true)
								{
									querystr = "SELECT * FROM ["+tname[i]+"] WHERE "+form13.textBox3.Text;
								}
							}
							else
							{
								return;
							}
						} //if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
                        
						OdbcDataAdapter adapter = new OdbcDataAdapter(querystr,myConnection);
						// When checkBox2 is checked, every table is limited to its first five
						// rows, and the message box at the end reports that this mode was on.
						if(checkBox2.Checked==false)
						{
							if(Dosubset==true)
							{
								toolStripStatusLabel1.Text=langset.StatusWait;  
								// Update repaints the form so the wait text is visible before Fill
								// blocks the UI thread.
								this.Update();
								queryds.Clear();
								// DataAdapter.Fill(dataSet, startRecord, maxRecords, srcTable)
								// skips startRecord rows, then keeps up to maxRecords. subSetFrom is
								// the zero-based start and subSetRows the count, so rows 10 to 20 give
								// subSetFrom 9 and subSetRows 11.
								adapter.Fill(queryds,subSetFrom,subSetRows,tname[i]); 
							}
							else
							{
								toolStripStatusLabel1.Text=langset.StatusWait;  
								this.Update();
								queryds.Clear();
								// Fill with only a table name loads every row that querystr
								// returns.
								adapter.Fill(queryds,tname[i]);
							}
						}
						else
						{
							toolStripStatusLabel1.Text=langset.StatusWait;
							this.Update();
							queryds.Clear();
							// This takes at most five rows, starting at record zero; a table with
							// fewer rows yields all of them.
							adapter.Fill(queryds,0,5,tname[i]); 
						}
					} //try
					// on exception: no excel 2007 ods can exist now
					catch (Exception excpt)
					{
                    
						// access2007-2010 or mysql
						try
						{
							// The second attempt puts the name in double quotes, the ANSI form for
							// quoted identifiers.
							string querystr = "SELECT * FROM \""+tname[i]+"\"";
                            // The connection must be closed first: if ExecuteScalar threw in the
                            // attempt above, its Close call was skipped, and Open on an
                            // already-open OdbcConnection throws.
                            if(myConnection!=null) myConnection.Close();
							if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
							{                        					
								OdbcCommand cnt = new OdbcCommand("SELECT COUNT(*) FROM \""+tname[i]+"\"",myConnection);
								myConnection.Open();	
								Form13 form13 = new Form13(this,Convert.ToInt32(cnt.ExecuteScalar()));					
								myConnection.Close();								
								
								if(form13.ShowDialog()==DialogResult.OK)
								{
									
									if(form13.radioButton2.Checked==true)
									{
										subSetFrom = Convert.ToInt32(form13.textBox1.Text)-1;
										subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom ;
										Dosubset=true;
									}

									if(form13.radioButton3.Checked==true)
									{
										querystr = "SELECT * FROM \""+tname[i]+"\" WHERE "+form13.textBox3.Text;
									}
								}
								else
								{									
									return;
								}
							} //if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)

							OdbcDataAdapter adapter = new OdbcDataAdapter(querystr,myConnection);
							if(checkBox2.Checked==false)
							{
								if(Dosubset==true)
								{
									toolStripStatusLabel1.Text=langset.StatusWait;
									this.Update();
									queryds.Clear();
									adapter.Fill(queryds,subSetFrom,subSetRows,tname[i]); 
								}
								else
								{
									toolStripStatusLabel1.Text=langset.StatusWait;
									this.Update();
									queryds.Clear();
									adapter.Fill(queryds,tname[i]);
								}
							}
							else
							{
								toolStripStatusLabel1.Text=langset.StatusWait;
								this.Update();
								queryds.Clear();
								adapter.Fill(queryds,0,5,tname[i]); 
							}
						} //try
						// access2003 or mysql
						catch (Exception excpt1)
						{
							try
							{

								// The third attempt quotes the name with backticks. The dialog,
								// range and five-row handling are the same as in the attempts
								// before it.
								string querystr = "SELECT * FROM `"+tname[i]+"`";
                                if(myConnection!=null) myConnection.Close();
								if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
								{                        					
									OdbcCommand cnt = new OdbcCommand("SELECT COUNT(*) FROM `"+tname[i]+"`",myConnection);
									myConnection.Open();	
									Form13 form13 = new Form13(this,Convert.ToInt32(cnt.ExecuteScalar()));					
									myConnection.Close();									
									

									if(form13.ShowDialog()==DialogResult.OK)
									{
										if(form13.radioButton2.Checked==true)
										{
											subSetFrom = Convert.ToInt32(form13.textBox1.Text)-1;
											subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom ;
											Dosubset=true;
										}
										if(form13.radioButton3.Checked==true)
										{
											querystr = "SELECT * FROM `"+tname[i]+"` WHERE "+form13.textBox3.Text;
										}
									}
									else
									{										
										return;
									}
								} //if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)

								OdbcDataAdapter adapter = new OdbcDataAdapter(querystr,myConnection);
								if(checkBox2.Checked==false)
								{
									if(Dosubset==true)
									{
										toolStripStatusLabel1.Text=langset.StatusWait;
										this.Update();
										queryds.Clear();
										adapter.Fill(queryds,subSetFrom,subSetRows,tname[i]); 
									}
									else
									{
										toolStripStatusLabel1.Text=langset.StatusWait;
										this.Update();
										queryds.Clear();
										adapter.Fill(queryds,tname[i]);
									}
								}
								else
								{
									toolStripStatusLabel1.Text=langset.StatusWait;
									this.Update();
									queryds.Clear();
									adapter.Fill(queryds,0,5,tname[i]); 
								}
							} //try
							// with '
							catch (Exception excpt2)
							{
								try
								{

									// The fourth attempt puts the name in single quotes.
									string querystr = "SELECT * FROM '"+tname[i]+"'";
									if(myConnection!=null) myConnection.Close();
									if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
									{                        					
										OdbcCommand cnt = new OdbcCommand("SELECT COUNT(*) FROM '"+tname[i]+"'",myConnection);
										myConnection.Open();	
										Form13 form13 = new Form13(this,Convert.ToInt32(cnt.ExecuteScalar()));					
										myConnection.Close();										
										
										if(form13.ShowDialog()==DialogResult.OK)
										{											
											if(form13.radioButton2.Checked==true)
											{												
												subSetFrom = Convert.ToInt32(form13.textBox1.Text)-1;
												subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom ;
												Dosubset=true;
											}

											if(form13.radioButton3.Checked==true)
											{
												querystr = "SELECT * FROM '"+tname[i]+"' WHERE "+form13.textBox3.Text;
											}
										}
										else
										{											
											return;
										}
									} //if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)																		
									OdbcDataAdapter adapter = new OdbcDataAdapter(querystr,myConnection);
									if(checkBox2.Checked==false)
									{
										if(Dosubset==true)
										{
											toolStripStatusLabel1.Text=langset.StatusWait;
											this.Update();
											queryds.Clear();
											adapter.Fill(queryds,subSetFrom,subSetRows,tname[i]); 
										}
										else
										{
											toolStripStatusLabel1.Text=langset.StatusWait;
											this.Update();
											queryds.Clear();
											adapter.Fill(queryds,tname[i]);
										}
									}
									else
									{
										toolStripStatusLabel1.Text=langset.StatusWait;  
										this.Update();
										queryds.Clear();
										adapter.Fill(queryds,0,5,tname[i]); 
									}
								} //try
								// with space
								catch (Exception excpt3)
								{
									// Only a name containing a dot gets further attempts. It is
									// split on the dot and each part is quoted separately, so a.b
									// becomes [a].[b].
									if(tname[i].Contains(".")) // sheet with spaces
									{
										char[] sep = {'.'};
										string[] ts = tname[i].Split(sep);
										try
										{
											string querystr = "SELECT * FROM ["+ts[0]+"].["+ts[1]+"]";
											if(myConnection!=null) myConnection.Close();
											if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
											{                        					
												OdbcCommand cnt = new OdbcCommand("SELECT COUNT(*) FROM ["+ts[0]+"].["+ts[1]+"]",myConnection);
												myConnection.Open();	
												Form13 form13 = new Form13(this,Convert.ToInt32(cnt.ExecuteScalar()));					
												myConnection.Close();												
												
												if(form13.ShowDialog()==DialogResult.OK)
												{													
													if(form13.radioButton2.Checked==true)
													{														
														subSetFrom = Convert.ToInt32(form13.textBox1.Text)-1;
														subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom ;
														Dosubset=true;
													}

													if(form13.radioButton3.Checked==true)
													{
														querystr = "SELECT * FROM ["+ts[0]+"].["+ts[1]+"] WHERE "+form13.textBox3.Text;
													}
												}
												else
												{													
													return;
												}
											}//if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)													
											OdbcDataAdapter adapter = new OdbcDataAdapter(querystr,myConnection);
											if(checkBox2.Checked==false)
											{
                    
												if(Dosubset==true)
												{
													toolStripStatusLabel1.Text=langset.StatusWait;
													this.Update();
													queryds.Clear();
													// The DataSet table is still named with the full
													// dotted tname[i], because the writing code looks
													// the table up by that name.
													adapter.Fill(queryds,subSetFrom,subSetRows,tname[i]); 
												}
												else
												{
													toolStripStatusLabel1.Text=langset.StatusWait;
													this.Update();
													queryds.Clear();
													adapter.Fill(queryds,tname[i]);
												}
											}
											else
											{
												toolStripStatusLabel1.Text=langset.StatusWait;
												this.Update();
												queryds.Clear();
												adapter.Fill(queryds,0,5,tname[i]); 
											}
										} //try
                                        // with space ignored with odbc only
										catch (Exception excpt4)
										{
											try
											{
                                                
												// The fifth and last attempt quotes each part in
												// double quotes, so a.b becomes "a"."b".
												string querystr = "SELECT * FROM \""+ts[0]+"\".\""+ts[1]+"\"";
												if(myConnection!=null) myConnection.Close();
												if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
												{
													OdbcCommand cnt = new OdbcCommand("SELECT COUNT(*) FROM \""+ts[0]+"\".\""+ts[1]+"\"",myConnection);
													myConnection.Open();
													Form13 form13 = new Form13(this,Convert.ToInt32(cnt.ExecuteScalar()));
													myConnection.Close();
													
													if(form13.ShowDialog()==DialogResult.OK)
													{
														if(form13.radioButton2.Checked==true)
														{
															subSetFrom = Convert.ToInt32(form13.textBox1.Text)-1;
															subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom ;
															Dosubset=true;
														}

														if(form13.radioButton3.Checked==true)
														{
															querystr = "SELECT * FROM \""+ts[0]+"\".\""+ts[1]+"\"" +" WHERE "+form13.textBox3.Text;
														}
													}
													else
													{														
														return;
													}
												} //if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)

												
												OdbcDataAdapter adapter = new OdbcDataAdapter(querystr,myConnection);
												if(checkBox2.Checked==false)
												{
                    
													if(Dosubset==true)
													{
														toolStripStatusLabel1.Text=langset.StatusWait;     
														this.Update();
														queryds.Clear();
														adapter.Fill(queryds,subSetFrom,subSetRows,tname[i]); 
													}
													else
													{
														toolStripStatusLabel1.Text=langset.StatusWait;     
														this.Update();
														queryds.Clear();
														adapter.Fill(queryds,tname[i]);
													}
												}
												else
												{
													toolStripStatusLabel1.Text=langset.StatusWait;    
													this.Update();
													queryds.Clear();
													adapter.Fill(queryds,0,5,tname[i]); 
												}
											} //try
											// nothing to do
											catch(Exception excpt5)
											{													
												// When every quoting form has failed, the whole
												// export stops here. Later tables are not exported,
												// but files already written stay on disk.
												if(myConnection!=null) myConnection.Close();
												MessageBox.Show("Problem with table name with space in it","SQL Script Builder");
												return;
											} //catch
                                            
										} // with space
                                        
                                        
									}//if(tname[i].Contains(".")) // sheet with spaces
									else
									{
										// A name with a dollar sign or space but no dot has no
										// further forms to try, so the export stops here as well.
										if(myConnection!=null) myConnection.Close();
										MessageBox.Show("Problem with table name with space in it","SQL Script Builder");
										return;
									}
									
								}//catch (Exception e3)
								
                                
                                
							}//catch (Exception e2)
						
						}//catch (Exception e1)
				
					}//catch (Exception e)

				}
				else
				{
                
					// A name without a dollar sign or space is used unquoted and gets a single
					// attempt. An exception on this path propagates out of ExportToCSV.
					string querystr = "SELECT * FROM "+tname[i];
					if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)
					{                        
                         
						OdbcCommand cnt = new OdbcCommand("SELECT COUNT(*) FROM "+tname[i],myConnection);
						Form13 form13;
						myConnection.Open();	
						// On this path the COUNT query is wrapped in try/finally, so the
						// connection is closed even when ExecuteScalar throws.
						try
						{
							form13 = new Form13(this,Convert.ToInt32(cnt.ExecuteScalar()));
						}
						finally
						{
							myConnection.Close();
						}
						
						if(form13.ShowDialog()==DialogResult.OK)
						{							
							if(form13.radioButton2.Checked==true)
							{								
								subSetFrom = Convert.ToInt32(form13.textBox1.Text)-1;
								subSetRows = Convert.ToInt32(form13.textBox2.Text) - subSetFrom ;
								Dosubset=true;
							}

							if(form13.radioButton3.Checked==true)
							{
								querystr = "SELECT * FROM "+tname[i]+" WHERE "+form13.textBox3.Text;
							}
						}
						else
						{							
							return;
						}
					} //if (tname.Length==1 && checkBox2.Checked==false && Opt.subset==true)

					OdbcDataAdapter adapter = new OdbcDataAdapter(querystr,myConnection);
					if(checkBox2.Checked==false)
					{
                    
						if(Dosubset==true)
						{
							toolStripStatusLabel1.Text=langset.StatusWait;   
							this.Update();
							queryds.Clear();
							adapter.Fill(queryds,subSetFrom,subSetRows,tname[i]); 
						}
						else
						{
							toolStripStatusLabel1.Text=langset.StatusWait;   
							this.Update();
							queryds.Clear();
							adapter.Fill(queryds,tname[i]);
						}
					}
					else
					{
						toolStripStatusLabel1.Text=langset.StatusWait;
						this.Update();
						queryds.Clear();
						adapter.Fill(queryds,0,5,tname[i]);
					}
				}

				//*********************************************
				// write file							
					FileStream fs = new FileStream(folderBrowserDialog1.SelectedPath+"\\"+tname[i]+".csv",FileMode.Create,FileAccess.Write,FileShare.None );
                            
					// The stream opened above uses FileMode.Create, which replaces any existing
					// file of the same name, and FileShare.None, which keeps it locked until
					// Close. endl holds the text written after each cell: the delimiter between
					// cells and CRLF after the last one. With delimiter 1, the cells a, b and c
					// become a;b;c followed by CRLF. Only data rows are written; there is no
					// header row of column names.
					string endl="";
					for(int j=0; j<=queryds.Tables[tname[i]].Rows.Count-1 ;j++)
					{
						for(int k=0; k<=queryds.Tables[tname[i]].Columns.Count-1 ;k++)
						{
                            
							if(k!=queryds.Tables[tname[i]].Columns.Count-1)
							{
								// Opt.delimiter 0 gives a tab and 1 gives a semicolon. Any other
								// value leaves endl as it was after the previous cell.
								switch (Opt.delimiter)
								{
									case 0: endl="\t"; break;
									case 1: endl=";"; break;
								}
							}
							else
							{
								endl="\r\n";
							}
							byte[] bin = null;
                            
							// Opt.encoding chooses the encoding: 0 the platform default, 1 UTF-16
							// little-endian, 2 UTF-8, 3 ASCII. Each cell is encoded on its own,
							// and GetBytes never emits a byte order mark, so none appears in the
							// file. ASCII turns characters above 127 into question marks.
							switch (Opt.encoding)
							{
						
								// Concatenating the cell object with endl uses its ToString form.
								// DBNull therefore becomes an empty string, and numbers and dates
								// are formatted by the current culture.
								case 0: bin = System.Text.Encoding.Default.GetBytes(queryds.Tables[tname[i]].Rows[j][k]+endl);break;
								case 1: bin = System.Text.Encoding.Unicode.GetBytes(queryds.Tables[tname[i]].Rows[j][k]+endl);break;
								case 2: bin = System.Text.Encoding.UTF8.GetBytes(queryds.Tables[tname[i]].Rows[j][k]+endl); break;
								case 3: bin = System.Text.Encoding.ASCII.GetBytes(queryds.Tables[tname[i]].Rows[j][k]+endl); break;
							}
							// Bytes go straight to the FileStream one cell at a time, with no
							// StreamWriter in between.
							fs.Write(bin,0,bin.Length);
  
						} //for
					} //for
				
				fs.Close(); // file .csv execpt if error file not closed!
				
				//*********************************************

				//*********************************************	
				if(Dosubset==false)
				{
					AddRichLine(richTextBox1,DateTime.Now.ToString()+" - Table "+tname[i]+" exported.\r\n",System.Drawing.Color.Black);
				}
				else
				{
					// The logged range converts back to 1-based numbers: subSetFrom 9 and
					// subSetRows 11 print as from 10 to 20 (11 Rows). These figures come from the
					// dialog, not from the number of rows actually returned.
					AddRichLine(richTextBox1,DateTime.Now.ToString()+" - Table "+tname[i]+" - Subset from "+Convert.ToString(subSetFrom+1)
						+" to "+Convert.ToString(subSetFrom+subSetRows)+" ("+Convert.ToString(subSetRows)+" Rows) exported.\r\n",System.Drawing.Color.Black);
				}
				// ScrollToCaret keeps the newest log line in view after each table.
				richTextBox1.ScrollToCaret();                
				//*********************************************              

				//*********************************************
				toolStripProgressBar1.Value =toolStripProgressBar1.Value + 1;
                
                
			}//for
			//--------------------------------    

			AddRichLine(richTextBox1,DateTime.Now.ToString()+" - End of generating csv file(s).\r\n",System.Drawing.Color.Black);
			// The separator line marks the end of this run in the log, which keeps growing across
			// exports.
			AddRichLine(richTextBox1," -----------------------------------------------------------------\r\n",System.Drawing.Color.Black);
			richTextBox1.ScrollToCaret();
			// The status returns to ready only when every table has been written, because each
			// early return above skips this line.
			toolStripStatusLabel1.Text = langset.StatusReady;			

			//------------------------------
			if(checkBox2.Checked==true)
			  MessageBox.Show(langset.MsgDebugModeON,"SQL Script Builder",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			//------------------------------ 
			return; 


		} // function
		// ---------------------------------------------------

	} // class
} // namespace
