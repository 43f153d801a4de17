using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace QuateTor.Infra.Impressao.Impressoras.Elgin
{
    /// <summary>
    /// These are P/Invoke bindings to the native vendor DLL. Every call needs the handle from
    /// PrtPrinterCreatorW, and most also need a port opened with PrtPortOpenW. The return codes
    /// follow each summary, where 0 means success and negative values mean errors. The Cdecl
    /// convention must match the DLL's exports, or the stack becomes corrupted at runtime.
    /// </summary>
    public class HprtPrinter
    {
        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object of handle fails to be created 
        /// -2 - The proceeding of operation parameter of device model is error 
        /// </summary>
        /// <param name="phandle">Printer object handle </param>
        /// <param name="model">The model name of printer. Refer to Parameter List for name of printer</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPrinterCreatorW(ref IntPtr phandle,
                                                [In, MarshalAs(UnmanagedType.LPTStr)]
                                                string model);

        /// <summary>
        /// 0 - Success 
        /// -1 - The printer object of handle has not been created 
        /// -3 - The printer port has not been connected 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPrinterDestroy(IntPtr handle);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer object handle has not been created 
        /// -2 - Error in the processing parameters of I/O device information 
        /// -3 - Port connection error
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="ioSettings">I/O device information</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPortOpenW(IntPtr handle,
                                          [In, MarshalAs(UnmanagedType.LPTStr)]
                                          string ioSettings);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPortClose(IntPtr handle);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// -4 - Parameter of barcode printing is error 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="bcType">the type of bar code</param>
        /// <param name="data">bar code data</param>
        /// <param name="width">the width of bar code</param>
        /// <param name="height">the height of bar code</param>
        /// <param name="alignment">the aligning mode of bar code</param>
        /// <param name="hriPosition">the Arrangement position of HRI </param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPrintBarCodeW(IntPtr handle,
                                          int bcType,
                                          [In, MarshalAs(UnmanagedType.LPTStr)]
                                          string data,
                                          int width,
                                          int height,
                                          int alignment,
                                          int hriPosition);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// -4 - Sent command parameter are wrong 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="cutMode">the cut mode(0 - full cut, 1 - part cut)</param>
        /// <param name="distance">the distances away from the cut(0 - 80 the fan-fold paper models;20 - 80 Rollpaper cutter model)</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtCutPaper(IntPtr handle, int cutMode, int distance);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// -4 - Sent command parameter are wrong 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="bold">Thickness level(0 - normal, 1 - bold, 2 - extra bold)</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtSetTextBold(IntPtr handle, int bold);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// -4 - Print text command parameter are error 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="data">the data to be printed</param>
        /// <param name="alignment">the aligning mode(0 - left, 1 - center, 2 - right)</param>
        /// <param name="attribute">bold and italic format(0 - normal text, 1 - italic text, 
        /// 0x10 - bold text, 0x11 - bold italics)</param>
        /// <param name="textsize">character multiple size	value( 0x00 - 0x77)</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPrintTextW(IntPtr handle,
                                          [In, MarshalAs(UnmanagedType.LPTStr)]
                                          string data,
                                          int alignment,
                                          int attribute,
                                          int textsize);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// -4 - Parameter of setting print position is error 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="position">position set value(bytes)</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtSetTextPosition(IntPtr handle, int position);

        /// <summary>
        /// 0 - Success
        /// -1 - Printer-object handle have not been created
        /// -3 - Printer port has not been connected
        /// -4 - Direct IO parameter is wrong
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="writeData"></param>
        /// <param name="writeNum"></param>
        /// <param name="readData"></param>
        /// <param name="readNum"></param>
        /// <param name="preadedNum"></param>
        /// <returns></returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtDirectIO(IntPtr handle,
                                          [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U1, SizeParamIndex=2)] byte[] writeData,
                                          uint writeNum,
                                          [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U1, SizeParamIndex=4 )] byte[] readData,
                                          uint readNum,
                                          [MarshalAs(UnmanagedType.U4)] ref uint preadedNum);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected
        /// 
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtSetTextFont(IntPtr handle, int font);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPrinterInitialize(IntPtr handle);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// -4 - Symbol command parameters are error 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="symbolType">Adopting which type of the symbol(0 - PDF417, 1 - MAXICODE, 2 - QRCODE2)</param>
        /// <param name="symbomData">symbol data</param>
        /// <param name="errorLevel">reserved</param>
        /// <param name="width">the width of module</param>
        /// <param name="height">the height of module</param>
        /// <param name="alignment">Aligning mode(0 - left, 1 - center, 2 - right)</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtPrintSymbolW(IntPtr handle,
                                          int symbolType,
                                          [In, MarshalAs(UnmanagedType.LPTStr)]
                                          string symbomData,
                                          int errorLevel,
                                          int width,
                                          int height,
                                          int alignment);

        /// <summary>
        /// 0 - Success 
        /// -1 - Printer-object handle have not been created 
        /// -3 - Printer port has not been connected 
        /// -4 - Sent command parameter are wrong 
        /// </summary>
        /// <param name="handle">Printer object handle</param>
        /// <param name="lines">the number of lines allowed</param>
        /// <returns>The status of function</returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtFeedLine(IntPtr handle, int lines);

        /// <summary>
        /// 0 -  Success,
        /// -1 - Printer-object handle have not been created
        /// -3 - Printer port has not been connected 
        /// -4 - Character set is error.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="CaracterSet"></param>
        /// <returns></returns>
        [DllImport("HprtPrinter.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int PrtSetCharacterSet(IntPtr handle, int CaracterSet);

    }
}
