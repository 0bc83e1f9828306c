/*
 * Eight uint arguments and a uint result, laid out like the Win32 DDEML callback.
 */
namespace TalviNix.UI.Brink
{
    public delegate uint DdeCallbackDlgte(uint uType, uint uFmt, uint hConv, uint hsz1, uint hsz2, uint hdata, uint dwData1, uint dwData2);
}
