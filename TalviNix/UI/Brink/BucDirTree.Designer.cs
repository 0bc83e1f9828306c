#nullable disable
namespace TalviNix.UI.Brink
{
    partial class BucDirTree
    {
        /// <summary> 
        /// Vereiste ontwerpvariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose ( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Designer-ondersteuning - wijzig niet de inhoud van deze methode met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BucDirTree));
            il_TreeView = new System.Windows.Forms.ImageList(components);
            _treeView = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(_treeView)).BeginInit();
            SuspendLayout();
            // 
            // il_TreeView
            // 
            il_TreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            il_TreeView.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("il_TreeView.ImageStream");
            il_TreeView.TransparentColor = System.Drawing.Color.Transparent;
            il_TreeView.Images.SetKeyName(0, "Map dicht 16x16.png");
            il_TreeView.Images.SetKeyName(1, "Map open 16x16.png");
            // 
            // _treeView
            // 
            _treeView.AllowDrop = true;
            _treeView.AutoScrollHorizontal = Infragistics.Win.DefaultableBoolean.True;
            _treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            _treeView.Location = new System.Drawing.Point(0, 0);
            _treeView.Margin = new System.Windows.Forms.Padding(0);
            _treeView.Name = "_treeView";
            _treeView.Override.ExpandedNodeAppearance.Image = resources.GetObject("appearance1.Image");
            _treeView.Override.NodeAppearance.Image = resources.GetObject("appearance2.Image");
            _treeView.Size = new System.Drawing.Size(146, 371);
            _treeView.TabIndex = 0;
            _treeView.AfterLabelEdit += TreeView_AfterLabelEdit;
            _treeView.AfterSelect += TreeView_AfterSelect;
            _treeView.BeforeLabelEdit += TreeView_BeforeLabelEdit;
            _treeView.BeforeExpand += TreeView_BeforeExpand;
            _treeView.SelectionDragStart += TreeView_SelectionDragStart;
            _treeView.BeforeCellEnterEditMode += TreeView_BeforeCellEnterEditMode;
            _treeView.DragDrop += TreeView_DragDrop;
            _treeView.DragOver += TreeView_DragOver;
            _treeView.KeyUp += TreeView_KeyUp;
            _treeView.MouseDown += TreeView_MouseDown;
            // 
            // BucDirTree
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(_treeView);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "BucDirTree";
            Size = new System.Drawing.Size(146, 371);
            ((System.ComponentModel.ISupportInitialize)(_treeView)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ImageList il_TreeView;
        private Infragistics.Win.UltraWinTree.UltraTree _treeView;
    }
}
