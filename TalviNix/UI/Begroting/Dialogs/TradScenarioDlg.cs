using System;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using TalviNix.UI.MJOBRapportage;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// Shows the maintenance scenario of a budget line (its actions from the maintenance cost
    /// database) and lets the user change the scenario cycle of each action; the MJOB amount and
    /// present value are recalculated after each change. Closing the dialog (Cancel) hands the
    /// scenario back to be stored on the line.
    /// </summary>
    public class TradScenarioDlg : BDialog
    {
        private readonly BRapportScenario m_Scenario;
        private readonly DataGridView m_Handelingen = new DataGridView();
        private readonly Label m_Totalen = new Label();
        private readonly Button cm_Sluiten = new Button();

        public TradScenarioDlg(BRapportScenario scenario, BBrinkKostenbestandEigenschappen kostenbestandEigenschappen)
        {
            m_Scenario = scenario;
            Text = kostenbestandEigenschappen._Naam;
            ClientSize = new System.Drawing.Size(760, 360);

            m_Handelingen.Dock = DockStyle.Fill;
            m_Handelingen.AutoGenerateColumns = false;
            m_Handelingen.AllowUserToAddRows = false;
            m_Handelingen.AllowUserToDeleteRows = false;
            VoegKolomToe(nameof(BRapportScenarioHandeling._Code), true);
            VoegKolomToe(nameof(BRapportScenarioHandeling._Omschrijving), true);
            VoegKolomToe(nameof(BRapportScenarioHandeling._Cyclus), true);
            VoegKolomToe(nameof(BRapportScenarioHandeling._ScenarioCyclus), false);
            VoegKolomToe(nameof(BRapportScenarioHandeling._Bedrag), true);
            VoegKolomToe(nameof(BRapportScenarioHandeling._TotaalMjobBedrag), true);
            VoegKolomToe(nameof(BRapportScenarioHandeling._TotaalContanteWaarde), true);
            m_Handelingen.DataSource = new BindingSource { DataSource = scenario._OnderdeelKostenbestand._Handelingen };
            m_Handelingen.CellValueChanged += HandelingGewijzigd;

            m_Totalen.Dock = DockStyle.Bottom;
            cm_Sluiten.Dock = DockStyle.Bottom;
            cm_Sluiten.DialogResult = DialogResult.Cancel;
            CancelButton = cm_Sluiten;
            Controls.Add(m_Handelingen);
            Controls.Add(m_Totalen);
            Controls.Add(cm_Sluiten);
            ToonTotalen();
        }

        private void VoegKolomToe(string eigenschap, bool alleenLezen) =>
            m_Handelingen.Columns.Add(new DataGridViewTextBoxColumn
            {
                DataPropertyName = eigenschap,
                HeaderText = eigenschap.TrimStart('_'),
                ReadOnly = alleenLezen,
            });

        private void HandelingGewijzigd(object? sender, DataGridViewCellEventArgs e)
        {
            m_Scenario.BerekenenMjobBedragEnContanteWaarde();
            m_Handelingen.Invalidate();
            ToonTotalen();
        }

        private void ToonTotalen() =>
            m_Totalen.Text = $"MJOB: {m_Scenario._MjobBedrag:N0}    NCW: {m_Scenario._ContanteWaarde:N0}";
    }
}
