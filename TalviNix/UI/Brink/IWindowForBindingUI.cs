/*
 * Imports an existing COM interface by its GUID, so managed code calls GetWindow through
 * IUnknown-based dispatch.
 */
using System;
using System.Runtime.InteropServices;

namespace TalviNix.UI.Brink
{
  [ComImport]
  [ComVisible (true)]
  [Guid ("03AB012B-D01C-4CE0-94D1-9445446EDD08")]
  [InterfaceType (ComInterfaceType.InterfaceIsIUnknown)]
  public interface IWindowForBindingUI
  {
    /// <summary>
    /// PreserveSig hands back the HRESULT as Int32 instead of throwing, so callers must check it.
    /// </summary>
    [PreserveSig]
    [return: MarshalAs (UnmanagedType.I4)]
    Int32 GetWindow ([In]ref Guid rguidReason, [In][Out]ref IntPtr phwnd);
  }
}
