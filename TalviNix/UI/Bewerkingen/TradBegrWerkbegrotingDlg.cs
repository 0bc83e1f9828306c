/*
 * Collects three radio-button choices: the split level, the Kostensoortopslag setting and the
 * Hoeveelheidsopslag setting. The constructor loads the last choices from configuration into the
 * buttons. On OK they are written back as integer codes and copied into a seven-element bool
 * array, which callers read through GeefDlgInstellingen after the dialog closes.
 */
using System;
using System.Windows.Forms;

using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;

using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Bewerkingen
{
    public class TradBegrWerkbegrotingDlg : BDialog
    {
        private System.ComponentModel.Container components = null;
        private Button ButAnnuleren;
        private Button ButOk;
        private GroupBox grbSplits;
        private RadioButton rbBniv;
        private RadioButton rbEniv;
        private GroupBox grbKsOpslag;
        private RadioButton rbKSNormPr;
        private RadioButton rbKSNietV;
        private RadioButton rbKSHvh;
        private GroupBox grbHvhOpslag;
        private RadioButton rbHvhNormPr;
        private RadioButton rbHvhNietV;
        private RadioButton rbHvhHvh;

        private readonly ILogger<TradBegrWerkbegrotingDlg> _logger = IoC.ResolveLogger<TradBegrWerkbegrotingDlg>();

        /// <summary>
        /// BewaarInstellingen fills this array. Index 0 is rbBniv, 1 to 3 are the Kostensoortopslag
        /// buttons (NietV, NormPr, Hvh), and 4 to 6 are the Hoeveelheidsopslag buttons in the same
        /// order.
        /// </summary>
        private readonly bool[] m_DlgInstellingen = new bool[7];

        public TradBegrWerkbegrotingDlg()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// This returns the field itself, not a copy. All entries stay false until OK succeeds.
        /// </summary>
        public bool[] GeefDlgInstellingen()
        {
            return m_DlgInstellingen;
        }

        private void Init()
        {
            GetDefaultsFromConfiguration();
        }

        private void GetDefaultsFromConfiguration()
        {
            // Codes 1 to 3 belong to this group, as written by SaveDefaultsToConfiguration. A code
            // of 1, a missing value (read as 0) or any unknown code selects rbKSNietV.
            switch (_lanraVan.Dialog.Werkbegroting.Kostensoortopslag.Value ?? 0)
            {
                case 2: rbKSNormPr.Checked = true; break;
                case 3: rbKSHvh.Checked = true; break;
                default:
                    rbKSNietV.Checked = true;
                    break;
            }

            // This group uses codes 4 to 6, so 4, a missing value or any other code selects
            // rbHvhNietV.
            switch (_lanraVan.Dialog.Werkbegroting.Hoeveelheidsopslag.Value ?? 0)
            {
                case 5: rbHvhNormPr.Checked = true; break;
                case 6: rbHvhHvh.Checked = true; break;
                default:
                    rbHvhNietV.Checked = true;
                    break;
            }

            //splitsen geeft aan op welk bestand splits gemaakt wordt
            rbBniv.Checked = _lanraVan.Dialog.Werkbegroting.SplitOnFileLevel.Value ?? true;
            // SplitOnFileLevel falls back to true when nothing is stored, which matches the
            // designer default for rbBniv. rbEniv is set to its complement, so exactly one of the
            // pair is checked.
            rbEniv.Checked = !rbBniv.Checked;
        }

        private void SaveDefaultsToConfiguration()
        {
            // The value starts at 1 for rbKSNietV and is overwritten when another button in the
            // group is checked. For example, rbKSHvh checked gives 3. Only one radio button in the
            // group is checked at a time, so at most one override applies.
            int value = 1;
            if (rbKSNormPr.Checked)
            {
                value = 2;
            }

            if (rbKSHvh.Checked)
            {
                value = 3;
            }

            _lanraVan.Dialog.Werkbegroting.Kostensoortopslag.SetValue(value);

            // The same scheme is offset by 3: 4 for rbHvhNietV, 5 for rbHvhNormPr and 6 for
            // rbHvhHvh.
            value = 4;
            if (rbHvhNormPr.Checked)
            {
                value = 5;
            }

            if (rbHvhHvh.Checked)
            {
                value = 6;
            }

            _lanraVan.Dialog.Werkbegroting.Hoeveelheidsopslag.SetValue(value);

            _lanraVan.Dialog.Werkbegroting.SplitOnFileLevel.SetValue(rbBniv.Checked);
        }

        private void BewaarInstellingen()
        {
            m_DlgInstellingen[0] = rbBniv.Checked;
            m_DlgInstellingen[1] = rbKSNietV.Checked;
            m_DlgInstellingen[2] = rbKSNormPr.Checked;
            m_DlgInstellingen[3] = rbKSHvh.Checked;
            m_DlgInstellingen[4] = rbHvhNietV.Checked;
            m_DlgInstellingen[5] = rbHvhNormPr.Checked;
            m_DlgInstellingen[6] = rbHvhHvh.Checked;
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            try
            {
                // If saving throws one of the caught exceptions, the array is not filled and
                // DialogResult is not set. The dialog stays open after the message is shown.
                SaveDefaultsToConfiguration();

                BewaarInstellingen();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (OverflowException otex)
            {
                _logger.LogError(otex, "{melding}", otex.Message);
                ToonMeldingStr(ProjectResources.TREOverflow);
            }
            catch (FormatException fmex)
            {
                _logger.LogError(fmex, "{melding}", fmex.Message);
                ToonMeldingStr(ProjectResources.TREFormat2);
            }
            catch (ArgumentException argex)
            {
                _logger.LogError(argex, "{melding}", argex.Message);
                ToonMeldingStr(ProjectResources.TREArgument);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradBegrWerkbegrotingDlg));
            this.ButAnnuleren = new Button();
            this.ButOk = new Button();
            this.grbSplits = new GroupBox();
            this.rbEniv = new RadioButton();
            this.rbBniv = new RadioButton();
            this.grbKsOpslag = new GroupBox();
            this.rbKSHvh = new RadioButton();
            this.rbKSNormPr = new RadioButton();
            this.rbKSNietV = new RadioButton();
            this.grbHvhOpslag = new GroupBox();
            this.rbHvhHvh = new RadioButton();
            this.rbHvhNormPr = new RadioButton();
            this.rbHvhNietV = new RadioButton();
            this.grbSplits.SuspendLayout();
            this.grbKsOpslag.SuspendLayout();
            this.grbHvhOpslag.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButAnnuleren
            // 
            resources.ApplyResources(this.ButAnnuleren, "ButAnnuleren");
            this.ButAnnuleren.DialogResult = DialogResult.Cancel;
            this.ButAnnuleren.Name = "ButAnnuleren";
            // 
            // ButOk
            // 
            resources.ApplyResources(this.ButOk, "ButOk");
            this.ButOk.Name = "ButOk";
            this.ButOk.Click += ButOk_Click;
            // 
            // grbSplits
            // 
            resources.ApplyResources(this.grbSplits, "grbSplits");
            this.grbSplits.Controls.Add(this.rbEniv);
            this.grbSplits.Controls.Add(this.rbBniv);
            this.grbSplits.Name = "grbSplits";
            this.grbSplits.TabStop = false;
            // 
            // rbEniv
            // 
            resources.ApplyResources(this.rbEniv, "rbEniv");
            this.rbEniv.Name = "rbEniv";
            // 
            // rbBniv
            // 
            this.rbBniv.Checked = true;
            resources.ApplyResources(this.rbBniv, "rbBniv");
            this.rbBniv.Name = "rbBniv";
            this.rbBniv.TabStop = true;
            // 
            // grbKsOpslag
            // 
            resources.ApplyResources(this.grbKsOpslag, "grbKsOpslag");
            this.grbKsOpslag.Controls.Add(this.rbKSHvh);
            this.grbKsOpslag.Controls.Add(this.rbKSNormPr);
            this.grbKsOpslag.Controls.Add(this.rbKSNietV);
            this.grbKsOpslag.Name = "grbKsOpslag";
            this.grbKsOpslag.TabStop = false;
            // 
            // rbKSHvh
            // 
            resources.ApplyResources(this.rbKSHvh, "rbKSHvh");
            this.rbKSHvh.Name = "rbKSHvh";
            // 
            // rbKSNormPr
            // 
            resources.ApplyResources(this.rbKSNormPr, "rbKSNormPr");
            this.rbKSNormPr.Name = "rbKSNormPr";
            // 
            // rbKSNietV
            // 
            this.rbKSNietV.Checked = true;
            resources.ApplyResources(this.rbKSNietV, "rbKSNietV");
            this.rbKSNietV.Name = "rbKSNietV";
            this.rbKSNietV.TabStop = true;
            // 
            // grbHvhOpslag
            // 
            resources.ApplyResources(this.grbHvhOpslag, "grbHvhOpslag");
            this.grbHvhOpslag.Controls.Add(this.rbHvhHvh);
            this.grbHvhOpslag.Controls.Add(this.rbHvhNormPr);
            this.grbHvhOpslag.Controls.Add(this.rbHvhNietV);
            this.grbHvhOpslag.Name = "grbHvhOpslag";
            this.grbHvhOpslag.TabStop = false;
            // 
            // rbHvhHvh
            // 
            resources.ApplyResources(this.rbHvhHvh, "rbHvhHvh");
            this.rbHvhHvh.Name = "rbHvhHvh";
            // 
            // rbHvhNormPr
            // 
            resources.ApplyResources(this.rbHvhNormPr, "rbHvhNormPr");
            this.rbHvhNormPr.Name = "rbHvhNormPr";
            // 
            // rbHvhNietV
            // 
            this.rbHvhNietV.Checked = true;
            resources.ApplyResources(this.rbHvhNietV, "rbHvhNietV");
            this.rbHvhNietV.Name = "rbHvhNietV";
            this.rbHvhNietV.TabStop = true;
            // 
            // TradBegrWerkbegrotingDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.grbHvhOpslag);
            this.Controls.Add(this.grbKsOpslag);
            this.Controls.Add(this.grbSplits);
            this.Controls.Add(this.ButAnnuleren);
            this.Controls.Add(this.ButOk);
            this.Name = "TradBegrWerkbegrotingDlg";
            this.grbSplits.ResumeLayout(false);
            this.grbKsOpslag.ResumeLayout(false);
            this.grbHvhOpslag.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
