// Stand-in for FarPoint Spread for WinForms (FarPoint.CalcEngine). TalviNix imports this
// namespace but uses none of its types, and writes no formulas into cells; this internal type
// only makes the namespace exist.
namespace FarPoint.CalcEngine
{
    internal static class CalcEngineNamespace
    {
    }
}
