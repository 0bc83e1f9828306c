/*
 * Provides a BucGrid text cell type whose editor handlers recase and filter typed characters, grow
 * multiline rows while typing, and forward some keys to the grid. GetEditorControl wires the
 * handlers. StartEditing records the active row and column that KeyUp later writes to and resizes.
 * StopEditing restores a temporary MaxLength and drops the editor reference. Returned values pass
 * through EncodeNaarWindows1252.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TalviNix.Interfaces;
using TalviNix.UI.Brink.Extensions;
using Microsoft.Extensions.Logging;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace TalviNix.UI.Brink
{
	[Serializable]
	public class BEditTextCellType : TextCellType
	{
		private const int c_EditExtra = 0;

		internal enum ECharCasing : int
		{
			Upper = 1,
			Lower = 2,
		}

		private readonly BucGrid m_Grid;
		private int m_Rij;
		private int m_Kolom;
		private readonly float m_DefaultRijHoogte;
		protected GeneralEditor m_GeneralEditor;

		private string m_Insluiten;
		private string m_Uitsluiten;
		private bool m_ToonPositie;
		private ECharCasing m_CharCasing;
		private bool m_IsStuurcode;
		/// <summary>
		/// A value of -1 means no original MaxLength is saved. Any other value is the limit that
		/// StopEditing restores after KeyPress switched between 1 and 2.
		/// </summary>
		private int m_StuurcodeOrgMaxLength = -1;

		protected BucGrid _Grid
		{
			get { return m_Grid; }
		}

		public string _Insluiten
		{
			set { m_Insluiten = string.IsNullOrEmpty(value) ? null : value; }
		}

		public string _Uitsluiten
		{
			set { m_Uitsluiten = string.IsNullOrEmpty(value) ? null : value; }
		}

		public bool _ToonPositie
		{
			set { m_ToonPositie = value; }
		}

		internal ECharCasing _CharCasing
		{
			set { m_CharCasing = value; }
		}

		public bool _IsStuurcode
		{
			get { return m_IsStuurcode; }
			set { m_IsStuurcode = value; }
		}

		protected BEditTextCellType(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			base.MaxLength = 64000;
		}

		public BEditTextCellType(BucGrid grid)
		{
			m_Grid = grid;
			m_DefaultRijHoogte = m_Grid.BGetRowHeight(-1);
			base.MaxLength = 64000;
		}

		// Create Editor for cell
		public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
		{
			// RemoveEvent runs on the GeneralEditor before this class attaches its handlers to the
			// same four events.
			var control = base.GetEditorControl(appearance, zoomFactor);
			m_GeneralEditor = control as GeneralEditor;
			if( m_GeneralEditor != null )
			{
				m_GeneralEditor.RemoveEvent("KeyDown", "KeyUp", "KeyPress", "MouseDown");
				m_GeneralEditor.KeyDown += Editor_KeyDown;
				m_GeneralEditor.KeyPress += Editor_KeyPress;
				m_GeneralEditor.KeyUp += Editor_KeyUp;
				m_GeneralEditor.MouseDown += Editor_MouseDown;
				m_GeneralEditor.AcceptsArrowKeys = FarPoint.Win.SuperEdit.AcceptsArrowKeys.Allow;
				m_GeneralEditor.Multiline = Multiline;
				if( Multiline )
				{
					m_GeneralEditor.MarginLeft = 0;
					m_GeneralEditor.MarginRight = 0;
					m_GeneralEditor.MarginTop = 0;
					m_GeneralEditor.MarginBottom = 0;
				}
			}
			return control;
		}

		public override object GetEditorValue()
		{
			var resultaat = base.GetEditorValue();
			return EncodeNaarWindows1252.Instance.StringNaarWindows1252(resultaat as string);
		}

		public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
		{
			// The row and column are kept because KeyUp writes the typed text into this cell and
			// resizes this row during editing.
			m_Rij = m_Grid.BGetActiveRowIndex();
			m_Kolom = m_Grid.BGetActiveColumnIndex();
			if( Multiline )
			{
				// Example: a 20-pixel editor becomes 25, then 29 after the extra 4. A 12-pixel
				// editor is raised to 18, then 22.
				m_GeneralEditor.Height = Math.Max((int)(m_GeneralEditor.Height * 1.25), 18);
				m_GeneralEditor.Width += 4;
				m_GeneralEditor.Height += 4;
				m_GeneralEditor.Border = new LineBorder(Color.Red, 2);
			}
			base.StartEditing(e, selectAll, autoClipboard);
		}

		public override bool StopEditing()
		{
			if( Multiline && m_GeneralEditor != null && m_GeneralEditor.Modified )
			{
				ZetPreferredRowHeight();
			}
			if( m_IsStuurcode && m_StuurcodeOrgMaxLength != -1 && m_StuurcodeOrgMaxLength != MaxLength )
			{
				MaxLength = m_StuurcodeOrgMaxLength;
				m_StuurcodeOrgMaxLength = -1;
			}
			m_GeneralEditor = null;
			return base.StopEditing();
		}

		private void Editor_KeyDown(object sender, KeyEventArgs e)
		{
			switch( e.KeyCode )
			{
				// Enter without Shift ends editing. In a multiline cell, the key also goes to the
				// grid's key handling unless already handled, and is then marked handled.
				case Keys.Enter:
					if( !e.Shift )
					{
						StopEditing();
						if( Multiline )
						{
							if( !e.Handled )
							{
								m_Grid.DoBGrid_KeyDown(e);
							}
							e.Handled = true;
							return;
						}
					}
					break;
				case Keys.PageUp:
				case Keys.PageDown:
					StopEditing();
					break;
				case Keys.Home:
				case Keys.End:
					if( e.Control )
					{
						StopEditing();
					}
					break;
			}
		}

		private void Editor_KeyPress(object sender, KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			if( Char.IsControl(c) )
			{
				return;
			}
			switch( m_CharCasing )
			{
				case ECharCasing.Upper:
					e.KeyChar = c = Char.ToUpper(c, CultureInfo.CurrentCulture);
					break;
				case ECharCasing.Lower:
					e.KeyChar = c = Char.ToLower(c, CultureInfo.CurrentCulture);
					break;
			}
			// The filters test the already recased character. Under Upper casing, an include list
			// of capitals therefore still accepts lower-case typing.
			if( m_Insluiten != null && m_Insluiten.IndexOf(c) < 0 )
			{
				e.Handled = true;
			}
			if( m_Uitsluiten != null && m_Uitsluiten.IndexOf(c) >= 0 )
			{
				e.Handled = true;
			}
			// A digit widens the limit from 1 to 2, and any other character narrows it from 2 to
			// 1. Only the first original limit is saved for StopEditing. Example: MaxLength 1 and
			// typing '7' saves 1 and sets 2.
			if (m_IsStuurcode)
			{
				if (Char.IsDigit(e.KeyChar))
				{
					if( MaxLength == 1 )
					{
						if (m_StuurcodeOrgMaxLength == -1)
						{
							m_StuurcodeOrgMaxLength = MaxLength;
						}
						MaxLength = 2;
					}
				}
				else if (MaxLength == 2)
				{
					if (m_StuurcodeOrgMaxLength == -1)
					{
						m_StuurcodeOrgMaxLength = MaxLength;
					}
					MaxLength = 1;
				}
			}
		}

		/// <summary>
		/// Used in pairs. With brestore false, it saves the replace mode and caret into the ref
		/// arguments and turns replace mode off. With brestore true, it restores them and re-enters
		/// edit mode if the grid left it.
		/// </summary>
		private void ZetVerversStatus(object sender, bool brestore, ref bool replacemode, ref int pos)
		{
			// INSERT-knop
			var ge = sender as GeneralEditor;
			if( ge == null )
			{
				return;
			}
			if( brestore )
			{
				if( m_Grid.BGetEditModeReplace() != replacemode )
				{
					m_Grid.BSetEditModeReplace(replacemode);
				}
				if( !m_Grid.BGetEditMode() )
				{
					m_Grid.BSetEditMode(true);
					ge = m_GeneralEditor;
				}
				if( ge != null && ge.SelectionStart != pos )
				{
					ge.SelectionStart = pos;
					ge.SelectionLength = 0;
				}
			}
			else
			{
				replacemode = m_Grid.BGetEditModeReplace();
				m_Grid.BSetEditModeReplace(false);
				pos = ge.SelectionStart;
			}
		}

		private void Editor_KeyUp(object sender, KeyEventArgs e)
		{
			bool replacemode = false;
			bool bstandaardverwerking = true;
			var pos = 0;
			var doorsturen_naar_standaard = false;
			switch( e.KeyCode )
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.F2:
					// Nodig om correct Up en Down te verwerken
					bstandaardverwerking = false;
					break;
				case Keys.F4:
				case Keys.F9:
				case Keys.F11:
					// F4, F9 and F11 go to the grid between a save and a restore of replace mode
					// and caret. They skip the resize and the position display.
					doorsturen_naar_standaard = true;
					break;
			}
			if( doorsturen_naar_standaard )
			{
				ZetVerversStatus(sender, false, ref replacemode, ref pos);
				m_Grid.DoBGrid_KeyDown(e);
				ZetVerversStatus(sender, true, ref replacemode, ref pos);
				return;
			}
			// The text is written into the cell first, so the preferred height reflects what has
			// been typed so far.
			if( Multiline & bstandaardverwerking && m_GeneralEditor != null )
			{
				m_Grid.BSetValue(m_Kolom, m_Rij, m_GeneralEditor.Text);
				var prefheight = m_Grid.BGetPreferredRowHeight(m_Rij);
				// Example: with default 18 and current 36, a preferred height of 54 resizes, while
				// a preferred height of 18 does not.
				if(  prefheight > m_DefaultRijHoogte && m_Grid.BGetRowHeight(m_Rij) != prefheight + 0f ||
					 prefheight + 0f > m_Grid.BGetRowHeight(m_Rij)
					)
				{
					// Bit 1 records that replace mode was switched off, and bit 2 that the static
					// EnterHome flag was cleared. Only those two states are put back after the
					// resize.
					var opvouwen = 0;
					var opvouwen_replace = m_Grid.BGetEditModeReplace();
					var opvouwen_actbvh = BucGridEgsVerdeler._sProgFntVeldEnterHome;

					if( opvouwen_replace )
					{
						m_Grid.BSetEditModeReplace(false);
						opvouwen |= 1;
					}

					if( opvouwen_actbvh )
					{
						opvouwen |= 2;
						BucGridEgsVerdeler._sProgFntVeldEnterHome = false;
					}

					ZetVerversStatus(sender, false, ref replacemode, ref pos);
					if( e.KeyCode == Keys.F2 )
					{
						replacemode = opvouwen_replace;
					}
					m_Grid.BSetRowHeight(m_Rij, (int)prefheight);
					if( m_GeneralEditor == null )
					{
						m_GeneralEditor = sender as GeneralEditor;
					}
					ZetVerversStatus(m_GeneralEditor, true, ref replacemode, ref pos);

					if( (opvouwen & 1) != 0 )
					{
						m_Grid.BSetEditModeReplace(opvouwen_replace);
					}
					if( (opvouwen & 2) != 0 )
					{
						BucGridEgsVerdeler._sProgFntVeldEnterHome = opvouwen_actbvh;
					}
				}
			}
			ToonPositie(sender);
		}

		/// <summary>
		/// Reports a 1-based position through the grid's delegate. For a text box, the selection
		/// length is added, so a caret at 4 with 3 selected reports 8.
		/// </summary>
		private void ToonPositie(object sender)
		{
			if( m_ToonPositie && m_Grid._EditPositieDlgte != null )
			{
				int pos = 0;
				int len = 0;
				var ec = sender as GeneralEditor;
				if (ec != null )
				{
					pos = ec.SelectionStart;
				}
				else
				{
					var et = sender as FarPoint.Win.SuperEdit.SEditTextBox;
					if( et != null )
					{
						pos = et.SelectionStart;
						len = et.SelectionLength;
					}
				}
				m_Grid._EditPositieDlgte(pos + len + 1);
			}
		}

		private void Editor_MouseDown(object sender, MouseEventArgs e)
		{
			ToonPositie(sender);
		}

		/// <summary>
		/// Spreadbug oplossen: na de terugdraai naar kleiner onthouden ze de oude preferred height
		/// </summary>
		private void ZetPreferredRowHeight()
		{
			// The new height is never below the grid's default height, so a row shrinks back after
			// text is removed.
			if( Multiline )
			{
				float prefheight = m_Grid.BGetPreferredRowHeight(m_Rij);
				if( m_Grid.BGetRowHeight(m_Rij) != prefheight )
				{
					m_Grid.BSetRowHeight(m_Rij, Math.Max((int)prefheight, (int)m_Grid.BGetDefautHoogte()));
				}
			}
		}
	}
}
