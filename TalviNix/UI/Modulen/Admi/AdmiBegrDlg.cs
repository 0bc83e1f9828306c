/*
 * Lets the user pick a reference budget location and enter a mask, both prefilled from stored
 * configuration and written back to it on OK. The location box is read-only, so the location
 * changes only through the pick button. Callers read the results through _RefName and _Masker
 * after the dialog closes.
 */
using System;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma.Services;
using LanraVan;

namespace TalviNix.UI.Modulen.Admi
{
  public partial class AdmiBegrDlg : BDialog
  {
    // Public waarden
    public string _RefName { get { return this.m_RefName; } }
    public string _Masker  { get { return this.m_Masker; } }

    private string m_Masker;
    private string m_RefName;
    private readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();

    public AdmiBegrDlg(bool sorteer)
    {
      InitializeComponent();

      GetDefaultsFromConfiguration();

      // A missing stored mask has already become empty in GetDefaultsFromConfiguration, so it also
      // gets the asterisk default.
      if (string.IsNullOrEmpty(this.m_Masker))
      {
        this.m_Masker = "**********************";
      }

      this.m_txbAdmiCode.Text = this.m_RefName;
      this.m_txbMasker.Text   = this.m_Masker;

      // With sorteer set, the mask is hidden but still holds the loaded value, and OK saves that
      // value back unchanged.
      if (sorteer)
      {
        this.m_lblMasker.Visible = false;
        this.m_txbMasker.Visible = false;
        this.Text                = ProjectResources.TRA015011;
      }
    }

    private void GetDefaultsFromConfiguration()
    {
      this.m_RefName = this._lanraVan.Dialog.AdmiCode.ReferentieBegroting.Value ?? String.Empty;
      this.m_Masker = this._lanraVan.Dialog.AdmiCode.Mask.Value ?? String.Empty;
    }

    private void SaveDefaultsToConfiguration()
    {
      this._lanraVan.Dialog.AdmiCode.ReferentieBegroting.SetValue(this.m_RefName, "User");
      this._lanraVan.Dialog.AdmiCode.Mask.SetValue(this.m_Masker, "User");
    }

    private void m_btnAdmiCode_click(object sender, EventArgs e)
    {
      var referentieBegroting = this._openBestandService.OpenReferentieBegroting(false, true);

      if (referentieBegroting != null)
      {
        this.m_RefName = referentieBegroting.GeefLocatie();
        this.m_txbAdmiCode.Text = this.m_RefName;
      }
      else
      {
        // Picking no reference budget cancels the whole dialog, not just the picker.
        m_btnCancel_Click(sender, e);
      }
    }

    private void m_btnOk_Click(object sender, EventArgs e)
    {
      // Only the mask is read from its text box here, because the location was already stored when
      // it was picked.
      this.m_Masker = m_txbMasker.Text;
      SaveDefaultsToConfiguration();
      Cm_Ok_Click(sender, e);
    }

    private void m_btnCancel_Click(object sender, EventArgs e)
    {
      Cm_Cancel_Click(sender, e);
    }
  }
}
