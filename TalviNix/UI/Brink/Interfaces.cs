using System;
using System.Runtime.InteropServices;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// IHttpSecurity. Source from MSDN.
    /// </summary>
    [ComImport, ComVisible(true), Guid("7DD05BEC-A866-443C-B130-A1C7DC7DCEA5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHttpSecurity
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of throwing. With InterfaceIsIUnknown
        /// the methods must stay in this order, because it is the order of the COM vtable.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetWindow([In] ref Guid rguidReason, [In, Out]ref IntPtr phwnd);
        /// <summary>
        /// Returns an HRESULT for the security problem code dwProblem.
        /// </summary>
        [PreserveSig]
        int OnSecurityProblem([In, MarshalAs(UnmanagedType.U4)] uint dwProblem);
    }

    /// <summary>
    /// Implemented by windows that show measurements, so the measurements can be refreshed from
    /// outside.
    /// </summary>
    public interface IMetingenContainer
    {
        void VerversMetingen();
    }

    /// <summary>
    /// Definieert bepaalde handelingen voor een grid bij kolombreedte en rijhoogte veranderingen.
    /// Wordt geïmplementeerd door TucBegrotingblad en TucBridgingMeetstaat.
    /// </summary>
    public interface IOpmaakGewijzigdHandler
    {
        /// <summary>
        /// Called after a column width or row height in the grid changed.
        /// </summary>
        void OpmaakGewijzigd(BucGrid grid);

        /// <summary>
        /// Called when the width of the row number column changed; breedte is the new width.
        /// </summary>
        void RijnummerKolomBreedteGewijzigd(BucGrid grid, int rijKopKolomIndex, double breedte);
    }
}
