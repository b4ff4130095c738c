namespace ElisaWorkstation
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Class wraps MPRT5 library calls to C#
    /// </summary>
    public class MPrt5Wrapper
    {
        /// <summary>
        /// DLL Name
        /// </summary>
        public const string sLibName = "Mprt5.dll";

        #region Loader Dll functions


        /// <summary>
        /// Each entry point is declared as a delegate type rather than a DllImport, so nothing here
        /// loads or binds to the library by itself. The calling convention must stay StdCall and
        /// the return widths (ushort or uint) must match the native exports, or the stack or the
        /// returned value is wrong. The license switch values are not contiguous (11 is absent), so
        /// keep them as listed.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate ushort MPrt5_DoAutoActivation();

        /// <summary>
        /// MPrt5_GetLibrarySecurity call the MPrt5 DLL to retrieve a security code. 
        /// The function returns REUSLTCODE if the nCode>=0 and the requested code if the nCode<0 
        /// </summary>
        /// <param name="nCode"> code</param>
        /// <returns>The result code or the requested code</returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint MPrt5_GetLibrarySecurity(uint nCode);

        /// <summary>
        /// MPrt5_GetLibraryVersion call the MPrt5 DLL and returns the current counter value
        /// The function returns the current counter value
        /// </summary>
        /// <returns>The current counter value</returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate ushort MPrt5_GetLibraryVersion();

        /// <summary>
        /// MPrt5_GetLicenceNumberEx call the MPrt5 DLL to retrieve the current license number.
        /// The function returns REUSLTCODE.
        /// </summary>
        /// <returns>License number or result code</returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint MPrt5_GetLicenceNumberEx();

        /// <summary>
        /// MPrt5_GetLicenceOption call the MPrt5 DLL
        /// </summary>
        /// <param name="nFlag">License switch</param>
        /// <returns>TRUE or FALSE</returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate ushort MPrt5_GetLicenceOption(uint nFlag);

        /// <summary>
        /// MPrt5_GetLicenceStatusEx call the MPrt5 DLL to retrieve the current license status.
        /// The parameter nSystem is the current license number or MPrt5_GetLicenceNumberEx
        /// The function returns the license status.
        /// </summary>
        /// <param name="nCode">License status</param>
        /// <returns>License number or result code</returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint MPrt5_GetLicenceStatusEx(uint nCode);

        /// <summary>
        /// MPrt5_ShowActivationDialog call the MPrt5 DLL to execute the license activation dialog. 
        /// The handle must be a pointer to a wndw handle if  this function is called in the quavabex window
        /// Otherwise nHandle is is set to 0. 
        /// The function returns REUSLTCODE
        /// </summary>
        /// <param name="hWnd"> Window handle</param>
        /// <returns>License number or result code</returns>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate ushort MPrt5_ShowActivationDialog(int hWnd);

        /// <summary>
        /// License switches for dll MPrt5
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1717:OnlyFlagsEnumsShouldHavePluralNames", Justification = "Elisa")]
        public enum eLicenseSwitches
        {
            /// <summary>
            /// HLK
            /// </summary>
            LS_GEN_HLK = 4,

            /// <summary>
            /// ALK
            /// </summary>
            LS_GEN_ALK = 5,

            /// <summary>
            /// RUN
            /// </summary>
            LS_GEN_RUN = 6,

            /// <summary>
            /// RLK
            /// </summary>
            LS_GEN_RLK = 7,

            /// <summary>
            /// ORG
            /// </summary>
            LS_APP_ORG = 8,

            /// <summary>
            /// PRO
            /// </summary>
            LS_APP_PRO = 9,

            /// <summary>
            /// TME
            /// </summary>
            LS_APP_TME = 10,

            /// <summary>
            /// MDB
            /// </summary>
            LS_APP_MDB = 12,

            /// <summary>
            /// QDB
            /// </summary>
            LS_APP_QDB = 13,

            /// <summary>
            /// BAS
            /// </summary>
            LS_APP_BAS = 14
        }

        #endregion
 
    }
}
