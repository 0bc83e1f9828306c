/*
 * Builds a WinForms panel of checkboxes, numeric spinners, two radio buttons, a nine-item combo
 * box, two buttons and six shaded section headings, with positions and texts taken from the class
 * resources. The constructor runs InitializeComponent, which creates each control, sets the
 * numeric defaults inside BeginInit/EndInit and adds every control to this panel. No event handler
 * is attached here, so any reaction to a change, including what the two buttons do, must be wired
 * by the caller through the getters.
 */
namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
	/// <summary>
	/// Settings panel for how a budget is calculated. It holds no logic of its own; the owning form
	/// reads and writes the controls through the read-only properties below.
	/// </summary>
	public class BTucAlgGegRekenmethodiek : TalviNix.UI.Brink.BUserControl
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Its Tag is VASTE_HVH_TOEPASSEN; besides this one, only m_cbxVastprijs, m_chkBtwToepassen
		/// and m_cbxKlantkorting get a Tag string, so the other checkboxes keep a null Tag.
		/// </summary>
		private System.Windows.Forms.CheckBox m_cbxVastehoeveelheid;
		private System.Windows.Forms.CheckBox m_cbxVastprijs;
		private System.Windows.Forms.CheckBox m_chkBtwToepassen;
		/// <summary>
		/// Code sets DecimalPlaces 2 but no Minimum or Maximum, so the range comes from the
		/// resources or the NumericUpDown defaults; assigning a Value outside it throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_nudBtwLaag;
		private System.Windows.Forms.NumericUpDown m_nudBtwHoog;
		/// <summary>
		/// No Click handler is attached here; the button does nothing until a caller hooks one
		/// through _btnRekenenVolgorde.
		/// </summary>
		private System.Windows.Forms.Button m_btnRekenenVolgorde;
		/// <summary>
		/// Code sets Maximum 5 and Value 2 but not DecimalPlaces or Minimum. Each of the five
		/// AtlDcm spinners shares a name part with one Afronden checkbox (Tot, Hvh, EnhPrs, Prs,
		/// UurNrm), yet nothing here ties their states together.
		/// </summary>
		private System.Windows.Forms.NumericUpDown m_nudAtlDcmTot;
		private System.Windows.Forms.NumericUpDown m_nudAtlDcmHvh;
		private System.Windows.Forms.NumericUpDown m_nudAtlDcmEnhPrs;
		private System.Windows.Forms.CheckBox m_chkHvhAfronden;
		private System.Windows.Forms.NumericUpDown m_nudAtlDcmPrs;
		private System.Windows.Forms.NumericUpDown m_nudAtlDcmUurNrm;
		private System.Windows.Forms.CheckBox m_chkUurNrmAfronden;
		private System.Windows.Forms.CheckBox m_chkTotAfronden;
		private System.Windows.Forms.CheckBox m_chkPrsAfronden;
		private System.Windows.Forms.CheckBox m_chkEnhPrsAfronden;
		/// <summary>
		/// m_rbEBT and m_rbTHE are both direct children of this panel, so WinForms treats them as
		/// one group and checking either clears the other; code checks neither.
		/// </summary>
		private System.Windows.Forms.RadioButton m_rbEBT;
		private System.Windows.Forms.RadioButton m_rbTHE;
		private System.Windows.Forms.Label m_stRekenniveau;
		/// <summary>
		/// The nine items are plain strings from the resources, and code sets no selection here.
		/// </summary>
		private System.Windows.Forms.ComboBox m_cbRekenniveau;
		private System.Windows.Forms.Button m_btnRekenenAfronden;
		/// <summary>
		/// Each section heading gets its own Appearance object with a ControlLight background, so
		/// restyling one leaves the others unchanged.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;
		private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_2;
		private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_3;
		private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_4;
		private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_5;
		private System.Windows.Forms.CheckBox m_cbxKlantkorting;
		private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_6;
		/// <summary>
		/// Read-only, borderless and skipped by Tab, this text box serves as a caption; the
		/// explicit Window back colour keeps it from turning grey as a read-only TextBox otherwise
		/// would.
		/// </summary>
		private System.Windows.Forms.TextBox m_stAtlDcm;
		private System.Windows.Forms.TextBox m_stAfronden;

		/// <summary>
		/// Each property returns the control itself, not a copy of its value, so callers can change
		/// state, enabled flags and events directly.
		/// </summary>
		public System.Windows.Forms.CheckBox _cbxVastehoeveelheid
		{
			get { return m_cbxVastehoeveelheid; }
		}
		public System.Windows.Forms.CheckBox _cbxVastprijs
		{
			get { return m_cbxVastprijs; }
		}
		public System.Windows.Forms.CheckBox _chkBtwToepassen
		{
			get { return m_chkBtwToepassen; }
		}
		public System.Windows.Forms.NumericUpDown _nudBtwLaag
		{
			get { return m_nudBtwLaag; }
		}
		public System.Windows.Forms.NumericUpDown _nudBtwHoog
		{
			get { return m_nudBtwHoog; }
		}
		public System.Windows.Forms.Button _btnRekenenVolgorde
		{
			get { return m_btnRekenenVolgorde; }
		}
		public System.Windows.Forms.Button _btnRekenenAfronden
		{
			get { return m_btnRekenenAfronden; }
		}
		public System.Windows.Forms.TextBox _stAfronden
		{
			get { return m_stAfronden; }
		}
		public System.Windows.Forms.TextBox _stAtlDcm
		{
			get { return m_stAtlDcm; }
		}
		public System.Windows.Forms.NumericUpDown _nudAtlDcmTot
		{
			get { return m_nudAtlDcmTot; }
		}
		public System.Windows.Forms.NumericUpDown _nudAtlDcmHvh
		{
			get { return m_nudAtlDcmHvh; }
		}
		public System.Windows.Forms.NumericUpDown _nudAtlDcmEnhPrs
		{
			get { return m_nudAtlDcmEnhPrs; }
		}
		public System.Windows.Forms.CheckBox _chkHvhAfronden
		{
			get { return m_chkHvhAfronden; }
		}
		public System.Windows.Forms.NumericUpDown _nudAtlDcmPrs
		{
			get { return m_nudAtlDcmPrs; }
		}
		public System.Windows.Forms.NumericUpDown _nudAtlDcmUurNrm
		{
			get { return m_nudAtlDcmUurNrm; }
		}
		public System.Windows.Forms.CheckBox _chkUurNrmAfronden
		{
			get { return m_chkUurNrmAfronden; }
		}
		public System.Windows.Forms.CheckBox _chkTotAfronden
		{
			get { return m_chkTotAfronden; }
		}
		public System.Windows.Forms.CheckBox _chkPrsAfronden
		{
			get { return m_chkPrsAfronden; }
		}
		public System.Windows.Forms.CheckBox _chkEnhPrsAfronden
		{
			get { return m_chkEnhPrsAfronden; }
		}
		public System.Windows.Forms.RadioButton _rbEBT
		{
			get { return m_rbEBT; }
		}
		public System.Windows.Forms.RadioButton _rbTHE
		{
			get { return m_rbTHE; }
		}
		public System.Windows.Forms.Label _stRekenniveau
		{
			get { return m_stRekenniveau; }
		}
		public System.Windows.Forms.ComboBox _cbRekenniveau
		{
			get { return m_cbRekenniveau; }
		}
		public System.Windows.Forms.CheckBox _cbxKlantkorting {
			// Uses an expression body but returns the field just as the other getters do.
			get => m_cbxKlantkorting;
		}

		/// <summary>
		/// All layout, texts and the rekenniveau items come from the resource file through
		/// InitializeComponent, so this must run before any property is used.
		/// </summary>
		public BTucAlgGegRekenmethodiek()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null unless the designer
			// adds a component that needs it; the null check covers that.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the base control releases its handle and child controls.
			base.Dispose(disposing);
		}
		/// <summary>
		/// The defaults are BTW 6 and 21 with two decimal places, and 2 decimals for totals,
		/// quantities, unit prices, prices and hour norms, each capped at 5. The decimal(int[])
		/// arrays are lo, mid, hi and flags; flags 0 means scale 0, so {6,0,0,0} is exactly 6.
		/// BeginInit/EndInit defers the NumericUpDown range checks until every property is set. The
		/// nine rekenniveau items are loaded in resource order.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label2;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucAlgGegRekenmethodiek));
			this.m_cbxVastehoeveelheid = new System.Windows.Forms.CheckBox();
			this.m_cbxVastprijs = new System.Windows.Forms.CheckBox();
			this.m_chkBtwToepassen = new System.Windows.Forms.CheckBox();
			this.m_nudBtwLaag = new System.Windows.Forms.NumericUpDown();
			this.m_nudBtwHoog = new System.Windows.Forms.NumericUpDown();
			this.m_btnRekenenVolgorde = new System.Windows.Forms.Button();
			this.m_nudAtlDcmTot = new System.Windows.Forms.NumericUpDown();
			this.m_nudAtlDcmHvh = new System.Windows.Forms.NumericUpDown();
			this.m_nudAtlDcmEnhPrs = new System.Windows.Forms.NumericUpDown();
			this.m_chkHvhAfronden = new System.Windows.Forms.CheckBox();
			this.m_nudAtlDcmPrs = new System.Windows.Forms.NumericUpDown();
			this.m_nudAtlDcmUurNrm = new System.Windows.Forms.NumericUpDown();
			this.m_chkUurNrmAfronden = new System.Windows.Forms.CheckBox();
			this.m_chkTotAfronden = new System.Windows.Forms.CheckBox();
			this.m_chkPrsAfronden = new System.Windows.Forms.CheckBox();
			this.m_chkEnhPrsAfronden = new System.Windows.Forms.CheckBox();
			this.m_rbEBT = new System.Windows.Forms.RadioButton();
			this.m_rbTHE = new System.Windows.Forms.RadioButton();
			this.m_stRekenniveau = new System.Windows.Forms.Label();
			this.m_cbRekenniveau = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			this.m_btnRekenenAfronden = new System.Windows.Forms.Button();
			this.m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
			this.m_ultraLabelSectie_2 = new Infragistics.Win.Misc.UltraLabel();
			this.m_ultraLabelSectie_3 = new Infragistics.Win.Misc.UltraLabel();
			this.m_ultraLabelSectie_4 = new Infragistics.Win.Misc.UltraLabel();
			this.m_ultraLabelSectie_5 = new Infragistics.Win.Misc.UltraLabel();
			this.m_cbxKlantkorting = new System.Windows.Forms.CheckBox();
			this.m_ultraLabelSectie_6 = new Infragistics.Win.Misc.UltraLabel();
			this.m_stAtlDcm = new System.Windows.Forms.TextBox();
			this.m_stAfronden = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_nudBtwLaag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudBtwHoog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmTot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmHvh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmEnhPrs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmPrs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmUurNrm)).BeginInit();
			this.SuspendLayout();
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// m_cbxVastehoeveelheid
			// 
			resources.ApplyResources(this.m_cbxVastehoeveelheid, "m_cbxVastehoeveelheid");
			this.m_cbxVastehoeveelheid.Name = "m_cbxVastehoeveelheid";
			this.m_cbxVastehoeveelheid.Tag = "VASTE_HVH_TOEPASSEN";
			this.m_cbxVastehoeveelheid.UseVisualStyleBackColor = true;
			// 
			// m_cbxVastprijs
			// 
			resources.ApplyResources(this.m_cbxVastprijs, "m_cbxVastprijs");
			this.m_cbxVastprijs.Name = "m_cbxVastprijs";
			this.m_cbxVastprijs.Tag = "VASTPRIJSTOEPASSEN";
			this.m_cbxVastprijs.UseVisualStyleBackColor = true;
			// 
			// m_chkBtwToepassen
			// 
			resources.ApplyResources(this.m_chkBtwToepassen, "m_chkBtwToepassen");
			this.m_chkBtwToepassen.Name = "m_chkBtwToepassen";
			this.m_chkBtwToepassen.Tag = "BTWTOEPASSEN";
			// 
			// m_nudBtwLaag
			// 
			this.m_nudBtwLaag.DecimalPlaces = 2;
			resources.ApplyResources(this.m_nudBtwLaag, "m_nudBtwLaag");
			this.m_nudBtwLaag.Name = "m_nudBtwLaag";
			this.m_nudBtwLaag.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
			// 
			// m_nudBtwHoog
			// 
			this.m_nudBtwHoog.DecimalPlaces = 2;
			resources.ApplyResources(this.m_nudBtwHoog, "m_nudBtwHoog");
			this.m_nudBtwHoog.Name = "m_nudBtwHoog";
			this.m_nudBtwHoog.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
			// 
			// m_btnRekenenVolgorde
			// 
			resources.ApplyResources(this.m_btnRekenenVolgorde, "m_btnRekenenVolgorde");
			this.m_btnRekenenVolgorde.Name = "m_btnRekenenVolgorde";
			// 
			// m_nudAtlDcmTot
			// 
			resources.ApplyResources(this.m_nudAtlDcmTot, "m_nudAtlDcmTot");
			this.m_nudAtlDcmTot.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.m_nudAtlDcmTot.Name = "m_nudAtlDcmTot";
			this.m_nudAtlDcmTot.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// m_nudAtlDcmHvh
			// 
			resources.ApplyResources(this.m_nudAtlDcmHvh, "m_nudAtlDcmHvh");
			this.m_nudAtlDcmHvh.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.m_nudAtlDcmHvh.Name = "m_nudAtlDcmHvh";
			this.m_nudAtlDcmHvh.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// m_nudAtlDcmEnhPrs
			// 
			resources.ApplyResources(this.m_nudAtlDcmEnhPrs, "m_nudAtlDcmEnhPrs");
			this.m_nudAtlDcmEnhPrs.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.m_nudAtlDcmEnhPrs.Name = "m_nudAtlDcmEnhPrs";
			this.m_nudAtlDcmEnhPrs.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// m_chkHvhAfronden
			// 
			resources.ApplyResources(this.m_chkHvhAfronden, "m_chkHvhAfronden");
			this.m_chkHvhAfronden.Name = "m_chkHvhAfronden";
			// 
			// m_nudAtlDcmPrs
			// 
			resources.ApplyResources(this.m_nudAtlDcmPrs, "m_nudAtlDcmPrs");
			this.m_nudAtlDcmPrs.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.m_nudAtlDcmPrs.Name = "m_nudAtlDcmPrs";
			this.m_nudAtlDcmPrs.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// m_nudAtlDcmUurNrm
			// 
			resources.ApplyResources(this.m_nudAtlDcmUurNrm, "m_nudAtlDcmUurNrm");
			this.m_nudAtlDcmUurNrm.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.m_nudAtlDcmUurNrm.Name = "m_nudAtlDcmUurNrm";
			this.m_nudAtlDcmUurNrm.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
			// 
			// m_chkUurNrmAfronden
			// 
			resources.ApplyResources(this.m_chkUurNrmAfronden, "m_chkUurNrmAfronden");
			this.m_chkUurNrmAfronden.Name = "m_chkUurNrmAfronden";
			// 
			// m_chkTotAfronden
			// 
			resources.ApplyResources(this.m_chkTotAfronden, "m_chkTotAfronden");
			this.m_chkTotAfronden.Name = "m_chkTotAfronden";
			// 
			// m_chkPrsAfronden
			// 
			resources.ApplyResources(this.m_chkPrsAfronden, "m_chkPrsAfronden");
			this.m_chkPrsAfronden.Name = "m_chkPrsAfronden";
			// 
			// m_chkEnhPrsAfronden
			// 
			resources.ApplyResources(this.m_chkEnhPrsAfronden, "m_chkEnhPrsAfronden");
			this.m_chkEnhPrsAfronden.Name = "m_chkEnhPrsAfronden";
			// 
			// m_rbEBT
			// 
			resources.ApplyResources(this.m_rbEBT, "m_rbEBT");
			this.m_rbEBT.Name = "m_rbEBT";
			// 
			// m_rbTHE
			// 
			resources.ApplyResources(this.m_rbTHE, "m_rbTHE");
			this.m_rbTHE.Name = "m_rbTHE";
			// 
			// m_stRekenniveau
			// 
			resources.ApplyResources(this.m_stRekenniveau, "m_stRekenniveau");
			this.m_stRekenniveau.Name = "m_stRekenniveau";
			// 
			// m_cbRekenniveau
			// 
			this.m_cbRekenniveau.Items.AddRange(new object[] {
            resources.GetString("m_cbRekenniveau.Items"),
            resources.GetString("m_cbRekenniveau.Items1"),
            resources.GetString("m_cbRekenniveau.Items2"),
            resources.GetString("m_cbRekenniveau.Items3"),
            resources.GetString("m_cbRekenniveau.Items4"),
            resources.GetString("m_cbRekenniveau.Items5"),
            resources.GetString("m_cbRekenniveau.Items6"),
            resources.GetString("m_cbRekenniveau.Items7"),
            resources.GetString("m_cbRekenniveau.Items8")});
			resources.ApplyResources(this.m_cbRekenniveau, "m_cbRekenniveau");
			this.m_cbRekenniveau.Name = "m_cbRekenniveau";
			// 
			// m_btnRekenenAfronden
			// 
			resources.ApplyResources(this.m_btnRekenenAfronden, "m_btnRekenenAfronden");
			this.m_btnRekenenAfronden.Name = "m_btnRekenenAfronden";
			// 
			// m_ultraLabelSectie_1
			// 
			resources.ApplyResources(this.m_ultraLabelSectie_1, "m_ultraLabelSectie_1");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			appearance7.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
			resources.ApplyResources(appearance7, "appearance7");
			appearance7.ForceApplyResources = "FontData|";
			this.m_ultraLabelSectie_1.Appearance = appearance7;
			this.m_ultraLabelSectie_1.Name = "m_ultraLabelSectie_1";
			// 
			// m_ultraLabelSectie_2
			// 
			resources.ApplyResources(this.m_ultraLabelSectie_2, "m_ultraLabelSectie_2");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			appearance8.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
			resources.ApplyResources(appearance8, "appearance8");
			appearance8.ForceApplyResources = "FontData|";
			this.m_ultraLabelSectie_2.Appearance = appearance8;
			this.m_ultraLabelSectie_2.Name = "m_ultraLabelSectie_2";
			// 
			// m_ultraLabelSectie_3
			// 
			resources.ApplyResources(this.m_ultraLabelSectie_3, "m_ultraLabelSectie_3");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
			resources.ApplyResources(appearance9, "appearance9");
			appearance9.ForceApplyResources = "FontData|";
			this.m_ultraLabelSectie_3.Appearance = appearance9;
			this.m_ultraLabelSectie_3.Name = "m_ultraLabelSectie_3";
			// 
			// m_ultraLabelSectie_4
			// 
			resources.ApplyResources(this.m_ultraLabelSectie_4, "m_ultraLabelSectie_4");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			appearance10.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
			resources.ApplyResources(appearance10, "appearance10");
			appearance10.ForceApplyResources = "FontData|";
			this.m_ultraLabelSectie_4.Appearance = appearance10;
			this.m_ultraLabelSectie_4.Name = "m_ultraLabelSectie_4";
			// 
			// m_ultraLabelSectie_5
			// 
			resources.ApplyResources(this.m_ultraLabelSectie_5, "m_ultraLabelSectie_5");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
			resources.ApplyResources(appearance11, "appearance11");
			appearance11.ForceApplyResources = "FontData|";
			this.m_ultraLabelSectie_5.Appearance = appearance11;
			this.m_ultraLabelSectie_5.Name = "m_ultraLabelSectie_5";
			// 
			// m_cbxKlantkorting
			// 
			resources.ApplyResources(this.m_cbxKlantkorting, "m_cbxKlantkorting");
			this.m_cbxKlantkorting.Name = "m_cbxKlantkorting";
			this.m_cbxKlantkorting.Tag = "KLTKRT_TOEPASSEN";
			this.m_cbxKlantkorting.UseVisualStyleBackColor = true;
			// 
			// m_ultraLabelSectie_6
			// 
			resources.ApplyResources(this.m_ultraLabelSectie_6, "m_ultraLabelSectie_6");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
			resources.ApplyResources(appearance12, "appearance12");
			appearance12.ForceApplyResources = "FontData|";
			this.m_ultraLabelSectie_6.Appearance = appearance12;
			this.m_ultraLabelSectie_6.Name = "m_ultraLabelSectie_6";
			// 
			// m_stAtlDcm
			// 
			this.m_stAtlDcm.BackColor = System.Drawing.SystemColors.Window;
			this.m_stAtlDcm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.m_stAtlDcm, "m_stAtlDcm");
			this.m_stAtlDcm.Name = "m_stAtlDcm";
			this.m_stAtlDcm.ReadOnly = true;
			this.m_stAtlDcm.TabStop = false;
			// 
			// m_stAfronden
			// 
			this.m_stAfronden.BackColor = System.Drawing.SystemColors.Window;
			this.m_stAfronden.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.m_stAfronden, "m_stAfronden");
			this.m_stAfronden.Name = "m_stAfronden";
			this.m_stAfronden.ReadOnly = true;
			this.m_stAfronden.TabStop = false;
			// 
			// BTucAlgGegRekenmethodiek
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_stAfronden);
			this.Controls.Add(this.m_stAtlDcm);
			this.Controls.Add(this.m_cbxKlantkorting);
			this.Controls.Add(this.m_ultraLabelSectie_6);
			this.Controls.Add(this.m_stRekenniveau);
			this.Controls.Add(this.m_rbEBT);
			this.Controls.Add(this.m_cbRekenniveau);
			this.Controls.Add(this.m_rbTHE);
			this.Controls.Add(this.m_ultraLabelSectie_5);
			this.Controls.Add(this.m_cbxVastehoeveelheid);
			this.Controls.Add(this.m_ultraLabelSectie_4);
			this.Controls.Add(this.m_cbxVastprijs);
			this.Controls.Add(this.m_chkBtwToepassen);
			this.Controls.Add(this.m_nudBtwLaag);
			this.Controls.Add(this.m_ultraLabelSectie_3);
			this.Controls.Add(this.m_ultraLabelSectie_2);
			this.Controls.Add(this.m_nudBtwHoog);
			this.Controls.Add(label3);
			this.Controls.Add(label2);
			this.Controls.Add(this.m_btnRekenenAfronden);
			this.Controls.Add(this.m_nudAtlDcmTot);
			this.Controls.Add(this.m_ultraLabelSectie_1);
			this.Controls.Add(this.m_nudAtlDcmHvh);
			this.Controls.Add(this.m_nudAtlDcmEnhPrs);
			this.Controls.Add(this.m_chkHvhAfronden);
			this.Controls.Add(this.m_nudAtlDcmPrs);
			this.Controls.Add(this.m_btnRekenenVolgorde);
			this.Controls.Add(this.m_nudAtlDcmUurNrm);
			this.Controls.Add(this.m_chkUurNrmAfronden);
			this.Controls.Add(this.m_chkTotAfronden);
			this.Controls.Add(this.m_chkEnhPrsAfronden);
			this.Controls.Add(this.m_chkPrsAfronden);
			this.Name = "BTucAlgGegRekenmethodiek";
			((System.ComponentModel.ISupportInitialize)(this.m_nudBtwLaag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudBtwHoog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmTot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmHvh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmEnhPrs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmPrs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudAtlDcmUurNrm)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
