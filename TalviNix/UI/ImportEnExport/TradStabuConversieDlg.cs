using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// Kiest het Stabu-bestek, de manier van omzetten en eventueel een basisbegroting uit de map
    /// met basisbegrotingen (van het gegeven databasetype).
    /// </summary>
    public class TradStabuConversieDlg : BOkCancelDialog
    {
        private readonly TextBox m_tbPad = new() { Left = 12, Top = 30, Width = 360 };
        private readonly Button m_btnBladeren = new() { Left = 380, Top = 28, Width = 40, Text = "..." };
        private readonly ComboBox m_cbConversie = new() { Left = 12, Top = 82, Width = 408, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox m_cbBasis = new() { Left = 12, Top = 134, Width = 408, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly IBegrotingDb?[] m_Basisbegrotingen;

        public TradStabuConversieDlg(BrinkDatabaseType databaseType)
        {
            Text = "Stabu bestek";
            ClientSize = new System.Drawing.Size(432, 210);

            Controls.AddRange(new Control[]
            {
                new Label { Text = "Bestek", Left = 12, Top = 12, AutoSize = true }, m_tbPad, m_btnBladeren,
                new Label { Text = "Omzetten", Left = 12, Top = 64, AutoSize = true }, m_cbConversie,
                new Label { Text = "Basisbegroting", Left = 12, Top = 116, AutoSize = true }, m_cbBasis
            });

            m_cbConversie.Items.AddRange(Enum.GetValues(typeof(EStabuConversie)).Cast<object>().ToArray());
            m_cbConversie.SelectedIndex = 0;

            // De basisbegrotingen van de ingestelde map; een ontbrekende map geeft de DbException
            // van de factory, die de aanroeper meldt.
            var map = IoC.Resolve<ILanraVan>().GetLocation(ApplicationLocation.Basisbegrotingen) ?? string.Empty;
            var begrotingen = IoC.Resolve<IBegrotingFactory>().GeefBegrotingen(map, "*");
            m_Basisbegrotingen = new IBegrotingDb?[] { null }.Concat(begrotingen).ToArray();
            m_cbBasis.Items.AddRange(m_Basisbegrotingen.Select(b => (object)(b == null ? "(geen)" : Path.GetFileNameWithoutExtension(b.GeefLocatie()))).ToArray());
            m_cbBasis.SelectedIndex = 0;

            m_btnBladeren.Click += (_, _) =>
            {
                using var ofDlg = new OpenFileDialog { Title = Text, Filter = "*.*|*.*", RestoreDirectory = true };
                if (ofDlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_tbPad.Text = ofDlg.FileName;
                }
            };
        }

        public EStabuConversie GeefDlgInstellingen() => (EStabuConversie)m_cbConversie.SelectedItem;

        public string GeefPad() => m_tbPad.Text;

        public IBegrotingDb? GekozenBasisbegroting() => m_Basisbegrotingen[Math.Max(0, m_cbBasis.SelectedIndex)];
    }
}
