/*
 * Same shape as KolKopDubbelKlikDlgte: a sender, a column and a row.
 */
namespace TalviNix.UI.Brink;

public delegate void RijKopDubbelKlikDlgte (object sender, int col, int row);
