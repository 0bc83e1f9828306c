/*
 * Lets the user edit the general options of a grid template: cell and edit overflow, lock colors,
 * selection colors and the grid line color. KoppelControl stores the grid and its property set.
 * Load copies their current values into the check boxes and color pickers, and each handler then
 * writes a change straight back. Most handlers update both the grid and the property set so the
 * two stay in step, but the lock color pickers write only to the set.
 */
using System.Drawing;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
	/// <summary>Window forms class. Klasse van het dialoogvenster waarmee de algemene eigenschappen van een FarPoint\Veldinvoer rooster ingesteld kunnen worden.</summary>
	public partial class BSjabloonEgsOpmaakAlgAdvancedDlg : BDialog
	{
		// **** Constructor ****

		/// <summary>De class BSjabloonEgsOpmaakAlgAdvancedDlg</summary>
		public BSjabloonEgsOpmaakAlgAdvancedDlg()
		{
			InitializeComponent();
		}

		/// <summary>Koppel het rooster en de eigenschapset aan het dialoogvenster.</summary>
		/// <param name="sjabloon">Het rooster waarvan de eigenschappen ingesteld kunnen worden.</param>
		/// <param name="eigenschapset">De eigenschapset die bij het sjabloon hoort.</param>
		public void KoppelControl(BucGrid sjabloon, BEgsVzl eigenschapset)
		{
			// het bijhorende sjabloon en de bijhorende eigenschapset opslaan voor later gebruik
			m_Sjabloon = sjabloon;
			m_EigenschapSet = eigenschapset;
		}

		// **** Use of methods ****

		private void BGridOpmaakAlgAdvancedDlg_Load(object sender, System.EventArgs e)
		{
			// Load reads both fields without null checks, so KoppelControl must run before the
			// dialog is shown. Setting Checked fires CheckedChanged when the value differs, which
			// writes the same value back to the grid and the set.
			m_Algck_AllowCellOverFlow.Checked = m_Sjabloon.BGetAllowCellOverflow();
			m_Algck_AllowEditOverFlow.Checked = m_Sjabloon.BGetAllowEditOverflow();

			m_Algcb_BackColorStyle.ForeColor = System.Drawing.Color.Red;
			m_Algcb_BackColorStyle.Enabled = false;

			// A missing property, or one that is not a BTGE_Kleur, leaves the picker at
			// Color.Empty instead of throwing.
			BTGE_Kleur lockforecolor = m_EigenschapSet.GeefGridEigenschap(EgsID.LockForeColor) as BTGE_Kleur;
			Color kleurserie = lockforecolor == null ? Color.Empty : GeefKleurNaam(lockforecolor._Waarde);

			BTGE_Kleur lockbackcolor = m_EigenschapSet.GeefGridEigenschap(EgsID.LockBackColor) as BTGE_Kleur;
			Color kleurlock = lockbackcolor == null ? Color.Empty : GeefKleurNaam(lockbackcolor._Waarde);

			ucpAlgpbLockForeColor.Color = kleurserie;
			ucpAlgpbLockBackColor.Color = kleurlock;

			// The selection and grid line colors are read from the grid itself, while the lock
			// colors come from the property set.
			ucpAlgpbSelForeColor.Color = GeefKleurNaam(m_Sjabloon.BGetSelForeColor());
			ucpAlgpbSelBackColor.Color = GeefKleurNaam(m_Sjabloon.BGetSelBackColor());
			ucpAlgpbGridLineColor.Color = GeefKleurNaam(m_Sjabloon.BGetGridColor(-1, -1));
		}

		/// <summary>
		/// This handler is wired to both Click and CheckedChanged, so one click can run it twice;
		/// each run writes the same checked state.
		/// </summary>
		private void m_Algck_AllowEditOverFlow_CheckedChanged(object sender, System.EventArgs e)
		{
			bool overflow = m_Algck_AllowEditOverFlow.Checked;
			m_Sjabloon.BSetAllowEditOverflow(overflow);
			m_EigenschapSet.Wijzigen(EgsID.Grid_AllowEditOverflow, overflow);
		}

		private void m_Algck_AllowCellOverFlow_CheckedChanged(object sender, System.EventArgs e)
		{
			bool overflow = m_Algck_AllowCellOverFlow.Checked;
			m_Sjabloon.BSetAllowCellOverflow(overflow);
			m_EigenschapSet.Wijzigen(EgsID.Grid_AllowCellOverflow, overflow);
		}

		private void m_Algcb_BackColorStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Only the property set changes here. The grid's lock colors are set only by the reset
		/// button.
		/// </summary>
		private void UcpAlgpbLockForeColorColorChanged(object sender, System.EventArgs e)
		{
			m_EigenschapSet.Wijzigen(EgsID.LockForeColor, ucpAlgpbLockForeColor.Color);
		}

		private void UcpAlgpbLockBackColorColorChanged(object sender, System.EventArgs e)
		{
			m_EigenschapSet.Wijzigen(EgsID.LockBackColor, ucpAlgpbLockBackColor.Color);
		}

		/// <summary>
		/// The reset clears fore and back color in the grid and in the set, then empties the
		/// pickers to match.
		/// </summary>
		private void m_Algpb_LockColorStandaard_Click(object sender, System.EventArgs e)
		{
			m_Sjabloon.BSetLockForeColor(Color.Empty);
			m_EigenschapSet.Wijzigen(EgsID.LockForeColor, Color.Empty);

			m_Sjabloon.BSetLockBackColor(Color.Empty);
			m_EigenschapSet.Wijzigen(EgsID.LockBackColor, Color.Empty);

			ucpAlgpbLockForeColor.Color = Color.Empty;
			ucpAlgpbLockBackColor.Color = Color.Empty;
		}

		private void UcpAlgpbSelForeColorColorChanged(System.Object sender, System.EventArgs e)
		{
			Color kleur = ucpAlgpbSelForeColor.Color;

			m_Sjabloon.BSetSelForeColor(kleur);
			// The set stores the value read back from the grid, not the picker value, unlike the
			// back color handler below.
			m_EigenschapSet.Wijzigen(EgsID.Grid_SelForeColor, m_Sjabloon.BGetSelForeColor());
		}

		private void UcpAlgpbSelBackColorColorChanged(object sender, System.EventArgs e)
		{
			Color kleur = ucpAlgpbSelBackColor.Color;

			m_Sjabloon.BSetSelBackColor(kleur);
			m_EigenschapSet.Wijzigen(EgsID.Grid_SelBackColor, kleur);
		}

		private void m_Algpb_SelColorStandaard_Click(object sender, System.EventArgs e)
		{
			m_Sjabloon.BSetSelForeColor(Color.Empty);
			m_EigenschapSet.Wijzigen(EgsID.Grid_SelForeColor, Color.Empty);

			m_Sjabloon.BSetSelBackColor(Color.Empty);
			m_EigenschapSet.Wijzigen(EgsID.Grid_SelBackColor, Color.Empty);

			ucpAlgpbSelForeColor.Color = Color.Empty;
			ucpAlgpbSelBackColor.Color = Color.Empty;
		}

		private void UcpAlgpbGridColorColorChanged(object sender, System.EventArgs e)
		{
			// The -1, -1 arguments match the ones Load passes to BGetGridColor.
			m_Sjabloon.BSetGridColor(-1, -1, ucpAlgpbGridLineColor.Color);
			m_EigenschapSet.Wijzigen(EgsID.GridColor, ucpAlgpbGridLineColor.Color);
		}

		private void m_Algpb_GridlijnColorStandaard_Click(System.Object sender, System.EventArgs e)
		{
			// The grid and the set receive a color whose alpha, red, green and blue are all zero,
			// while the picker is shown as Color.Empty.
			System.Drawing.Color kleur = Color.FromArgb(0, 0, 0, 0);

			m_Sjabloon.BSetGridColor(-1, -1, kleur);
			m_EigenschapSet.Wijzigen(EgsID.GridColor, kleur);

			ucpAlgpbGridLineColor.Color = Color.Empty;
		}

		/// <summary>
		/// cm_Close is also the AcceptButton and CancelButton, so Enter and Escape end here too.
		/// Every change has already been applied, so closing undoes nothing.
		/// </summary>
		private void cm_Close_Click(object sender, System.EventArgs e)
		{
			// de dialoog afsluiten met de waarde cancel
			UitvoerenCancel(sender, e);
		}


		// **** Classlevel Fields ****

		private BucGrid m_Sjabloon;
		private TalviNix.BL.Brink.BEgsVzl m_EigenschapSet;
	}
}
