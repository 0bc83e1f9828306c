/*
 * Modal OK/Cancel dialog that asks whether to keep or replace a resource, using two radio buttons.
 * _Optie reads true when "keep" is checked. The constructor with arguments picks the default
 * choice, can hide the replace option, and can take away cancelling.
 */
namespace TalviNix.UI.Begroting.Dialogs
{
#region NameSpaces

using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using System.Runtime.Versioning;
using TalviNix.UI.Brink;

#endregion NameSpaces

/// <summary>
///		Dialoog voor de keuze tussen het behouden of vervangen van een middel
///		</summary>
[SupportedOSPlatform("windows")]
public class BMiddelOptieDlg : BOkCancelDialog
{
	private RadioButton m_rbMiddelBehouden;
	private RadioButton m_rbMiddelVervangen;
	private System.ComponentModel.IContainer components;

	public bool _Optie
	{
		get => m_rbMiddelBehouden.Checked;
		// Sets both buttons explicitly instead of relying on radio-button grouping.
		set { m_rbMiddelBehouden.Checked = value; m_rbMiddelVervangen.Checked = ! value; }
	}

	public BMiddelOptieDlg()
	{
		InitializeComponent();
	}

	public BMiddelOptieDlg(bool intern, BMeetstaat.EKopieerKoppeling verstekwaarde, bool magAnnuleren)
	{
		InitializeComponent();

		// Internal: the default follows verstekwaarde. Any other value keeps the designer default,
		// where "keep" is checked.
		if (intern)
			switch (verstekwaarde)
			{
			case BMeetstaat.EKopieerKoppeling.GlobaleHoeveelheden:
				m_rbMiddelBehouden.Checked = true;
				break;
			case BMeetstaat.EKopieerKoppeling.MeetstaatKoppelen:
				m_rbMiddelVervangen.Checked = true;
				break;
			}
        else
        {
			// Not internal: only "keep" stays visible.
			m_rbMiddelVervangen.Visible = false;
			if (verstekwaarde == BMeetstaat.EKopieerKoppeling.GlobaleHoeveelheden)
				m_rbMiddelBehouden.Checked = true;
		}

		if (! magAnnuleren)
			cm_Cancel.Enabled = cm_Cancel.Visible = ControlBox = false;
	}

	/// <summary>
	///		Clean up any resources being used.
	///		</summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region Component Designer generated code
	/// <summary>
	///		Required method for Designer support - do not modify
	///		the contents of this method with the code editor.
	///		</summary>
	private void InitializeComponent()
	{
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BMiddelOptieDlg));
        m_rbMiddelBehouden = new System.Windows.Forms.RadioButton();
        m_rbMiddelVervangen = new System.Windows.Forms.RadioButton();
        SuspendLayout();
        // 
        // cm_Ok
        // 
        resources.ApplyResources(cm_Ok, "cm_Ok");
        // 
        // cm_Cancel
        // 
        resources.ApplyResources(cm_Cancel, "cm_Cancel");
        // 
        // m_rbMiddelBehouden
        // 
        m_rbMiddelBehouden.Checked = true;
        resources.ApplyResources(m_rbMiddelBehouden, "m_rbMiddelBehouden");
        m_rbMiddelBehouden.Name = "m_rbMiddelBehouden";
        m_rbMiddelBehouden.TabStop = true;
        // 
        // m_rbMiddelVervangen
        // 
        resources.ApplyResources(m_rbMiddelVervangen, "m_rbMiddelVervangen");
        m_rbMiddelVervangen.Name = "m_rbMiddelVervangen";
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(m_rbMiddelBehouden);
        Controls.Add(m_rbMiddelVervangen);
        Name = "BMiddelOptieDlg";
        Controls.SetChildIndex(cm_Ok, 0);
        Controls.SetChildIndex(m_rbMiddelVervangen, 0);
        Controls.SetChildIndex(cm_Cancel, 0);
        Controls.SetChildIndex(m_rbMiddelBehouden, 0);
        ResumeLayout(false);

	}
	#endregion
}
}
