using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
   /// <summary>
   /// Dialoog met een OK- en een Annuleren-knop rechtsonder. OK voert <see cref="UitvoerenOk"/>
   /// uit, Annuleren (of Escape) <see cref="UitvoerenCancel"/>; een afgeleide dialoog controleert
   /// in UitvoerenOk de invoer en sluit pas met base.UitvoerenOk.
   /// </summary>
   public class BOkCancelDialog : BDialog
   {
      protected Button cm_Ok;
      protected Button cm_Cancel;

      public BOkCancelDialog()
      {
         SuspendLayout();
         cm_Cancel = new Button
         {
            Name = "cm_Cancel",
            Text = ProjectResources.TRAnnuleren,
            DialogResult = DialogResult.Cancel,
            Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
            Size = new Size(75, 23),
            TabIndex = 1001
         };
         cm_Cancel.Location = new Point(ClientSize.Width - cm_Cancel.Width - 8, ClientSize.Height - cm_Cancel.Height - 8);
         cm_Cancel.Click += (sender, e) => UitvoerenCancel(sender, e);

         cm_Ok = new Button
         {
            Name = "cm_Ok",
            Text = ProjectResources.TROK,
            Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
            Size = new Size(75, 23),
            TabIndex = 1000
         };
         cm_Ok.Location = new Point(cm_Cancel.Left - cm_Ok.Width - 8, cm_Cancel.Top);
         cm_Ok.Click += (sender, e) => UitvoerenOk(sender, e);

         Controls.Add(cm_Ok);
         Controls.Add(cm_Cancel);
         AcceptButton = cm_Ok;
         CancelButton = cm_Cancel;
         ResumeLayout(false);
      }

      /// <summary>
      /// De OK-knop.
      /// </summary>
      public Button _Ok => cm_Ok;

      /// <summary>
      /// Sluit de dialoog met OK.
      /// </summary>
      protected virtual void UitvoerenOk(object sender, EventArgs e)
      {
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Sluit de dialoog zonder de invoer over te nemen.
      /// </summary>
      protected virtual void UitvoerenCancel(object sender, EventArgs e)
      {
         DialogResult = DialogResult.Cancel;
      }
   }
}
