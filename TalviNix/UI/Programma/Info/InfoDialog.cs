/*
 * Shows product, version, licence and helpdesk data in a fixed dialog that sizes itself to its
 * content. The data sits in a two-column grid of name and value labels. ToonGegevens rebuilds the
 * grid from the model on every call, and Regel adds one pair of labels per row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.UI.Programma.Info.Model;

namespace TalviNix.UI.Programma.Info;

/// <summary>
/// Het informatievenster: één regel per gegeven van het model, met een knop om te sluiten.
/// </summary>
public class InfoDialog : Form, IInfoDialog
{
    /// <summary>
    /// With two columns, each pair of labels that Regel adds fills one row, name on the left and
    /// value on the right.
    /// </summary>
    private readonly TableLayoutPanel _tabel = new() { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(12) };

    public InfoDialog()
    {
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;

        // The single OK button is both the accept button and the cancel button, so Enter and
        // Escape both close the dialog with DialogResult.OK.
        var sluiten = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
        AcceptButton = sluiten;
        CancelButton = sluiten;
        Controls.Add(_tabel);
        Controls.Add(sluiten);
    }

    public void ToonGegevens(InfoModel model)
    {
        Text = model.ProductNaam;
        // Clearing first stops a repeated call from adding a second set of rows under the first.
        _tabel.Controls.Clear();
        // The first row is headed by the product name itself. Its value is the demo text when the
        // product is a demo version, and otherwise the packaging and pricing name.
        Regel(model.ProductNaam, model.ProductIsDemoVersie ? ProjectResources.TRDemoVersie : model.PackagingAndPricingNaam);
        Regel("Versie", model.ProductVersie + "  (" + model.ProductVersieDatum + ")");
        Regel("Licentiehouder", model.LicentieHouder);
        // The three address parts go on separate lines in one label. A null part joins as empty
        // text and leaves a blank line.
        Regel("Helpdesk", string.Join(Environment.NewLine, model.HelpdeskAdres1, model.HelpdeskAdres2, model.HelpdeskAdres3));
        // An empty name leaves the left cell blank, so telephone, e-mail and URL read as further
        // lines of the helpdesk row above.
        Regel(string.Empty, model.HelpdeskTelefoon);
        Regel(string.Empty, model.HelpdeskEmail);
        Regel(string.Empty, model.HelpdeskUrl);
        Regel("Website", model.ProductUrl);
        Regel("Gebruikersmap", model.Userfolder);
        Regel("Sessie", model.SessionId);
        Regel(string.Empty, model.Copyrights);
    }

    private void Regel(string naam, string waarde)
    {
        // Each name label gets a bold copy of the dialog's current font.
        _tabel.Controls.Add(new Label { Text = naam, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
        // A null value shows as empty text, and the row still gets both its cells.
        _tabel.Controls.Add(new Label { Text = waarde ?? string.Empty, AutoSize = true });
    }
}
