using System.Drawing;

namespace TalviNix.UI.Brink
{
   partial class BucBeheerCodes
   {

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Der Designer untersttzt diese Methode. Der
      ///     Inhalt der Methode darf nicht mit dem Code-Editor bearbeitet werden.
      /// </summary>
      private void InitializeComponent()
      {
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(BucBeheerCodes));
         SuspendLayout();
         // 
         //il_Bestand
         // 
         this.il_Bestand.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Bestand.ImageStream"));
         this.il_Bestand.Images.SetKeyName(0, "Stoplicht Rood");
         this.il_Bestand.Images.SetKeyName(1, "Boek");
         this.il_Bestand.Images.SetKeyName(2, "Geen");
         this.il_Bestand.Images.SetKeyName(3, "Stoplicht Groen");
         this.il_Bestand.Images.SetKeyName(4, "Document");
         this.il_Bestand.Images.SetKeyName(5, "Geautoriseerd.bmp");
         this.il_Bestand.Images.SetKeyName(6, "NietGeautoriseerd.bmp");
         this.il_Bestand.Images.SetKeyName(7, "GeenAutorisatie.bmp");
         // 
         //BucBeheerCodes
         // 

         this.Name = "BucBeheerCodes";
         this.Size = new Size(1303, 365);
         ResumeLayout(false);

      }

   }
}
