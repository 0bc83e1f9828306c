/*
 * Base form for the application's modal dialogs. InitializeComponent fixes the dialog look, OK and
 * Cancel clicks go through virtual hooks that set DialogResult and close, and there are helpers
 * for radio-button arrays, message boxes and colour naming. Window position and size are saved to
 * and restored from the FormLocations store of the resolved ILanraVan, under the key "subkey.naam"
 * as the text "x,y,width,height". Setting ResizeKey turns on restore in OnLoad and save in
 * OnClosed, both in screen coordinates. The public BewaarFormLocatie and InstellenFormLocatie do
 * the same with a caller's own key, optionally relative to the main client form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Configuratie.Extensions;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Extensions;
using LanraVan;

namespace TalviNix.UI.Brink
{
   public class BDialog : Form
   {
      #region Constantes

      public const string c_PropertyEnabled = "Enabled";
      public const string c_MemberChecked = "Checked";

      #endregion Constantes

      #region Private Data

      /// <summary>
      /// Both services come from the IoC container in field initializers, so they exist before any
      /// constructor body runs; _lanraVan holds the location store and application name, and
      /// _client gives the main form whose coordinates are used for relative positions.
      /// </summary>
      protected readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
      protected readonly Programma.ITradClient _client = IoC.Resolve<Programma.ITradClient>();

      /// <summary>
      /// Prefix of every location key; it starts empty, which gives keys such as ".naam", and the
      /// setter ignores null so the prefix is never null.
      /// </summary>
      private string m_RegSubKey = string.Empty;

      private string m_ResizeKey = null;

      private Form m_Form = null;

      #endregion Private Data

      #region Properties

      public string _RegSubKey
      {
         get { return m_RegSubKey; }
         set
         {
            if(value!=null) m_RegSubKey = value;
         }
      }

      /// <summary>
      /// Write-only; a non-empty value switches the border to Sizable so the user can change the
      /// size that will be saved, while clearing it leaves the border as it is.
      /// </summary>
      public string ResizeKey
      {
         set
         {
            m_ResizeKey = value;
            if(!string.IsNullOrEmpty(m_ResizeKey))
            {
               this.FormBorderStyle = FormBorderStyle.Sizable;
            }
         }
      }

      #endregion Properties

      #region Constructors

      public BDialog()
      {
         InitializeComponent();
         ShowInTaskbar = false;
      }
	   
      #endregion Constructors

      #region Methods

      public void BewaarFormLocatie(string naam, bool relatief)
      {
         // Uses the current _RegSubKey, so a later restore must use the same prefix, name and
         // relatief flag to find this entry.
         BewaarFormLocatie(this, naam, m_RegSubKey, relatief);
      }

      private void BewaarFormLocatie(Form form, string naam, string subkey, bool relatief)
      {
         // With relatief the location is stored in client coordinates of the main form, so the
         // dialog comes back at the same offset after the main form has moved. Example: a 400x300
         // dialog at (100,50) is stored as "100,50,400,300".
         Point location = form.Location;
         if(relatief)
         {
            location = _client.Form.PointToClient(location);
         }
         Size size = form.Size;
         string plaatsEnGrootte = $"{location.X},{location.Y},{size.Width},{size.Height}";
         _lanraVan.Dialog.FormLocations.AddOrUpdate(subkey + "." + naam, plaatsEnGrootte, "User");
      }

      public void InstellenFormLocatie(string naam, bool relatief)
      {
         InstellenFormLocatie(this, naam, m_RegSubKey, relatief);
      }

      private void InstellenFormLocatie(Form form, string naam, string subkey, bool relatief)
      {
         try
         {
            // A missing entry gives an empty string and leaves the designed position untouched.
            string plaatsEnGrootte = _lanraVan.Dialog.FormLocations.Values.GetValue(subkey + "." + naam, string.Empty);
            if(string.IsNullOrEmpty(plaatsEnGrootte))
            {
               return;
            }
            string[] strs = plaatsEnGrootte.Split(',');
            // Needs at least four integers and a positive width and height; extra fields are
            // ignored, and any other text is skipped without change.
            if(strs.Length >= 4 && int.TryParse(strs[0], out int x)
                                && int.TryParse(strs[1], out int y)
                                && int.TryParse(strs[2], out int width)
                                && int.TryParse(strs[3], out int height)
                                && width > 0 && height > 0)
            {
               bool bin2 = false;

               Point location = new Point(x, y);
               if(relatief)
               {
                  location = _client.Form.PointToScreen(location);
               }

               // The saved rectangle is kept if it overlaps the main form's ClientRectangle or,
               // with more than one screen, the second screen's working area; otherwise the dialog
               // is centred on screen and keeps its designed size.
               Rectangle workingArea = _client.Form.ClientRectangle;
               if(Screen.AllScreens.Length>1)
               {
                  bin2 = Screen.AllScreens[1].WorkingArea.IntersectsWith(new Rectangle(location.X, location.Y, width, height));
               }

               if((!workingArea.IntersectsWith(new Rectangle(location.X, location.Y, width, height))) && (!bin2))
               {
                  form.StartPosition = FormStartPosition.CenterScreen;
               }
               else
               {
                  form.Location = location;
                  form.Width = width;
                  form.Height = height;
               }
            }
         }
         catch
         {
            // Any exception while reading or applying the entry also falls back to centring.
            form.StartPosition = FormStartPosition.CenterScreen;
         }
      }

      /// <summary>
      /// Named colours come back unchanged and colours resembling Color.Empty become Color.Empty.
      /// Any other colour is matched by ARGB against the non-system known colours up to
      /// YellowGreen, and the first match in enum order wins. Example: Color.FromArgb(255, 255, 0,
      /// 0) comes back as Color.Red, while an ARGB value with no known colour is returned as given.
      /// </summary>
      protected static Color GeefKleurNaam(Color clr)
      {
         bool ColorResemblingEmptyColor(Color c)
         {
            Color emptyColor = Color.Empty;
            if(c == emptyColor)
            {
               return true;
            }
            if(c.IsKnownColor || c.IsNamedColor || c.IsSystemColor)
            {
               return true;
            }
            // Color.Empty has Name = "0", and ToArgb() = 0. Tests in .Net Core say that also other colors can have these members.
            // Testing the Name and ToArgb() values is not reliable therefore, but should work for all practical applications.
            if(c.Name == "0" && c.A == emptyColor.A && c.R == emptyColor.R && c.G == emptyColor.G && c.B == emptyColor.B)
            {
               return true;
            }
            return false;
         }

         Color rtnClr = clr;
         if(clr.IsNamedColor)
         {
            return clr;
         }
         if(ColorResemblingEmptyColor(clr))
         {
            return Color.Empty;
         }

         for(KnownColor kc = 0; kc <= KnownColor.YellowGreen; kc++)
         {
            Color clrKnown = Color.FromKnownColor(kc);
            if(!clrKnown.IsSystemColor)
            {
               if(clr.A == clrKnown.A && clr.R == clrKnown.R && clr.G == clrKnown.G && clr.B == clrKnown.B)
               {
                  rtnClr = Color.FromKnownColor(kc);
                  break;
               }
            }
         }
         return rtnClr;
      }

      protected void ToonMeldingStr(string message)
      {
         // Exclamation box owned by this dialog, titled with the application name.
         MessageBox.Show(this, message, _lanraVan.GeefApplicatieNaam(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }

      #endregion Methods

      #region Overrides

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if (this.IsInDesignMode()) return;
         if (!string.IsNullOrEmpty(m_ResizeKey))
         {
            InstellenFormLocatie(this, m_ResizeKey, m_RegSubKey, false);
         }
      }

      protected override void OnClosed(EventArgs e)
      {
         base.OnClosed(e);
         if (!string.IsNullOrEmpty(m_ResizeKey))
         {
            // Saves on every close, so the size the user leaves is the one restored next time
            // under the same ResizeKey and _RegSubKey.
            BewaarFormLocatie(this, m_ResizeKey, m_RegSubKey, false);
         }
      }

      protected override void OnActivated(EventArgs e)
      {
         base.OnActivated(e);
         m_Form = FindForm();
         m_Form?.BringToFront();
      }

      protected override void OnClosing(CancelEventArgs e)
      {
         // Moving focus off an active NumericUpDown or TextBox lets its focus-loss handling, such
         // as committing a typed value, run before the dialog closes.
         if (ActiveControl != null)
         {
            if (ActiveControl is NumericUpDown)
            {
               SelectNextControl(ActiveControl, true, true, false, true);
            }
            else if (ActiveControl is TextBox)
            {
               SelectNextControl(ActiveControl, true, true, false, true);
            }
         }
         base.OnClosing(e);
      }

      #endregion Overrides

      #region Protected Methods

      /// <summary>
      /// These handlers only forward to the virtual UitvoerenOk and UitvoerenCancel; subclasses
      /// override those to collect results before calling the base, which sets DialogResult and
      /// closes.
      /// </summary>
      protected void Cm_Ok_Click(object sender, EventArgs e)
      {
         UitvoerenOk(sender, e);
      }

      protected void Cm_Cancel_Click(object sender, EventArgs e)
      {
         UitvoerenCancel(sender, e);
      }

      protected virtual void UitvoerenOk(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
         Close();
      }

      protected virtual void UitvoerenCancel(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      #endregion Protected Methods

      #region Statische functies RadioButtonpanel 

      /// <summary>
      /// Checks the button at index and returns that index. An index at or past the array length
      /// checks nothing and returns -1; for example, three buttons with index 5 give -1.
      /// </summary>
      public static int SetRadio(RadioButton[] rb, int index)
      {
         if(index < rb.Length)
         {
            rb[index].Checked = true;
         }
         else
         {
            index = -1;
         }
         return index;
      }
      public int GetSelectedIndex(RadioButton[] rb)
      {
         // Returns the index of the first checked button, or -1 when none is checked or the array
         // is empty.
         int i = 0, sindex = -1;
         foreach(RadioButton rdb in rb)
         {
            if(rdb.Checked)
            {
               sindex = i;
               break;
            }
            i++;
         }
         return sindex;
      }

      #endregion Statische functies RadioButtonpanel 

      #region Windows Form Designer Methods
	   
      #region Dispose

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #endregion Dispose

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private readonly Container components = null;
	   
      /// <summary>
      /// De Windows.Forms.designer gebruikt deze methode om de form te initialiseren en eventueel te wijzigen.
      /// Verplaats deze methode niet met de code-editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BDialog));
         SuspendLayout();
         // 
         // BDialog
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         ClientSize = new System.Drawing.Size(391, 254);
         Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         Margin = new System.Windows.Forms.Padding(2);
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "BDialog";
         StartPosition = FormStartPosition.CenterParent;
         Text = "BDialog";
         ResumeLayout(false);
      }
		
      #endregion Windows Form Designer Methods
   }
}
