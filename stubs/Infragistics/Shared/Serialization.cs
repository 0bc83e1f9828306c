// Stand-in for Infragistics (Infragistics.Shared.Serialization): written from the program's callers, not the vendor's code.
// The program imports this namespace but uses none of its types.
namespace Infragistics.Shared.Serialization;

internal static class NamespaceMarker
{
}
