/*
 * Extends the OK/Cancel dialog with static helpers that build WinForms checkboxes, combo boxes,
 * labels and text boxes with tab order, position and starting value already set. Each helper only
 * returns the control, so the caller must still add it to a container.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
  public class BRuntimeOkCancelDialog : BOkCancelDialog
  {
    #region constructor

    public BRuntimeOkCancelDialog() : base()
    {
    }

    #endregion constructor

    #region hulpmethodes

    protected static CheckBox MaakCheckBox(int tabIndex, int x, int y, string titel, bool gechecked)
    {
      CheckBox checkbox = new();
      checkbox.TabIndex = tabIndex;
      checkbox.Location = new System.Drawing.Point(x, y);
      checkbox.Text = titel;
      checkbox.Checked = gechecked;

      return checkbox;
    }

    protected static ComboBox MaakComboBox(
      int tabIndex,
      int x,
      int y,
      int breed,
      string[] waarden,
      int index)
    {
      ComboBox combobox = new();
      combobox.TabIndex = tabIndex;
      combobox.Location = new System.Drawing.Point(x, y);
      combobox.Width = breed;
      foreach (string waarde in waarden)
      {
        combobox.Items.Add(waarde);
      }

      // -1 means no selection; any other index outside the item range makes the SelectedIndex
      // setter throw.
      if (index != -1)
      {
        combobox.SelectedIndex = index;
      }

      return combobox;
    }

    protected static ComboBox MaakComboBox(
      int tabIndex,
      int x,
      int y,
      int breed,
      string[] waarden,
      string indexTekst)
    {
      int index = -1;

      // Built with -1 so nothing is selected until the text lookup below succeeds; with values
      // {"a","b"} and text "b", index 1 is selected, while unknown text leaves no selection.
      ComboBox combobox = MaakComboBox(tabIndex, x, y, breed, waarden, index);

      if (string.IsNullOrEmpty(indexTekst) == false)
      {
        // IndexOf compares with string equality, so the match is exact and case-sensitive.
        index = combobox.Items.IndexOf(indexTekst);
        if (index != -1)
        {
          combobox.SelectedIndex = index;
        }
      }

      return combobox;
    }

    protected static Label MaakLabel(int tabIndex, string naam, int x, int y)
    {
      return new Label
      {
        TabIndex = tabIndex,
        AutoSize = true,
        Text = naam,
        Location = new System.Drawing.Point(x, y),
      };
    }

    protected static TextBox MaakTextBox(int tabIndex, string waarde, int x, int y, int lengte)
    {
      TextBox textBox = new();
      textBox.TabIndex = tabIndex;
      textBox.Text = waarde;
      textBox.Width = lengte;
      textBox.Location = new System.Drawing.Point(x, y);
      // Cleared so later Modified checks report only edits made after creation.
      textBox.Modified = false;

      return textBox;
    }

    #endregion hulpmethodes
  }
}
