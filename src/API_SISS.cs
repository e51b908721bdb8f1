/*
 * Declares static P/Invoke bindings to a native library for card printing, loaded from one fixed
 * path. A session begins with Open, which turns a device number into an int handle. Most later
 * calls take that handle to move cards, work the ribbon, fill and print image buffers, and query
 * status. Close ends the session. Every binding returns the native Int32 result unchanged and
 * raises no exceptions of its own, so callers must check each return value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CardPrinterTest
{
    /// <summary>
    /// Holds only static externs and constants, so it keeps no state between calls; the handle is
    /// the only thing that links one call to the next.
    /// </summary>
    internal class API_SISS
    {
        /// <summary>
        /// An absolute path skips the normal DLL search order. A 32-bit process on 64-bit Windows
        /// is redirected from System32 to SysWOW64, so the library's bitness must match the
        /// process.
        /// </summary>
        const string DLLNAME = @"C:\Windows\System32\sip30capi_cs.dll";

        /// <summary>
        /// Card positions passed to MM.
        /// </summary>
        public static class MM_MODE
        {
            /// <summary>
            /// These are plain int constants, not an enum, so the compiler accepts any int as the
            /// position.
            /// </summary>
            public const int CARD_INSERT = 1;
            public const int CARD_GOTO_FLIPOVER = 2;
            public const int CARD_RELEASE = 3;
        }

        /// <summary>
        /// The handle comes back through the out parameter and the status through the return value.
        /// SetLastError lets Marshal.GetLastWin32Error read the OS error code afterwards. That is
        /// separate from the library's own GetLastError binding further down.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_Open", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Open(int DeviceNumber,out int hHandle);

        /// <summary>
        /// Pass the handle that Open returned; once this is called, that handle should not be used
        /// by any other binding.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_Close", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Close(int hHandle);

        [DllImport(DLLNAME, EntryPoint = "SISS_MM", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 MM(int hHandle, int Position);

        [DllImport(DLLNAME, EntryPoint = "SISS_FlipOver", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 FlipOver(int hHandle);

        [DllImport(DLLNAME, EntryPoint = "SISS_Ribbon", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Ribbon(int hHandle, int Ribbon);

        [DllImport(DLLNAME, EntryPoint = "SISS_Image_Buffer_Clear", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Image_Buffer_Clear(int hHandle, int iType);

        /// <summary>
        /// No CharSet is given, so the default Ansi applies and the file name is marshalled as an
        /// ANSI string. In the Auto declarations there are no string parameters, so Auto has no
        /// effect there.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_MakeImage2BufferExt", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 MakeImage2BufferExt(int hHandle, int xPos, int yPos, int ExtWidth, int ExtHeight, String Imagefilename, int Orientation, uint Rop, int nImageType);


        /// <summary>
        /// The LUT directory is marshalled as ANSI, and saturation is passed as a 64-bit double.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_ImageCorrection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 ImageCorrection(int hHandle, String LUTtabledir, int width, int height, int sharpening, double saturation, int color, int overheat, int banding);

        [DllImport(DLLNAME, EntryPoint = "SISS_DownLoadImage2Print", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 DownLoadImage2Print(int hHandle, int nColorMode);

        [DllImport(DLLNAME, EntryPoint = "SISS_PanelPrinting", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 PanelPrinting(int hHandle, int Panel, int BufferSide);

        [DllImport(DLLNAME, EntryPoint = "SISS_DBF", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 DBF(int hHandle, int ColorMode, int StartX, int StartY, int Width, int Height, int GraphicMode);


        /// <summary>
        /// All three strings are marshalled as ANSI. The font style flags are plain ints rather
        /// than bool, so the native side receives them exactly as given.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_TextToBmpMakeExt", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 TextToBmpMakeExt(int hHandle, String cFileName, String cStr, String FontName, int FontBold,
                                                     int FontItalic, int FontUnderline, int FontStrikeOut, int FontSize);
        [DllImport(DLLNAME, EntryPoint = "SISS_Barcode", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Barcode(int hHandle, String strText, int nEncoding);

        [DllImport(DLLNAME, EntryPoint = "SISS_MonoPrinting", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 MonoPrinting(int hHandle, int PrnMode);

        [DllImport(DLLNAME, EntryPoint = "SISS_MakeImage2Buffer", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 MakeImage2Buffer(int hHandle, int xPos, int yPos, String Imagefilename, int Orientation, int nImageType);

        [DllImport(DLLNAME, EntryPoint = "SISS_RibbonAdjust", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RibbonAdjust(int hHandle);

        [DllImport(DLLNAME, EntryPoint = "SISS_RibbonRewind", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RibbonRewind(int hHandle);

        [DllImport(DLLNAME, EntryPoint = "SISS_GetUsedCount", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetUsedCount(int hHandle);

        [DllImport(DLLNAME, EntryPoint = "SISS_CP", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 CP(int hHandle);

        /// <summary>
        /// The caller creates the StringBuilder and should pass its capacity as Size, for example
        /// new StringBuilder(256) with Size 256. That way the native write stays inside the buffer
        /// the marshaller provides.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_GetLastError", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetLastError(int hHandle, StringBuilder RetMsg, int Size);

        [DllImport(DLLNAME, EntryPoint = "SISS_ResetDevice", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 ResetDevice(int hHandle);

        /// <summary>
        /// The byte is written through the out parameter, so read it only after checking the return
        /// value.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_RIBCOLOR", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RIBCOLOR(int hHandle, out byte Ribbon);

        [DllImport(DLLNAME, EntryPoint = "SISS_RIBCOLOR_COUNT", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RIBCOLOR_COUNT(int hHandle, out byte RibbonCount);

        /// <summary>
        /// No length is passed, so the StringBuilder's capacity is the only size given to the
        /// buffer. Allocate it large enough before the call.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_Get_PrinterInfo", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 Get_PrinterInfo(int hHandle, StringBuilder InfoBuffer);

        [DllImport(DLLNAME, EntryPoint = "SISS_GetBridgeVersion", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetBridgeVersion(int hHandle, StringBuilder version);

        [DllImport(DLLNAME, EntryPoint = "SISS_FlipOverExt", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 FlipOverExt(int hHandle, int nPosition);

        /// <summary>
        /// Takes no handle, so it can be called before Open.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_LogAPI", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 LogAPI(String buf);

        /// <summary>
        /// The command goes out as ANSI; the reply buffer has the same capacity rule as the
        /// Get_PrinterInfo call.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_SendCommand", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SendCommand(int hHandle, String cmd, StringBuilder RcvData);

        /// <summary>
        /// A byte array is blittable, so it is pinned and native writes land directly in it. buflen
        /// should not exceed param.Length.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_GetParameter", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetParameter(int hHandle, int no, byte[] param, int buflen);

        [DllImport(DLLNAME, EntryPoint = "SISS_SetParameter", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 SetParameter(int hHandle, int no, int param);

        [DllImport(DLLNAME, EntryPoint = "SISS_RibbonRemainReset", SetLastError = true, CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 RibbonRemainReset(int hHandle);

        /// <summary>
        /// Takes a type and a file name but no handle, so it does not depend on an open session.
        /// </summary>
        [DllImport(DLLNAME, EntryPoint = "SISS_FWDownload", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 FWDownload(int nType, String strFileName);


    }
}
