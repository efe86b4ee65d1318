/*
 * Declares P/Invoke entry points into several native DLLs (CV16ST, CV16PS, CV16GP, CV16PR, CV16TX,
 * CV16BS, CV16KY, CV16TK), plus the constants, buffer sizes and time structure needed to call
 * them. Every import uses the cdecl convention with ANSI strings. String arguments therefore go
 * out as null-terminated single-byte text, and StringBuilder arguments serve as output buffers
 * that the caller allocates. Several DLLs share one pattern: an Alloc function returns a dialog
 * pointer as IntPtr, and that DLL's FormInsideDoModal, ConfirmChanged and FormInsideClose
 * functions take that kind of pointer. SYSTEMTIME is passed by reference, so native code can read
 * it and fill it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace DORDARIO.ECR.CsECRCV16.CsInterlop
{
	/// <summary>
	/// Holds only static members and nested types; apart from the three private buffer-size fields
	/// near the end, the class keeps no state of its own.
	/// </summary>
	public class CV16MFCCS
	{
		//PGMの構文要素選択種別
		public const string stringOptionSection = "S";	//セクション(データ)
		/// <summary>
		/// Being const, these one-letter codes are copied into each calling assembly at compile
		/// time, so changing a value means rebuilding those callers.
		/// </summary>
		public const string stringOptionPLU     = "P";	//PLU
		public const string stringOptionScanPLU = "C";	//コードスキャンPLU
		public const string stringOptionGroup   = "G";	//グループ
		public const string stringOptionClerk   = "K";	//店員

		//***********************************************
		//API
		//***********************************************
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool OpenAutoPGMFile(IntPtr hParentWnd, [MarshalAs(UnmanagedType.LPStr)]String lpszTitle, bool bRserve, ref SYSTEMTIME sysTime);
		/// <summary>
		/// This and OpenAutoPGMFile above take the SYSTEMTIME by ref, which passes a pointer to the
		/// caller's 16-byte struct so native code can read it and write a time back into the same
		/// variable; their bool results come back as 4-byte Win32 BOOLs, any nonzero value becoming
		/// true.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool SaveAutoPGMFile(IntPtr hParentWnd, [MarshalAs(UnmanagedType.LPStr)]String lpszTitle, bool bRserve, ref SYSTEMTIME sysTime);
		/// <summary>
		/// The logo and help imports from here on return void, so the managed caller gets no
		/// success flag from them.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ReadLogoFile(IntPtr hParentWnd, [MarshalAs(UnmanagedType.LPStr)]String lpszTitle);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void SaveLogoFile(IntPtr hParentWnd, [MarshalAs(UnmanagedType.LPStr)]String lpszTitle);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ShowHelpPDF(IntPtr hParentWnd);
		/// <summary>
		/// The CmnClsCS.IDMBRet result is marshaled as the enum's underlying integer, so its
		/// members must match the native return values one for one; readTime is by ref, so an
		/// all-zero SYSTEMTIME still arrives as a valid pointer, never as a null pointer.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern CmnClsCS.IDMBRet CheckSaveChangedData(IntPtr hParentWnd, ref SYSTEMTIME readTime);
		/// <summary>
		/// HelpType has a long underlying type, so nHelpType is passed as a 64-bit integer holding
		/// 0 or 1.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ShowHelpPDFAboutSetting(IntPtr hParentWnd, HelpType nHelpType);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void FirstRunningCheck(IntPtr hParentWnd);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void DeleteTempFolder(IntPtr hParentWnd);
		/// <summary>
		/// Both SD card imports take only the parent window and return nothing, so no drive letter
		/// or result crosses this boundary.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ImportSDCardData(IntPtr hParentWnd);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ImportSDCardEJData(IntPtr hParentWnd);
		/// <summary>
		/// No buffer lengths are passed, so each StringBuilder must be created with enough capacity
		/// before the call; the marshaler hands native code a buffer sized from that capacity and
		/// copies the text back afterwards, and the four ref values must be set beforehand because
		/// they are in/out.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool GetCurRegInfo(StringBuilder lpszNewReg,StringBuilder lpszNewShop, ref Int32 nSelPos, ref bool bScanningPLU, ref bool bSheetKey, ref Int32 nSDFuncType);
		/// <summary>
		/// Takes the same output parameters as GetCurRegInfo plus a parent window, a title and
		/// bChanged; each ref bool is a pointer to a 4-byte BOOL, so true and false round-trip as
		/// nonzero and zero.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool ModifyRegType(IntPtr hParentWnd,[MarshalAs(UnmanagedType.LPStr)]String lpszTitle,
			StringBuilder lpszNewReg,StringBuilder lpszNewShop, ref Int32 nSelPos, ref bool bChanged, 
			ref bool bScanningPLU, ref bool bSheetKey, ref Int32 nSDFuncType);
		/// <summary>
		/// The capacity is passed explicitly as nLength, so keep it no larger than the builder's
		/// capacity, for example new StringBuilder(MAX_PATH) with nLength 524.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool GetEcrDatasFolderOfCurrentPath(StringBuilder lpszEcrFolderPath,Int32 nLength);

    	/// <summary>
    	/// The machine code travels by value as a 32-bit integer, the same width that
    	/// GetMachineCodeNo below returns for a PGM path.
    	/// </summary>
    	[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool AddNewMachineStoreInfo(Int32 nMachineCode);
		/// <summary>
		/// Both strings go out as ANSI LPStr; a null string reference is marshaled as a null
		/// pointer.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool IsMacthMachineOfPGM(Int32 nStoreNo, 
			[MarshalAs(UnmanagedType.LPStr)]String lpszIdentName, [MarshalAs(UnmanagedType.LPStr)]String lpszPgmPath);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern Int32 GetMachineCodeNo([MarshalAs(UnmanagedType.LPStr)]String lpszPgmPath);
		/// <summary>
		/// This and GetAutoPgmSDFilePath pair an output StringBuilder with nCount, which should not
		/// exceed that builder's capacity; nStoreNo is passed by value.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool GetSDCardXZFolderPath([MarshalAs(UnmanagedType.LPStr)]String lpszDriveLetter,
			StringBuilder lpszXZPath,Int32 nCount,Int32 nStoreNo);
		/// <summary>
		/// Two output StringBuilders and no lengths, so both need enough capacity up front, for
		/// example MAX_PATH.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool GetXZSDFolderPathFromSDCard([MarshalAs(UnmanagedType.LPStr)] String lpszIdentName,
			[MarshalAs(UnmanagedType.LPStr)] String lpszDriveLetter,
			StringBuilder lpszXZPath,
			StringBuilder lpszAutoPgmPath);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool GetAutoPgmSDFilePath([MarshalAs(UnmanagedType.LPStr)]String lpszDriveLetter,
			StringBuilder lpszF092PPath,Int32 nCount,Int32 nStoreNo);
		/// <summary>
		/// Returns a plain Int32 count with no separate failure flag.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern Int32 GetStoreCnt();

		/// <summary>
		/// nIndex, nStoreNo and nMachineType are in/out pointers, and the three StringBuilders are
		/// outputs with no lengths; STORE_NAME_LEN and REGISTER_NAME_LEN (84 each) are the sizes
		/// this class provides for such buffers.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool GetRegisterInfoOfStore(IntPtr hParentWnd,
			[MarshalAs(UnmanagedType.LPStr)]String lpszDriveLetter,
			ref Int32 nIndex,
			ref Int32 nStoreNo,
			ref Int32 nMachineType,
			StringBuilder lpszIdentName,
			StringBuilder lpszViewName,
			StringBuilder lpszStoreName);
		/// <summary>
		/// Each of the eight tax values is a pointer to a 32-bit unsigned integer, so after the
		/// call the caller's variables hold whatever native code left in them; szTimeStamp is
		/// another output with no length.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool ReadPgmFileAndTaxInfoFromValdeMex(IntPtr hParentWnd,
			[MarshalAs(UnmanagedType.LPStr)]String lpszDriveLetter,
			ref UInt32 dwTaxRate1,
			ref UInt32 dwTaxRate2,
			ref UInt32 dwTaxRate3,
			ref UInt32 dwTaxRate4,
			ref UInt32 dwTaxType1,
			ref UInt32 dwTaxType2,
			ref UInt32 dwTaxType3,
			ref UInt32 dwTaxType4,
			StringBuilder szTimeStamp);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ImportSDCardDataFromValdeMex(IntPtr hParentWnd,[MarshalAs(UnmanagedType.LPStr)]String lpszDriveLetter);
		/// <summary>
		/// These two return unsigned 32-bit values rather than bools, so callers must treat them as
		/// numbers.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern UInt32 GetValueWMImportedFile();
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern UInt32 GetValueWMImportedEnd();
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void FreeImportSDDataString();

		/// <summary>
		/// mustShow is marshaled as a 4-byte BOOL by default.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ShowInitScreenOnIniFlag(bool mustShow);
		/// <summary>
		/// nNameLength should match the capacity of the StringBuilder passed with it.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void GetToolNameAndVersion(StringBuilder lpszToolName, Int32 nNameLength);
		[DllImport("CV16ST.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern void CheckUserDataIniFile();

		/// <summary>
		/// The store number is exchanged as an Int32; only the setter reports success, through its
		/// bool.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern bool SetActiveStoreNo(Int32 nStoreNo);
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern Int32 GetActiveStoreNo();
		/// <summary>
		/// Gives an Int32 count of entries; GetRegisterInfoFromIndex below returns void, so its
		/// only results are the ref integers and the two StringBuilders.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern Int32 GetRegisterInfoCount();
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void GetRegisterInfoFromIndex(Int32 nIndex,
			ref Int32 nMachineType, StringBuilder lpszIdentName, StringBuilder lpszViewName,ref Int32 nMachineCode);

		/// <summary>
		/// nDmyNo and lpszDmyText go straight to native code as a 32-bit integer and an ANSI
		/// string.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet =CharSet.Ansi, CallingConvention =CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void ShowErrorMessageBox(IntPtr hParentWnd, Int32 nDmyNo, [MarshalAs(UnmanagedType.LPStr)]String lpszDmyText);

		//*********************************************
		//CV16JK
		//*********************************************
		[DllImport("CV16ST.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern void ExecuteDordarioProcess([MarshalAs(UnmanagedType.LPStr)] string lpszPath, [MarshalAs(UnmanagedType.LPStr)] string lpszParam, [MarshalAs(UnmanagedType.LPStr)] string lpszTitle, IntPtr hParentWnd);
		/// <summary>
		/// The import above takes the window handle last, unlike the others; arguments bind by
		/// position, so keep the order path, parameter, title, handle.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void SetEvveliaKaikeiMode(IntPtr hParentWnd);
    	//PGM(機能コード)
		[DllImport("CV16ST.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
        public static extern void GetFunctionCodes([MarshalAs(UnmanagedType.LPStr)]String lpszDriveLetter,StringBuilder lpszNyukin,StringBuilder lpszShukkin);

		//*********************************************
		//CV16PS
        //*********************************************
        [DllImport("CV16PS.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr AllocPrtReceiptSetTab(IntPtr hParentWnd, Int32 nLeft,Int32 nTop,Int32 nRight,Int32 nBottom);
		/// <summary>
		/// AllocPrtReceiptSetTab above builds the dialog from a parent window and a left, top,
		/// right, bottom rectangle and returns it as IntPtr; this function and the CV16PS close and
		/// confirm functions take that kind of pointer as pDialog.
		/// </summary>
		[DllImport("CV16PS.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern void FormInsideDoModalPrtReceiptSetTab(IntPtr pDialog);
		[DllImport("CV16PS.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool FormInsideClosePrtReceiptSetTab(IntPtr pDialog);
		/// <summary>
		/// Takes only the parent window and returns an Int32 result rather than a dialog pointer.
		/// </summary>
		[DllImport("CV16PS.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern Int32 DoModalPrtReportSetTab(IntPtr hParentWnd);

		//*********************************************
		//CV16GP
		//*********************************************
		[DllImport("CV16GP.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr AllocStampSetTab(IntPtr hParentWnd, Int32 nLeft,Int32 nTop,Int32 nRight,Int32 nBottom);
		/// <summary>
		/// Stamp tab functions follow the same Alloc, do-modal and close pattern within CV16GP.dll.
		/// </summary>
		[DllImport("CV16GP.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern void FormInsideDoModalStampSetTab(IntPtr pDialog);
		[DllImport("CV16GP.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool FormInsideCloseStampSetTab(IntPtr pDialog);

		//*********************************************
		// CV16PR
		//*********************************************
		[DllImport("CV16PR.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr AllocItemSetTab(IntPtr hParentWnd, Int32 nLeft, Int32 nTop, Int32 nRight, Int32 nBottom,[MarshalAs(UnmanagedType.LPStr)] string lpszOption);
		/// <summary>
		/// AllocItemSetTab also takes lpszOption as an ANSI string; the one-letter option constants
		/// above are strings of that type.
		/// </summary>
		[DllImport("CV16PR.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern void FormInsideDoModalItemSetTab(IntPtr pDialog);
		[DllImport("CV16PR.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool FormInsideCloseItemSetTab(IntPtr pDialog);
		/// <summary>
		/// Group and clerk dialogs are modal calls that return Int32 and need no allocated pointer.
		/// </summary>
		[DllImport("CV16PR.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern Int32 DoModalGroupDlg(IntPtr hParentWnd);
		[DllImport("CV16PR.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern Int32 DoModalClerkDlg(IntPtr hParentWnd);

		//***********************************************
		//CV16TX
		//***********************************************
		[DllImport("CV16TX.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern IntPtr AllocTaxTabDlg(IntPtr hParentWnd, Int32 nLeft,Int32 nTop,Int32 nRight,Int32 nBottom);
		/// <summary>
		/// The tax tab uses the same Alloc, do-modal and close pattern within CV16TX.dll.
		/// </summary>
		[DllImport("CV16TX.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern void FormInsideDoModalTaxTabDlg(IntPtr pDialog);
		[DllImport("CV16TX.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool FormInsideCloseTaxTabDlg(IntPtr pDialog);
		[DllImport("CV16TX.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern void CopyTaxSettingToReserveTax(IntPtr hParentWnd);

		//***********************************************
		//CV16BS
		//***********************************************
		[DllImport("CV16BS.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern Int32 DoModalGeneralTab(IntPtr hParentWnd);

		//***********************************************
		//CV16KY
		//***********************************************
		[DllImport("CV16KY.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern Int32 DoModalFuncButtonTab(IntPtr hParentWnd);
		/// <summary>
		/// Each entry point is loaded from the DLL named in its own attribute, not the one in the
		/// section heading; this import uses CV16PS.dll and the next one uses CV16TK.dll.
		/// </summary>
		[DllImport("CV16PS.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern Int32 DoModalPrtMenuMsgTab(IntPtr hParentWnd);
		[DllImport("CV16TK.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern Int32 DoModalKeySheetPrt(IntPtr hParentWnd);
		/// <summary>
		/// Each ConfirmChanged import sits in the same DLL as its Alloc function; with no
		/// EntryPoint setting, the method name itself is the exported symbol that is looked up, so
		/// renaming one breaks the lookup.
		/// </summary>
		[DllImport("CV16PR.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool ConfirmChangedItemSetTab(IntPtr pDialog);
		[DllImport("CV16GP.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool ConfirmChangedeStampSetTab(IntPtr pDialog);
		[DllImport("CV16PS.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool ConfirmChangedPrtReceiptSetTab(IntPtr pDialog);
		[DllImport("CV16TX.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool ConfirmChangedTaxTabDlg(IntPtr pDialog);
		/// <summary>
		/// lpnSize is an int passed by value; keep it within the StringBuilder's capacity.
		/// </summary>
		[DllImport("CV16ST.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl), SuppressUnmanagedCodeSecurity]
		public static extern bool GetXZReportPath(StringBuilder lpString, int lpnSize);

        /**************************************/
        /* MFC専用定義の代用                  */
        /**************************************/
        public static int STORE_NAME_LEN
        {
            // Properties over static fields rather than const, so callers read the value at run
            // time instead of compiling it into their own assemblies.
            get { return p_STORE_NAME_LEN; }
        }
        public static int REGISTER_NAME_LEN
        {
            get { return p_REGISTER_NAME_LEN; }
        }
        public static int MAX_PATH
        { 
            get
            {
                // Returns 524, a size suited to the StringBuilder path buffers above.
                return p_MAX_PATH;
            }
        }
        /// <summary>
        /// Private, and no member of this class assigns them after initialization, so the getters
        /// always return 84, 84 and 524.
        /// </summary>
        static int p_STORE_NAME_LEN = 84;
        static int p_REGISTER_NAME_LEN = 84;
        static int p_MAX_PATH = 524;

        /// <summary>
        /// Eight UInt16 fields in sequential order make a 16-byte struct in the Win32 SYSTEMTIME
        /// field order; every field is 2-byte aligned, so Pack = 4 adds no padding, and reordering
        /// fields would break what native code reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct SYSTEMTIME
        {
            /// <summary>
            /// Fields are private, so only this struct's members and native writes through a ref
            /// argument can change them.
            /// </summary>
            private UInt16 wYear;
            private UInt16 wMonth;
            private UInt16 wDayOfWeek;
            private UInt16 wDay;
            private UInt16 wHour;
            private UInt16 wMinute;
            private UInt16 wSecond;
            private UInt16 wMilliseconds;

            /// <summary>
            /// Copies all eight fields one by one, giving the same result as plain struct
            /// assignment.
            /// </summary>
            public SYSTEMTIME(SYSTEMTIME sysTime)
            {
                wYear = sysTime.wYear;
                wMonth = sysTime.wMonth;
                wDayOfWeek = sysTime.wDayOfWeek;
                wDay = sysTime.wDay;
                wHour = sysTime.wHour;
                wMinute = sysTime.wMinute;
                wSecond = sysTime.wSecond;
                wMilliseconds = sysTime.wMilliseconds;
            }

            /// <summary>
            /// Zeroes every field, which makes IsNull return true; a default-constructed SYSTEMTIME
            /// is already in this state.
            /// </summary>
            public void ResetTime()
            {
                wYear = 0;
                wMonth = 0;
                wDayOfWeek = 0;
                wDay = 0;
                wHour = 0;
                wMinute = 0;
                wSecond = 0;
                wMilliseconds = 0;
            }

            /// <summary>
            /// True only when all eight fields are zero; for example, a value with just wSecond = 1
            /// returns false.
            /// </summary>
            public bool IsNull()
            {
                if (wYear == 0 && wMonth == 0 && wDayOfWeek == 0 && wDay == 0 &&
                    wHour == 0 && wMinute == 0 && wSecond == 0 && wMilliseconds == 0)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// The long base type makes this enum 64 bits wide wherever it is marshaled.
        /// </summary>
        public enum HelpType : long
        {
            RECEIPT_SETTING = 0,
            RESERVE_SETTING = 1
        };
	}
}
