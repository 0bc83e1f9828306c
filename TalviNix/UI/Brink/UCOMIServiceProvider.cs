/*
 * Imports a COM interface by GUID. QueryService returns its HRESULT as Int32 and yields a raw
 * IntPtr, which the caller must release.
 */
using System;
using System.Runtime.InteropServices;

namespace TalviNix.UI.Brink
{
  [ComImport]
  [Guid ("6D5140C1-7436-11CE-8034-00AA006009FA")]
  [InterfaceType (ComInterfaceType.InterfaceIsIUnknown)]
  public interface UCOMIServiceProvider
  {
    [PreserveSig]
    [return: MarshalAs (UnmanagedType.I4)]
    Int32 QueryService ([In]ref Guid guidService, [In]ref Guid riid, out IntPtr ppvObject);
  }
}
