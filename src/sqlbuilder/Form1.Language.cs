/*
 * Translates the main window by reading a plain text file of key=value lines and copying each
 * recognised value onto a control of this form or into a field of langset, which holds strings for
 * other windows to read later. SetLanguage reads the whole file, drops the lines it cannot use,
 * splits each kept line at "=", and compares the key against a fixed list of names. It then loads
 * the welcome content and only after that records the chosen name in Opt.lang. UpdCheck shows the
 * update dialog modally and releases it, and Dispose releases the designer's components before the
 * base form's own cleanup.
 */
using Microsoft.Win32;
using System;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ADOX;
using ADODB;
using System.Xml.Serialization;
using System.Linq;
using Microsoft.VisualBasic;

namespace sqlbuilder
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Applies the interface language named by LangF, which is the file name without folder or
        /// extension. Texts are read from "languages\&lt;LangF&gt;.lng" under the program folder,
        /// and the welcome content comes from the ".xml" file with the same name. Only keys present
        /// in the file change anything. A control or langset entry whose key is missing keeps its
        /// previous text, so switching to a file with fewer keys leaves the older texts in place.
        /// </summary>
        public void SetLanguage(string LangF)
        {
            // Holds the split of the current line. It is reassigned for every accepted line and
            // read only inside the loop.
            string[] array2 = null;
            // Only the empty string takes this branch. A null LangF goes to the else branch, where
            // concatenation treats it as empty, so the file looked for is named just ".lng".
            if (LangF == "")
            {
                // The stored choice is cleared here, but no label is reset, so the controls keep
                // whatever texts the last loaded language gave them.
                this.Opt.lang = "";
                // An empty string is passed here instead of a path built from a language name, so
                // no ".xml" file name under the languages folder is formed on this branch, and the
                // welcome content depends entirely on how SetWelcome handles that argument.
                this.SetWelcome("");
            }
            else
            {
                // When the file does not exist, nothing is relabelled. The welcome file is still
                // loaded and Opt.lang still takes LangF below, so the choice is remembered even
                // without a matching .lng file.
                if (File.Exists(Application.StartupPath + "\\languages\\" + LangF + ".lng"))
                {
                    // With Encoding.Default, a file without a byte order mark is decoded in the
                    // system's ANSI code page, so accented texts saved as UTF-8 without a mark
                    // come out garbled. A file that has a byte order mark is decoded according to
                    // that mark instead.
                    string[] array3 = File.ReadAllLines(Application.StartupPath + "\\languages\\" + LangF + ".lng", Encoding.Default);
                    // The whole file is read into memory before this loop starts, so a read error
                    // ends the method before any label or langset field has changed. Each line is
                    // handled on its own and nothing carries from one line to the next, so the
                    // order of lines matters only when a key is repeated.
                    for (int i = 0; i < array3.Length; i++)
                    {
                        // ReadAllLines removes the line terminators, but leading and trailing
                        // spaces and tabs stay in text. A line such as "  MenuFile=File" therefore
                        // has the key "  MenuFile", matches no test below, and is ignored.
                        string text = array3[i];
                        // A line is skipped if "//" appears anywhere in it, not only at the start.
                        // So a value containing a double slash, such as a web address, is dropped
                        // along with comment lines. Lines with no "=" are skipped too, and that
                        // covers blank lines.
                        if (!text.Contains("//") && text.Contains("="))
                        {
                            // Split cuts at every "=", and only the first two pieces are used, so
                            // "MsgDoYouWant=a=b" stores just "a". Because the line is known to
                            // contain "=", the array always has at least two elements and
                            // array2[1] exists. "MenuFile=" gives an empty label.
                            array2 = text.Split(new char[]
                            {
                                '='
                            });
                            // Keys are matched exactly: case matters and nothing is trimmed.
                            // "MenuFile = File" has the key "MenuFile " and matches nothing, and a
                            // space after "=" becomes part of the text. There is no else, so every
                            // test below runs for every line. A key that appears twice in the file
                            // is applied twice, and the later line wins.
                            if (array2[0] == "MenuFile")
                            {
                                // Worked example: the line "MenuFile=&Datei" splits into
                                // ["MenuFile", "&Datei"], and the menu item receives "&Datei". A
                                // ToolStripMenuItem treats "&" as a mnemonic marker, so the letter
                                // after it is underlined instead of an ampersand being shown.
                                this.fileToolStripMenuItem.Text = array2[1];
                            }
                            // Only the caption of the save item is set by this key. Its tooltip
                            // comes from the separate HintSaveAs key further down, so a language
                            // file needs both lines for this item to be fully translated.
                            if (array2[0] == "MenuSaveAs")
                            {
                                this.saveToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuExit")
                            {
                                this.exitToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuConnection")
                            {
                                // Like the other Menu keys, this writes only the Text property.
                                // The item's sub-items, enabled state and click behaviour are left
                                // as they are.
                                this.connectionToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuRefresh")
                            {
                                this.refreshSourcesToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuAddSystemSources")
                            {
                                // The value is copied exactly as written after the first "=". A
                                // translator who adds an ellipsis or trailing spaces gets them
                                // shown in the menu, because nothing is trimmed.
                                this.oDBCAddSystemSourcesToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuAdministration")
                            {
                                // Each key sets exactly one property here. A line for this key in
                                // a file with a different case, such as "menuadministration=...",
                                // sets nothing, because the comparison is ordinal and
                                // case-sensitive.
                                this.oDBCAdministrationToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuOptions")
                            {
                                this.optionsToolStripMenuItem.Text = array2[1];
                            }
                            // The same value also reaches the password item through the second
                            // MenuLogin test further down. A language file therefore cannot give
                            // the login item and the password item different captions.
                            if (array2[0] == "MenuLogin")
                            {
                                this.loginToolStripMenuItem.Text = array2[1];
                            }
                            // Only the caption of the font item changes. Any font the user has
                            // already chosen is not touched by loading a language.
                            if (array2[0] == "MenuFont")
                            {
                                this.fontToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuMoreOptions")
                            {
                                this.moreOptionsToolStripMenuItem.Text = array2[1];
                            }
                            // Because both help items take their caption from this one key, they
                            // always show the same text after a file containing MenuHelp has been
                            // applied.
                            if (array2[0] == "MenuHelp")
                            {
                                // One key labels both help menu items.
                                this.helpToolStripMenuItem.Text = array2[1];
                                this.helpToolStripMenuItem1.Text = array2[1];
                            }
                            if (array2[0] == "MenuAbout")
                            {
                                this.aboutToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuCheck")
                            {
                                // Only the menu caption is set here. The update check itself is
                                // opened by UpdCheck at the end of this class, which uses no text
                                // from this method.
                                this.checkForUpdateToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "MenuTableAndData")
                            {
                                // Replacing an item's text can disturb the combo box selection, so
                                // the selected index is read first and written back afterwards to
                                // keep the user's choice. Items 0, 1 and 2 must already exist,
                                // because these keys only overwrite existing slots and never add
                                // items.
                                int selectedIndex = this.toolStripComboBox2.SelectedIndex;
                                // The indexer replaces the text in an existing slot. If the combo
                                // box held no item at index 0, the assignment would throw, the
                                // loop would stop at this line, later lines would not be applied,
                                // and Opt.lang would keep its old value.
                                this.toolStripComboBox2.Items[0] = array2[1];
                                // Worked example: the user had chosen item 2, so selectedIndex is
                                // 2. Item 0 is renamed and index 2 is written back, so the choice
                                // stays on item 2. If nothing was selected, -1 is read and written
                                // back, and the combo box stays without a selection.
                                this.toolStripComboBox2.SelectedIndex = selectedIndex;
                            }
                            if (array2[0] == "MenuTableOnly")
                            {
                                int selectedIndex2 = this.toolStripComboBox2.SelectedIndex;
                                // The same save-and-restore steps as for index 0, now for slot 1.
                                // A user who had slot 1 selected still has slot 1 selected, and it
                                // shows the new text.
                                this.toolStripComboBox2.Items[1] = array2[1];
                                this.toolStripComboBox2.SelectedIndex = selectedIndex2;
                            }
                            if (array2[0] == "MenuDataOnly")
                            {
                                int selectedIndex3 = this.toolStripComboBox2.SelectedIndex;
                                // Slot 2 is the last slot these keys touch. A combo box with more
                                // than three items keeps the texts of the others whatever the
                                // language file contains.
                                this.toolStripComboBox2.Items[2] = array2[1];
                                this.toolStripComboBox2.SelectedIndex = selectedIndex3;
                            }
                            if (array2[0] == "HintSaveAs")
                            {
                                // This sets the hover text of the same menu item whose caption
                                // comes from MenuSaveAs. Either key can be present without the
                                // other.
                                this.saveToolStripMenuItem.ToolTipText = array2[1];
                            }
                            if (array2[0] == "HintAddSource")
                            {
                                // The toolbar buttons get only tooltip text from these Hint keys.
                                // Their Text and images are not changed in this method.
                                this.toolStripButton2.ToolTipText = array2[1];
                            }
                            if (array2[0] == "HintConfigSource")
                            {
                                // Each toolbar button has its own key here. A missing line leaves
                                // that single button with its previous tooltip while the others
                                // change language.
                                this.toolStripButton3.ToolTipText = array2[1];
                            }
                            if (array2[0] == "HintDeleteSource")
                            {
                                this.toolStripButton4.ToolTipText = array2[1];
                            }
                            if (array2[0] == "HintGenerateSQL")
                            {
                                // One key serves as the button hint and as the menu item text.
                                this.toolStripButton5.ToolTipText = array2[1];
                                this.generateSQLToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "HintDestSchema")
                            {
                                // Only the tooltip of the schema text box is set. Whatever the
                                // user has typed into the box stays unchanged when the language
                                // changes.
                                this.toolStripTextBox1.ToolTipText = array2[1];
                            }
                            if (array2[0] == "Popup2List")
                            {
                                // The Popup2 keys set only Text on their items, in the same way as
                                // the Menu keys. The grouping by prefix is a naming convention of
                                // the language file and is not checked by the code.
                                this.listTablesToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "Popup2ExportToFile")
                            {
                                this.exportToFileToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "Popup2Access")
                            {
                                // The value replaces the whole caption. If a file type name should
                                // stay in the text, the translator has to write it into the value.
                                this.accessMDBFileToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "Popup2CSV")
                            {
                                this.excelCSVFileToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "Popup2XML")
                            {
                                this.mSXMLFileToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "Popup2Config")
                            {
                                // Keys are compared one after another in code order, but since
                                // every test runs for every line, the position of a key in this
                                // list has no effect on the result.
                                this.configureToolStripMenuItem.Text = array2[1];
                            }
                            // MenuLogin is tested a second time here, so one key labels both the
                            // login and the password menu items.
                            if (array2[0] == "MenuLogin")
                            {
                                this.passwordToolStripMenuItem.Text = array2[1];
                            }
                            if (array2[0] == "Popup2Delete")
                            {
                                // After this line, the form's own menu items have all been
                                // handled. Except for the status bar and the two check boxes
                                // below, the remaining keys only store strings.
                                this.deleteToolStripMenuItem.Text = array2[1];
                            }
                            // From here on, most keys only fill langset. These texts are not shown
                            // on this form; they are kept for other windows that read them.
                            if (array2[0] == "BtnDone")
                            {
                                // langset is written and never read in this method. A new value
                                // becomes visible only where other code reads this field after the
                                // call returns.
                                this.langset.BtnDone = array2[1];
                            }
                            if (array2[0] == "BtnSelAll")
                            {
                                this.langset.BtnSelAll = array2[1];
                            }
                            if (array2[0] == "BtnDesAll")
                            {
                                this.langset.BtnDesAll = array2[1];
                            }
                            if (array2[0] == "BtnLoad")
                            {
                                // The value is stored as raw text. An escape such as "\n" written
                                // in the file stays as a backslash followed by n, because nothing
                                // here decodes it.
                                this.langset.BtnLoad = array2[1];
                            }
                            if (array2[0] == "BtnSave")
                            {
                                this.langset.BtnSave = array2[1];
                            }
                            if (array2[0] == "BtnCancel")
                            {
                                this.langset.BtnCancel = array2[1];
                            }
                            if (array2[0] == "FKWindowCaption")
                            {
                                // Window captions are stored in the same way as button labels and
                                // messages. One line in the file becomes one string field, and no
                                // key fills more than one langset field.
                                this.langset.FKWindowCaption = array2[1];
                            }
                            if (array2[0] == "FKWindowAdd")
                            {
                                this.langset.FKWindowAdd = array2[1];
                            }
                            if (array2[0] == "FKWindowDelLast")
                            {
                                this.langset.FKWindowDelLast = array2[1];
                            }
                            if (array2[0] == "FKWindowSaveSel")
                            {
                                this.langset.FKWindowSaveSel = array2[1];
                            }
                            if (array2[0] == "FKWindowSaveAll")
                            {
                                this.langset.FKWindowSaveAll = array2[1];
                            }
                            if (array2[0] == "FKWindowAnalyse")
                            {
                                this.langset.FKWindowAnalyse = array2[1];
                            }
                            if (array2[0] == "FKWindowEncrypt")
                            {
                                this.langset.FKWindowEncrypt = array2[1];
                            }
                            if (array2[0] == "FKWindowDrop")
                            {
                                this.langset.FKWindowDrop = array2[1];
                            }
                            if (array2[0] == "FKWindowWarning1")
                            {
                                // Each warning text must fit on one line of the file, since a line
                                // break ends the value. Long warnings are stored as one physical
                                // line.
                                this.langset.FKWindowWarning1 = array2[1];
                            }
                            if (array2[0] == "FKWindowWarning2")
                            {
                                this.langset.FKWindowWarning2 = array2[1];
                            }
                            if (array2[0] == "FKWindowWarning3")
                            {
                                this.langset.FKWindowWarning3 = array2[1];
                            }
                            if (array2[0] == "MsgLastNotCorr")
                            {
                                // The Msg keys hold message texts for other code to show. They are
                                // stored only as strings here; no message is shown while a
                                // language loads.
                                this.langset.MsgLastNotCorr = array2[1];
                            }
                            if (array2[0] == "MsgNoPrimFound")
                            {
                                this.langset.MsgNoPrimFound = array2[1];
                            }
                            if (array2[0] == "MsgNoFKSel")
                            {
                                this.langset.MsgNoFKSel = array2[1];
                            }
                            if (array2[0] == "MsgSelFKNotSet")
                            {
                                this.langset.MsgSelFKNotSet = array2[1];
                            }
                            if (array2[0] == "MsgNoFKToSave")
                            {
                                this.langset.MsgNoFKToSave = array2[1];
                            }
                            if (array2[0] == "MsgAmntFKLoaded")
                            {
                                // Worked example: "MsgAmntFKLoaded=Keys loaded = 5" splits into
                                // ["MsgAmntFKLoaded", "Keys loaded ", " 5"], so the field receives
                                // "Keys loaded " with a trailing space, and everything after the
                                // second "=" is lost.
                                this.langset.MsgAmntFKLoaded = array2[1];
                            }
                            if (array2[0] == "MsgNoFKToSel")
                            {
                                this.langset.MsgNoFKToSel = array2[1];
                            }
                            if (array2[0] == "MsgNoFKToDes")
                            {
                                this.langset.MsgNoFKToDes = array2[1];
                            }
                            if (array2[0] == "MsgBrokContAnyway")
                            {
                                this.langset.MsgBrokContAnyway = array2[1];
                            }
                            if (array2[0] == "MsgAmtFKDupl")
                            {
                                // Any placeholder or number format inside the value is kept as
                                // written. This method does not check it, so a mistake in the file
                                // only appears when other code uses the string.
                                this.langset.MsgAmtFKDupl = array2[1];
                            }
                            if (array2[0] == "MsgNoDuplFound")
                            {
                                this.langset.MsgNoDuplFound = array2[1];
                            }
                            if (array2[0] == "MsgNoProblFound")
                            {
                                this.langset.MsgNoProblFound = array2[1];
                            }
                            if (array2[0] == "MsgLoadSrcInfo")
                            {
                                this.langset.MsgLoadSrcInfo = array2[1];
                            }
                            if (array2[0] == "MsgErrLoadSrcInfo")
                            {
                                this.langset.MsgErrLoadSrcInfo = array2[1];
                            }
                            if (array2[0] == "MsgFailGetInfo")
                            {
                                this.langset.MsgFailGetInfo = array2[1];
                            }
                            if (array2[0] == "MsgInfoRetr")
                            {
                                this.langset.MsgInfoRetr = array2[1];
                            }
                            // A key that never appears in the file leaves the field as it was. The
                            // first language loaded therefore decides what such a field holds
                            // until a later file supplies the key.
                            if (array2[0] == "MsgNotAvailTrial")
                            {
                                this.langset.MsgNotAvailTrial = array2[1];
                            }
                            if (array2[0] == "MsgNoFKToDel")
                            {
                                this.langset.MsgNoFKToDel = array2[1];
                            }
                            if (array2[0] == "OptionWindowCaption")
                            {
                                // The OptionWindow keys are filled in the same way as the others,
                                // one exact key to one field, without touching any open window.
                                this.langset.OptionWindowCaption = array2[1];
                            }
                            if (array2[0] == "OptionWindowDatesTabCaption")
                            {
                                this.langset.OptionWindowDatesTabCaption = array2[1];
                            }
                            if (array2[0] == "OptionWindowDatesTabOption1")
                            {
                                this.langset.OptionWindowDatesTabOption1 = array2[1];
                            }
                            if (array2[0] == "OptionWindowDatesTabOption2")
                            {
                                this.langset.OptionWindowDatesTabOption2 = array2[1];
                            }
                            if (array2[0] == "OptionWindowDatesTabOption3")
                            {
                                this.langset.OptionWindowDatesTabOption3 = array2[1];
                            }
                            if (array2[0] == "OptionWindowDatesSize")
                            {
                                this.langset.OptionWindowDatesSize = array2[1];
                            }
                            if (array2[0] == "OptionWindowDatesButton")
                            {
                                this.langset.OptionWindowDatesButton = array2[1];
                            }
                            if (array2[0] == "OptionWindowLoginTabCaption")
                            {
                                this.langset.OptionWindowLoginTabCaption = array2[1];
                            }
                            if (array2[0] == "OptionWindowLoginUsername")
                            {
                                this.langset.OptionWindowLoginUsername = array2[1];
                            }
                            if (array2[0] == "OptionWindowLoginPassword")
                            {
                                this.langset.OptionWindowLoginPassword = array2[1];
                            }
                            // A value containing "//" causes the whole line to be skipped, so this
                            // field stays unchanged for such a line even though its key is valid.
                            if (array2[0] == "MsgPsswAdded")
                            {
                                this.langset.MsgPsswAdded = array2[1];
                            }
                            if (array2[0] == "MsgPsswNotAdded")
                            {
                                this.langset.MsgPsswNotAdded = array2[1];
                            }
                            if (array2[0] == "OptionWindowLoginAdd")
                            {
                                this.langset.OptionWindowLoginAdd = array2[1];
                            }
                            if (array2[0] == "MsgPsswOnDisk")
                            {
                                // Keys are looked up by plain string equality on the part before
                                // the first "=". A value may contain any character except "=",
                                // which ends it, and a line break.
                                this.langset.MsgPsswOnDisk = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBTabCaption")
                            {
                                this.langset.OptionWindowBLOBTabCaption = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBExtract")
                            {
                                this.langset.OptionWindowBLOBExtract = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBStore")
                            {
                                this.langset.OptionWindowBLOBStore = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBPath")
                            {
                                this.langset.OptionWindowBLOBPath = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBErase")
                            {
                                this.langset.OptionWindowBLOBErase = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBLookFor")
                            {
                                this.langset.OptionWindowBLOBLookFor = array2[1];
                            }
                            // Like all other keys, these are applied in the order of the lines in
                            // the file, and each line overwrites only its own field.
                            if (array2[0] == "OptionWindowBLOBMethod")
                            {
                                this.langset.OptionWindowBLOBMethod = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBMethodRestrict")
                            {
                                this.langset.OptionWindowBLOBMethodRestrict = array2[1];
                            }
                            if (array2[0] == "OptionWindowBLOBMethodFilter")
                            {
                                this.langset.OptionWindowBLOBMethodFilter = array2[1];
                            }
                            if (array2[0] == "MsgAreYouSureFolder")
                            {
                                this.langset.MsgAreYouSureFolder = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatTabCaption")
                            {
                                this.langset.OptionWindowFormatTabCaption = array2[1];
                            }
                            if (array2[0] == "OptionWindowMiscTabCaption")
                            {
                                this.langset.OptionWindowMiscTabCaption = array2[1];
                            }
                            // Matching is exact, so a language file must spell this key exactly as
                            // it is written here for the field to be set.
                            if (array2[0] == "OptionWindowFormatUnderscrore")
                            {
                                this.langset.OptionWindowFormatUnderscrore = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatQuotes")
                            {
                                this.langset.OptionWindowFormatQuotes = array2[1];
                            }
                            if (array2[0] == "OptionNullQuoted")
                            {
                                this.langset.OptionNullQuoted = array2[1];
                            }
                            if (array2[0] == "OptionWindowSubset")
                            {
                                this.langset.OptionWindowSubset = array2[1];
                            }
                            if (array2[0] == "OptionWindowMiscSystemTbl")
                            {
                                this.langset.OptionWindowMiscSystemTbl = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatMSSQLGO1")
                            {
                                // The two MSSQLGO keys fill separate fields. A file that supplies
                                // only one of them changes only that one, and the other keeps its
                                // earlier text.
                                this.langset.OptionWindowFormatMSSQLGO1 = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatMSSQLGO2")
                            {
                                this.langset.OptionWindowFormatMSSQLGO2 = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatInclude")
                            {
                                this.langset.OptionWindowFormatInclude = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatAlsoAdo")
                            {
                                this.langset.OptionWindowFormatAlsoAdo = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatEncoding")
                            {
                                // The stored text is a label only. The encoding used to read the
                                // language file is set by the ReadAllLines call above and does not
                                // depend on this value.
                                this.langset.OptionWindowFormatEncoding = array2[1];
                            }
                            if (array2[0] == "OptionWindowFormatDelimiter")
                            {
                                this.langset.OptionWindowFormatDelimiter = array2[1];
                            }
                            // The FormatWindow keys follow the same pattern. The numbering in
                            // their names is only part of the key, and the file must repeat it
                            // exactly.
                            if (array2[0] == "FormatWindowCaption")
                            {
                                this.langset.FormatWindowCaption = array2[1];
                            }
                            if (array2[0] == "FormatWindowIntro1")
                            {
                                this.langset.FormatWindowIntro1 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG101")
                            {
                                this.langset.FormatWindowPG101 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG102")
                            {
                                this.langset.FormatWindowPG102 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG103")
                            {
                                this.langset.FormatWindowPG103 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG104")
                            {
                                this.langset.FormatWindowPG104 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG201")
                            {
                                this.langset.FormatWindowPG201 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG202")
                            {
                                this.langset.FormatWindowPG202 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG203")
                            {
                                this.langset.FormatWindowPG203 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG301")
                            {
                                this.langset.FormatWindowPG301 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG401")
                            {
                                this.langset.FormatWindowPG401 = array2[1];
                            }
                            // Each PG key is tested on its own, so the numbering may have gaps
                            // without any effect on the keys that are present.
                            if (array2[0] == "FormatWindowPG403")
                            {
                                this.langset.FormatWindowPG403 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG404")
                            {
                                this.langset.FormatWindowPG404 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG501")
                            {
                                this.langset.FormatWindowPG501 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG503")
                            {
                                this.langset.FormatWindowPG503 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG5Opt1")
                            {
                                this.langset.FormatWindowPG5Opt1 = array2[1];
                            }
                            if (array2[0] == "FormatWindowPG5Opt2")
                            {
                                this.langset.FormatWindowPG5Opt2 = array2[1];
                            }
                            // The SelectWindow texts are stored here, and no window is created or
                            // updated by this method.
                            if (array2[0] == "SelectWindowCaption")
                            {
                                this.langset.SelectWindowCaption = array2[1];
                            }
                            if (array2[0] == "SelectWindowAvailTbl")
                            {
                                this.langset.SelectWindowAvailTbl = array2[1];
                            }
                            if (array2[0] == "SelectWindowTablToProc")
                            {
                                this.langset.SelectWindowTablToProc = array2[1];
                            }
                            if (array2[0] == "SelectWindowClear")
                            {
                                this.langset.SelectWindowClear = array2[1];
                            }
                            if (array2[0] == "MsgAtLeastOne")
                            {
                                this.langset.MsgAtLeastOne = array2[1];
                            }
                            if (array2[0] == "MsgNoTblSel")
                            {
                                this.langset.MsgNoTblSel = array2[1];
                            }
                            if (array2[0] == "MsgFileNotSupp")
                            {
                                this.langset.MsgFileNotSupp = array2[1];
                            }
                            if (array2[0] == "MsgNoTblInFile")
                            {
                                this.langset.MsgNoTblInFile = array2[1];
                            }
                            if (array2[0] == "MsgDesTbl")
                            {
                                this.langset.MsgDesTbl = array2[1];
                            }
                            // ODBC texts are stored like the others. No data source or driver is
                            // queried while a language is being applied.
                            if (array2[0] == "ODBCWindowCaption")
                            {
                                this.langset.ODBCWindowCaption = array2[1];
                            }
                            if (array2[0] == "ODBCWindowDriver")
                            {
                                this.langset.ODBCWindowDriver = array2[1];
                            }
                            if (array2[0] == "ODBCWindowDSN")
                            {
                                this.langset.ODBCWindowDSN = array2[1];
                            }
                            if (array2[0] == "ODBCWindowCreate")
                            {
                                this.langset.ODBCWindowCreate = array2[1];
                            }
                            if (array2[0] == "MsgDSNCreated")
                            {
                                this.langset.MsgDSNCreated = array2[1];
                            }
                            if (array2[0] == "ODBCinfo")
                            {
                                this.langset.ODBCinfo = array2[1];
                            }
                            // These texts are stored for later use. Loading a language does not
                            // start an update check.
                            if (array2[0] == "UpdateWindowCaption")
                            {
                                this.langset.UpdateWindowCaption = array2[1];
                            }
                            if (array2[0] == "UpdateWindowButton")
                            {
                                this.langset.UpdateWindowButton = array2[1];
                            }
                            if (array2[0] == "MsgUpdateNewVer")
                            {
                                this.langset.MsgUpdateNewVer = array2[1];
                            }
                            if (array2[0] == "MsgUpdateAvail")
                            {
                                this.langset.MsgUpdateAvail = array2[1];
                            }
                            if (array2[0] == "MsgUpdateVisit")
                            {
                                // Worked example: "MsgUpdateVisit=Please visit our site" stores
                                // "Please visit our site". If the same line contained an address
                                // with a scheme, the "//" in it would cause the whole line to be
                                // skipped.
                                this.langset.MsgUpdateVisit = array2[1];
                            }
                            if (array2[0] == "MsgUpdateUpToDate")
                            {
                                this.langset.MsgUpdateUpToDate = array2[1];
                            }
                            if (array2[0] == "SearchWindowCaption")
                            {
                                this.langset.SearchWindowCaption = array2[1];
                            }
                            if (array2[0] == "SearchWindowBtnReplace")
                            {
                                this.langset.SearchWindowBtnReplace = array2[1];
                            }
                            if (array2[0] == "SearchWindowTextFind")
                            {
                                this.langset.SearchWindowTextFind = array2[1];
                            }
                            if (array2[0] == "SearchWindowTextRepl")
                            {
                                this.langset.SearchWindowTextRepl = array2[1];
                            }
                            if (array2[0] == "SearchWindowAlloccrepl")
                            {
                                this.langset.SearchWindowAlloccrepl = array2[1];
                            }
                            if (array2[0] == "SearchWindowNoTxProv")
                            {
                                this.langset.SearchWindowNoTxProv = array2[1];
                            }
                            // The Subset keys store labels only. The From and To values the user
                            // enters are not affected.
                            if (array2[0] == "SubsetWindowCaption")
                            {
                                this.langset.SubsetWindowCaption = array2[1];
                            }
                            if (array2[0] == "SubsetWindowAllData")
                            {
                                this.langset.SubsetWindowAllData = array2[1];
                            }
                            if (array2[0] == "SubsetWindowDataSubset")
                            {
                                this.langset.SubsetWindowDataSubset = array2[1];
                            }
                            if (array2[0] == "SubsetWindowFrom")
                            {
                                this.langset.SubsetWindowFrom = array2[1];
                            }
                            if (array2[0] == "SubsetWindowTo")
                            {
                                this.langset.SubsetWindowTo = array2[1];
                            }
                            if (array2[0] == "StatusReady")
                            {
                                // The ready status is stored and also shown at once, so the status
                                // bar changes language without waiting for the next status update.
                                this.langset.StatusReady = array2[1];
                                this.toolStripStatusLabel1.Text = array2[1];
                            }
                            // Only StatusReady is copied to the status label at once. The other
                            // status texts here are stored and shown later by the code that sets
                            // those states.
                            if (array2[0] == "StatusList")
                            {
                                this.langset.StatusList = array2[1];
                            }
                            if (array2[0] == "StatusWait")
                            {
                                this.langset.StatusWait = array2[1];
                            }
                            if (array2[0] == "StatusRefresh")
                            {
                                this.langset.StatusRefresh = array2[1];
                            }
                            if (array2[0] == "StatusGenerate")
                            {
                                this.langset.StatusGenerate = array2[1];
                            }
                            if (array2[0] == "StatusAbort")
                            {
                                // The abort status text is kept in langset like the others. The
                                // visible status label keeps the ready text set above until other
                                // code changes it.
                                this.langset.StatusAbort = array2[1];
                            }
                            // These two keys label controls on this form directly instead of
                            // filling langset.
                            if (array2[0] == "MainWindowDebugCheck")
                            {
                                // The check boxes keep their checked state. Only the caption
                                // changes, so an active option stays active after a language
                                // switch.
                                this.checkBox2.Text = array2[1];
                            }
                            if (array2[0] == "MainWindowWriteDirectly")
                            {
                                this.checkBox3.Text = array2[1];
                            }
                            if (array2[0] == "MsgAreYouSure")
                            {
                                this.langset.MsgAreYouSure = array2[1];
                            }
                            if (array2[0] == "MsgDeleted")
                            {
                                this.langset.MsgDeleted = array2[1];
                            }
                            if (array2[0] == "MsgDoYouWant")
                            {
                                // Message keys that follow the check box lines are handled in the
                                // same way. Their position after the status keys has no special
                                // meaning.
                                this.langset.MsgDoYouWant = array2[1];
                            }
                            if (array2[0] == "MsgNoTablesFound")
                            {
                                this.langset.MsgNoTablesFound = array2[1];
                            }
                            if (array2[0] == "MsgDebugModeON")
                            {
                                this.langset.MsgDebugModeON = array2[1];
                            }
                            if (array2[0] == "MsgNoODBC")
                            {
                                this.langset.MsgNoODBC = array2[1];
                            }
                            if (array2[0] == "MsgNoAvailSrcF")
                            {
                                // This is the last key the method recognises. Any other key in the
                                // file, for example one with a typing error, is read, split and
                                // then ignored without any message.
                                this.langset.MsgNoAvailSrcF = array2[1];
                            }
                        }
                    }
                }
                // Called whether or not the .lng file was found. The welcome text comes from the
                // .xml file with the same base name in the same folder.
                this.SetWelcome(Application.StartupPath + "\\languages\\" + LangF + ".xml");
                // The name is stored as given, only after the texts are applied, even when the
                // file was missing.
                this.Opt.lang = LangF;
            }
        }

        /// <summary>
        /// Opens the update check as a modal dialog, passing it the program version and this form.
        /// The caller is blocked until the dialog closes.
        /// </summary>
        public void UpdCheck()
        {
            // The variable is set to null and then assigned on the next line, so it always refers
            // to a new dialog when ShowDialog is called.
            Form9 form = null;
            // A new dialog is created on every call, so no state carries over between update
            // checks. ProgVersion is read from Form1, and this form is passed to the dialog.
            form = new Form9(Form1.ProgVersion, this);
            // ShowDialog returns a DialogResult, which is discarded here. Nothing from the dialog
            // comes back to the caller of UpdCheck.
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so this call releases
            // its window handle and controls once the dialog has been dismissed.
            form.Dispose();
        }

        /// <summary>
        /// Designer disposal pattern: components is released only when disposing is true, meaning
        /// an explicit Dispose rather than a finalizer. base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components for this form. The null
            // check avoids calling Dispose on nothing, and the disposing flag keeps finalizer runs
            // away from other managed objects.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base Form releases its window handle and child controls here, so this call must
            // run in both cases and after components has been released.
            base.Dispose(disposing);
        }
    }
}
