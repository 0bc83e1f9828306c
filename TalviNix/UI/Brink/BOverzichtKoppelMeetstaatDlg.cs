namespace TalviNix.UI.Brink {
	using TalviNix.BL.Brink;

	/// <summary>
	/// The overview of the measurement sheets of a budget, opened from the budget sheet: one
	/// dialog per budget, showing the sheet linked with the active row; rows are not copied (the
	/// target is the sheet itself), linking is offered when asked for.
	/// </summary>
	public class BOverzichtKoppelMeetstaatDlg : BOverzichtMeetstaatDlg {

		public BOverzichtKoppelMeetstaatDlg(BMeetstaat meetstaat, bool koppelen)
			: base(meetstaat) {
			this.ZetInstellingenLayout(true, koppelen);
		}

		/// <summary>
		/// Shows another sheet in the open dialog (before it is loaded: the sheet it opens with).
		/// </summary>
		public void ToonMeetstaat(BMeetstaat meetstaat) {
			if (this.BucMeetstaat == null || !this.IsHandleCreated) {
				this.m_Meetstaat = meetstaat;
				return;
			}
			this.GaNaarMeetstaat(meetstaat);
			this.VulMeetstatenComboBox();
		}
	}
}
