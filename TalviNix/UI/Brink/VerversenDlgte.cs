/*
 * Callback type receiving a single ETeVerversen value and returning nothing.
 */
namespace TalviNix.UI.Brink;

public delegate void VerversenDlgte (ETeVerversen teVerversen);
