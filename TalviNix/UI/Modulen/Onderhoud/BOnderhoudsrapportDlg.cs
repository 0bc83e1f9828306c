using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Onderhoud
{
    /// <summary>
    /// Choice of the maintenance report of an estimate: one of the report layouts (.rdlc) in the
    /// folder of the standard files, or another layout picked with the browse button. _Id is the
    /// number of the chosen report in the list (from 1), _RapportNaam the path of its layout and
    /// _Naam the name of the estimate's maintenance cost database, which the report shows.
    /// </summary>
    public class BOnderhoudsrapportDlg : BOkCancelDialog
    {
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly List<string> m_Bestanden = new List<string>();
        private readonly string m_Map;
        private readonly ComboBox m_cbRapport = new ComboBox();
        private readonly Button cm_Bladeren = new Button();

        public BOnderhoudsrapportDlg(IBegroting begroting)
        {
            _Naam = begroting._BrinkKostenbestandEigenschappenOnderhoud?._Naam ?? string.Empty;
            Text = "Onderhoudsrapport";
            ClientSize = new Size(460, 120);

            m_cbRapport.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbRapport.SetBounds(110, 12, 300, 21);
            m_cbRapport.SelectedIndexChanged += (s, e) => cm_Ok.Enabled = m_cbRapport.SelectedIndex >= 0;
            cm_Bladeren.Text = "...";
            cm_Bladeren.SetBounds(415, 11, 30, 23);
            cm_Bladeren.Click += Bladeren;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Rapport", Location = new Point(12, 15), AutoSize = true }, m_cbRapport, cm_Bladeren,
                new Label { Text = "Kostenbestand", Location = new Point(12, 50), AutoSize = true },
                new TextBox { Text = _Naam, ReadOnly = true, Bounds = new Rectangle(110, 47, 335, 20) },
            });

            m_Map = _lanraVan.GetLocation() ?? string.Empty;
            if (Directory.Exists(m_Map))
            {
                foreach (var bestand in Directory.GetFiles(m_Map, "*.rdlc").OrderBy(b => b, StringComparer.OrdinalIgnoreCase))
                    VoegToe(bestand);
            }
            cm_Ok.Enabled = false;
            if (m_cbRapport.Items.Count > 0)
                m_cbRapport.SelectedIndex = 0;
        }

        public int _Id { get; private set; }

        public string _RapportNaam { get; private set; } = string.Empty;

        public string _Naam { get; }

        private int VoegToe(string bestand)
        {
            m_Bestanden.Add(bestand);
            return m_cbRapport.Items.Add(Path.GetFileNameWithoutExtension(bestand));
        }

        private void Bladeren(object? sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "Rapport (*.rdlc)|*.rdlc", InitialDirectory = m_Map })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                int index = m_Bestanden.FindIndex(b => string.Equals(b, dlg.FileName, StringComparison.OrdinalIgnoreCase));
                m_cbRapport.SelectedIndex = index >= 0 ? index : VoegToe(dlg.FileName);
            }
        }

        protected override void UitvoerenOk(object sender, EventArgs e)
        {
            if (m_cbRapport.SelectedIndex < 0)
                return;
            _Id = m_cbRapport.SelectedIndex + 1;
            _RapportNaam = m_Bestanden[m_cbRapport.SelectedIndex];
            base.UitvoerenOk(sender, e);
        }
    }
}
