/*
 * Declares the user32 DDE client functions that BIxtavoDde calls in this order: initialize, create
 * string handles, connect, start or stop an advise loop, then read data in its callback. The
 * private constructor blocks instances.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS0659
#pragma warning disable CS0661
#pragma warning disable CS0168

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Rest Of the Ixtavo Product
	/// </summary>
	public sealed class BNativeMethods
	{
		#region Public Methods

		#region DDE-Methods
		/// <summary>
		/// The callback delegate must stay referenced while DDE may call it, so BIxtavoDde keeps it
		/// in a field.
		/// </summary>
		[DllImport("user32", EntryPoint="DdeInitialize")]
		internal static extern int DdeInitialize(out int idInst, DdeCallbackDlgte pfnCallBack, int afCmd, int ulRes);
		[DllImport("user32",EntryPoint="DdeConnect")]
		internal static extern IntPtr DdeConnect(int idInst, IntPtr service, IntPtr topic, IntPtr pCC);
		[DllImport("user32",EntryPoint="DdeCreateStringHandle")]
		internal static extern IntPtr DdeCreateStringHandle(int idInst, string key, int iCodePage);
		/// <summary>
		/// Here the timeout is in milliseconds; BIxtavoDde passes 1000 and treats a non-zero return
		/// as success.
		/// </summary>
		[DllImport("user32",EntryPoint="DdeClientTransaction")]
		internal static extern IntPtr DdeClientTransaction(IntPtr pData, int cbData, IntPtr hConv, IntPtr hszItem, uint wFmt, uint wType, int dwTimeout, string pdwResult);
		/// <summary>
		/// Returns the number of bytes copied. [In][Out] makes the marshaller copy the filled array
		/// back to the caller.
		/// </summary>
		[DllImport("user32", EntryPoint="DdeGetData")]
		internal static extern int DdeGetData(IntPtr hData, [In][Out] byte[] pDst, int cbMax, int cbOff);
		#endregion
		#endregion

        #region Private Methods
        /// <summary>
        ///	Private constructor to deny object creation
        /// </summary>
        private BNativeMethods()
		{
		}
        #endregion
	}
}

#pragma warning restore CS0661
#pragma warning restore CS0659
#pragma warning restore CS0168
