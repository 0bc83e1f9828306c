/*
 * Wraps a right-aligned, docked TextBox that takes only digits, up to 10 characters. Typed
 * characters are filtered in OnKeyPress. Pastes are caught at the paste message in DefWndProc,
 * where ControleerKlembordTekst either lets the default paste run or puts only the clipboard's
 * digits into the box.
 */
namespace TalviNix.UI.Brink;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

[ToolboxItem(false)]
public class BucEditInteger : BUserControl
{
    private readonly BEditInteger m_Edit;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components;

    public string _Text
    {
        get { return m_Edit.Text; }
        set { m_Edit.Text = value; }
    }

    public BucEditInteger()
    {
        InitializeComponent();

        m_Edit = new BEditInteger
        {
            Dock = DockStyle.Fill,
            MaxLength = 10,
        };

        Controls.Add(m_Edit);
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
        SuspendLayout();
        //
        // BucEditInteger
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        Name = "BucEditInteger";
        Size = new Size(100, 20);
        ResumeLayout(false);
    }

    private class BEditInteger : TextBox
    {
        private IClipboardManager _clipboardManager = IoC.Resolve<IClipboardManager>();

        public BEditInteger()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            SelectionStart = 0;
            // Selects the whole text on entry so the next digit typed replaces the old number.
            SelectionLength = Text.Length;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Drops every character that is a letter or not numeric, except backspace (8), so
            // deleting still works.
            if (char.IsLetter(e.KeyChar) || !char.IsNumber(e.KeyChar))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                else
                {
                    base.OnKeyPress(e);
                }
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
            {
                // Paste sends the paste message, so Ctrl+V also goes through DefWndProc and its
                // clipboard check.
                base.Paste();
            }
            else if ((int)e.KeyCode < 90 && char.IsLetter((char)e.KeyValue) && e.KeyCode != Keys.Back)
            {
                // Marking key-down as handled does not stop the KeyPress event, so OnKeyPress
                // still filters the character itself.
                e.Handled = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if ((int)e.KeyCode < 90 && char.IsLetter((char)e.KeyValue) && e.KeyCode != Keys.Back)
            {
                e.Handled = true;
            }
            else
            {
                base.OnKeyUp(e);
            }
        }

        // Bij ctrl-v vindt er altijd een WM_PASTE plaats, hierbij wordt eerst de tekst van het klembord naar de Textbox
        // gekopieerd, daarna wordt het OnTextChange-event geactiveerd.
        // Bij het middelklik en rechter-muisknop wordt geen WM_PASTE gegenereerd !!!
        //<remarks>.net 2003</remarks>
        protected override void DefWndProc(ref Message m)
        {
            if (m.Msg == 0x0302)
            {
                // A false result means the filtered digits were already written into Text, so the
                // default paste is skipped.
                if (ControleerKlembordTekst())
                {
                    base.DefWndProc(ref m);
                }
            }
            else
            {
                base.DefWndProc(ref m);
            }
        }

        private bool ControleerKlembordTekst()
        {
            bool tekstBevatAlleenCijfers = true;
            StringBuilder buffer = new StringBuilder();

            // Tekst uit clipboard kopieren en laetste 2 characters (cr/lf) weghalen
            string clip = _clipboardManager.TryLezen<string>(DataFormats.Text, out _, false);
            if (!string.IsNullOrEmpty(clip))
            {
                string s = Environment.NewLine;
                if (clip.EndsWith(s))
                {
                    // Cuts exactly one trailing line break, two characters for the Windows
                    // newline, before the check.
                    clip = clip.Substring(0, clip.Length - 2);
                }

                for (int i = 0; i < clip.Length; i++)
                {
                    // char.IsDigit alone also accepts non-ASCII decimal digits; the IndexOf test
                    // keeps only 0 to 9.
                    if (!char.IsDigit(clip, i) || "0123456789".IndexOf(clip[i]) < 0)
                    {
                        tekstBevatAlleenCijfers = false;
                    }
                    else
                    {
                        buffer.Append(clip[i]);
                    }
                }
            }

            if (!tekstBevatAlleenCijfers)
            {
                // If any character was rejected, the whole text is replaced by the kept digits
                // instead of being inserted at the caret. For example, "12a3" gives "123" and the
                // method returns false. Text that is all digits, empty or null returns true and
                // leaves the paste to the default handler.
                Text = buffer.ToString();
            }

            return tekstBevatAlleenCijfers;
        }
    }
}
