/*
 * Declares, inside the partial Form1 window class, a nested public type that only holds named
 * user-interface texts for buttons, option tabs, prompts, messages and status lines. It has no
 * methods, constructor or logic. Other code fills its fields and reads them back from a shared
 * instance, and code outside Form1 reaches the type as Form1.langmess. Because fields are read by
 * name, renaming one breaks every place that assigns or reads it.
 */
namespace sqlbuilder
{
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	using ADODB;			//interop.adodb.2.8 need to set AdoDB type library to v2.8  --+
	using ADOX;				//interop.adox.2.8 need to set ADOX type libarary	        NOT -2.7

	using Microsoft.Win32;


	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds one set of user-interface texts, grouped below by the window or area that shows
		/// them. Every member is a public string field with no initializer and the class sets
		/// nothing itself, so each text stays null until some code assigns it. Code that shows a
		/// text should expect null for any entry never filled. Being public fields, any holder of
		/// an instance can overwrite a text, and every reader of that same instance then sees the
		/// change.
		/// </summary>
		public class langmess{
			// button texts
			public string BtnDone;
			/// <summary>
			/// The section comments only group the fields for the reader, and the compiler treats
			/// every field alike. Moving a field to another section changes nothing for code that
			/// uses it.
			/// </summary>
			public string BtnSelAll;
			public string BtnDesAll;
			public string BtnLoad;
			public string BtnSave;
			public string BtnCancel;
			// options windows
			public string OptionWindowCaption;
			public string OptionWindowDatesTabCaption;
			public string OptionWindowDatesTabOption1;
			public string OptionWindowDatesTabOption2;
			public string OptionWindowDatesTabOption3;
			public string OptionWindowDatesSize;
			public string OptionWindowDatesButton;
			public string OptionWindowLoginTabCaption;
			public string OptionWindowLoginUsername;
			public string OptionWindowLoginPassword;
			/// <summary>
			/// The Msg-prefixed texts in this section are grouped with the option window only by
			/// where they sit. Neither the prefix nor the section limits where a caller may show
			/// them.
			/// </summary>
			public string MsgPsswAdded;
			public string MsgPsswNotAdded;
			public string OptionWindowLoginAdd;
			public string MsgPsswOnDisk;
			public string MsgAreYouSureFolder;
			public string OptionWindowBLOBTabCaption;
			public string OptionWindowBLOBExtract;
			public string OptionWindowBLOBStore;
			public string OptionWindowBLOBPath;
			public string OptionWindowBLOBErase;
			public string OptionWindowBLOBLookFor;
			public string OptionWindowBLOBMethod;
			public string OptionWindowBLOBMethodRestrict;
			public string OptionWindowBLOBMethodFilter;
			public string OptionWindowFormatUnderscrore;
			public string OptionWindowFormatQuotes;
			public string OptionNullQuoted;
			public string OptionWindowMiscSystemTbl;
			public string OptionWindowSubset;
			/// <summary>
			/// OptionWindowFormatMSSQLGO1 and OptionWindowFormatMSSQLGO2 are separate fields that
			/// are set and read on their own. Nothing in the class joins them, so any combining is
			/// left to the reading code.
			/// </summary>
			public string OptionWindowFormatMSSQLGO1;
			public string OptionWindowFormatMSSQLGO2;
			public string OptionWindowFormatInclude;
			public string OptionWindowFormatAlsoAdo;
			public string OptionWindowFormatEncoding;
			public string OptionWindowFormatDelimiter;
			public string OptionWindowFormatTabCaption;
			public string OptionWindowMiscTabCaption;
			// format promt window
			public string FormatWindowCaption;
			public string FormatWindowIntro1;
			/// <summary>
			/// The numbers in the FormatWindowPG names are only part of each name. The class offers
			/// no array or index over them, so code must name each field itself.
			/// </summary>
			public string FormatWindowPG101;
			public string FormatWindowPG102;
			public string FormatWindowPG103;
			public string FormatWindowPG104;
			public string FormatWindowPG201;
			public string FormatWindowPG202;
			public string FormatWindowPG203;
			public string FormatWindowPG301;
			public string FormatWindowPG401;
			public string FormatWindowPG403;
			public string FormatWindowPG404;
			public string FormatWindowPG501;
			public string FormatWindowPG503;
			public string FormatWindowPG5Opt1;
			public string FormatWindowPG5Opt2;
			// fk window
			public string FKWindowCaption;
			public string FKWindowAdd;
			public string FKWindowDelLast;
			public string FKWindowSaveSel;
			public string FKWindowSaveAll;
			public string FKWindowAnalyse;
			public string FKWindowEncrypt;
			public string FKWindowDrop;
			public string FKWindowWarning1;
			public string FKWindowWarning2;
			public string FKWindowWarning3;
			// messages
			public string MsgLastNotCorr;
			public string MsgNoPrimFound;
			public string MsgNoFKSel;
			public string MsgSelFKNotSet;
			public string MsgNoFKToAnn;
			public string MsgNoFKToSave;
			/// <summary>
			/// MsgAmntFKLoaded and MsgAmtFKDupl are plain strings with no placeholders or
			/// formatting help. Any count shown with them has to be combined with the text by the
			/// caller.
			/// </summary>
			public string MsgAmntFKLoaded;
			public string MsgNoFKToSel;
			public string MsgNoFKToDes;
			public string MsgBrokContAnyway;
			public string MsgAmtFKDupl;
			public string MsgNoDuplFound;
			public string MsgNoProblFound;
			public string MsgLoadSrcInfo;
			public string MsgErrLoadSrcInfo;
			public string MsgFailGetInfo;
			public string MsgInfoRetr;
			public string MsgNotAvailTrial;
			public string MsgNoFKToDel;
			// select window
			public string SelectWindowCaption;
			public string SelectWindowAvailTbl;
			public string SelectWindowTablToProc;
			public string SelectWindowClear;
			public string MsgAtLeastOne;
			public string MsgNoTblSel;
			public string MsgFileNotSupp;
			public string MsgNoTblInFile;
			public string MsgDesTbl;
			// odbc window
			public string ODBCWindowCaption;
			public string ODBCWindowDriver;
			public string ODBCWindowDSN;
			public string ODBCWindowCreate;
			public string MsgDSNCreated;
			public string ODBCinfo;
			// update window
			public string UpdateWindowCaption;
			public string UpdateWindowButton;
			public string MsgUpdateNewVer;
			public string MsgUpdateAvail;
			public string MsgUpdateVisit;
			public string MsgUpdateUpToDate;
			// search window
			public string SearchWindowCaption;
			public string SearchWindowBtnReplace;
			public string SearchWindowTextFind;
			public string SearchWindowTextRepl;
			public string SearchWindowAlloccrepl;
			public string SearchWindowNoTxProv;
			// status
			public string StatusReady;
			public string StatusWait;
			public string StatusList;
			public string StatusRefresh;
			public string StatusGenerate;
			public string StatusAbort;
			// some outputs
			public string MsgAreYouSure;
			public string MsgDeleted;
			public string MsgDoYouWant;
			public string MsgNoTablesFound;
			public string MsgDebugModeON;
			public string MsgNoODBC;
			public string MsgNoAvailSrcF;
			/// <summary>
			/// MainWindowDebugCheck and MainWindowWriteDirectly are placed under the outputs
			/// section, but that placement does not affect how they are read.
			/// </summary>
			public string MainWindowDebugCheck;
			public string MainWindowWriteDirectly;
			// subset window
			public string SubsetWindowCaption;
			public string SubsetWindowAllData;
			public string SubsetWindowDataSubset;
			public string SubsetWindowFrom;
			public string SubsetWindowTo;
		}
	}
}
