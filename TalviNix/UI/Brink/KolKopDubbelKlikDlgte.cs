/*
 * Delegate type receiving a sender plus column and row indexes.
 */
namespace TalviNix.UI.Brink;

public delegate void KolKopDubbelKlikDlgte (object sender, int col, int row);
