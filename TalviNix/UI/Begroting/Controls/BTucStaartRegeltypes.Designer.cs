namespace TalviNix.UI.Begroting.Controls
{
    partial class BTucStaartRegeltypes
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_labelOpslag;
        private System.Windows.Forms.Label m_labelAlgemeen;
        private System.Windows.Forms.Label m_labelTotalen;
        private System.Windows.Forms.Label m_labelBtw;
        private System.Windows.Forms.Button m_buttonOps;
        private System.Windows.Forms.Button m_buttonOpsEt;
        private System.Windows.Forms.Button m_buttonOpsVb;
        private System.Windows.Forms.Button m_buttonTotT;
        private System.Windows.Forms.Button m_buttonTotS;
        private System.Windows.Forms.Button m_buttonTot;
        private System.Windows.Forms.Button m_buttonBtwGg;
        private System.Windows.Forms.Button m_buttonBtwGh;
        private System.Windows.Forms.Button m_buttonBtwGl;
        private System.Windows.Forms.Button m_buttonBtwBt;
        private System.Windows.Forms.Button m_buttonBtwH;
        private System.Windows.Forms.Button m_buttonAlgE;
        private System.Windows.Forms.Button m_buttonAlgC;
        private System.Windows.Forms.Button m_ButtonOpsVp;
        private System.Windows.Forms.Button m_buttonBtwL;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BTucStaartRegeltypes));
            this.m_labelOpslag = new System.Windows.Forms.Label();
            this.m_labelAlgemeen = new System.Windows.Forms.Label();
            this.m_labelTotalen = new System.Windows.Forms.Label();
            this.m_labelBtw = new System.Windows.Forms.Label();
            this.m_buttonOps = new System.Windows.Forms.Button();
            this.m_buttonOpsEt = new System.Windows.Forms.Button();
            this.m_buttonOpsVb = new System.Windows.Forms.Button();
            this.m_buttonTotT = new System.Windows.Forms.Button();
            this.m_buttonTotS = new System.Windows.Forms.Button();
            this.m_buttonTot = new System.Windows.Forms.Button();
            this.m_buttonBtwGg = new System.Windows.Forms.Button();
            this.m_buttonBtwGh = new System.Windows.Forms.Button();
            this.m_buttonBtwGl = new System.Windows.Forms.Button();
            this.m_buttonBtwBt = new System.Windows.Forms.Button();
            this.m_buttonBtwH = new System.Windows.Forms.Button();
            this.m_buttonAlgE = new System.Windows.Forms.Button();
            this.m_buttonAlgC = new System.Windows.Forms.Button();
            this.m_ButtonOpsVp = new System.Windows.Forms.Button();
            this.m_buttonBtwL = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelOpslag
            // 
            this.m_labelOpslag.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelOpslag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelOpslag, "m_labelOpslag");
            this.m_labelOpslag.Name = "m_labelOpslag";
            // 
            // m_labelAlgemeen
            // 
            this.m_labelAlgemeen.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelAlgemeen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelAlgemeen, "m_labelAlgemeen");
            this.m_labelAlgemeen.Name = "m_labelAlgemeen";
            // 
            // m_labelTotalen
            // 
            this.m_labelTotalen.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelTotalen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelTotalen, "m_labelTotalen");
            this.m_labelTotalen.Name = "m_labelTotalen";
            // 
            // m_labelBtw
            // 
            this.m_labelBtw.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelBtw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_labelBtw, "m_labelBtw");
            this.m_labelBtw.Name = "m_labelBtw";
            // 
            // m_buttonOps
            // 
            this.m_buttonOps.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOps, "m_buttonOps");
            this.m_buttonOps.Name = "m_buttonOps";
            this.m_buttonOps.Tag = "ops";
            this.m_buttonOps.UseVisualStyleBackColor = false;
            this.m_buttonOps.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonOpsEt
            // 
            this.m_buttonOpsEt.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOpsEt, "m_buttonOpsEt");
            this.m_buttonOpsEt.Name = "m_buttonOpsEt";
            this.m_buttonOpsEt.Tag = "opset";
            this.m_buttonOpsEt.UseVisualStyleBackColor = false;
            this.m_buttonOpsEt.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonOpsVb
            // 
            this.m_buttonOpsVb.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonOpsVb, "m_buttonOpsVb");
            this.m_buttonOpsVb.Name = "m_buttonOpsVb";
            this.m_buttonOpsVb.Tag = "opsvb";
            this.m_buttonOpsVb.UseVisualStyleBackColor = false;
            this.m_buttonOpsVb.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonTotT
            // 
            this.m_buttonTotT.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonTotT, "m_buttonTotT");
            this.m_buttonTotT.Name = "m_buttonTotT";
            this.m_buttonTotT.Tag = "tott";
            this.m_buttonTotT.UseVisualStyleBackColor = false;
            this.m_buttonTotT.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonTotS
            // 
            this.m_buttonTotS.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonTotS, "m_buttonTotS");
            this.m_buttonTotS.Name = "m_buttonTotS";
            this.m_buttonTotS.Tag = "tots";
            this.m_buttonTotS.UseVisualStyleBackColor = false;
            this.m_buttonTotS.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonTot
            // 
            this.m_buttonTot.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonTot, "m_buttonTot");
            this.m_buttonTot.Name = "m_buttonTot";
            this.m_buttonTot.Tag = "tot";
            this.m_buttonTot.UseVisualStyleBackColor = false;
            this.m_buttonTot.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonBtwGg
            // 
            this.m_buttonBtwGg.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonBtwGg, "m_buttonBtwGg");
            this.m_buttonBtwGg.Name = "m_buttonBtwGg";
            this.m_buttonBtwGg.Tag = "btwgg";
            this.m_buttonBtwGg.UseVisualStyleBackColor = false;
            this.m_buttonBtwGg.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonBtwGh
            // 
            this.m_buttonBtwGh.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonBtwGh, "m_buttonBtwGh");
            this.m_buttonBtwGh.Name = "m_buttonBtwGh";
            this.m_buttonBtwGh.Tag = "btwgh";
            this.m_buttonBtwGh.UseVisualStyleBackColor = false;
            this.m_buttonBtwGh.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonBtwGl
            // 
            this.m_buttonBtwGl.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonBtwGl, "m_buttonBtwGl");
            this.m_buttonBtwGl.Name = "m_buttonBtwGl";
            this.m_buttonBtwGl.Tag = "btwgl";
            this.m_buttonBtwGl.UseVisualStyleBackColor = false;
            this.m_buttonBtwGl.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonBtwBt
            // 
            this.m_buttonBtwBt.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonBtwBt, "m_buttonBtwBt");
            this.m_buttonBtwBt.Name = "m_buttonBtwBt";
            this.m_buttonBtwBt.Tag = "btwbt";
            this.m_buttonBtwBt.UseVisualStyleBackColor = false;
            this.m_buttonBtwBt.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonBtwH
            // 
            this.m_buttonBtwH.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonBtwH, "m_buttonBtwH");
            this.m_buttonBtwH.Name = "m_buttonBtwH";
            this.m_buttonBtwH.Tag = "btwh";
            this.m_buttonBtwH.UseVisualStyleBackColor = false;
            this.m_buttonBtwH.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonAlgE
            // 
            this.m_buttonAlgE.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonAlgE, "m_buttonAlgE");
            this.m_buttonAlgE.Name = "m_buttonAlgE";
            this.m_buttonAlgE.Tag = "alge";
            this.m_buttonAlgE.UseVisualStyleBackColor = false;
            this.m_buttonAlgE.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonAlgC
            // 
            this.m_buttonAlgC.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonAlgC, "m_buttonAlgC");
            this.m_buttonAlgC.Name = "m_buttonAlgC";
            this.m_buttonAlgC.Tag = "algc";
            this.m_buttonAlgC.UseVisualStyleBackColor = false;
            this.m_buttonAlgC.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_ButtonOpsVp
            // 
            this.m_ButtonOpsVp.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_ButtonOpsVp, "m_ButtonOpsVp");
            this.m_ButtonOpsVp.Name = "m_ButtonOpsVp";
            this.m_ButtonOpsVp.Tag = "opsvp";
            this.m_ButtonOpsVp.UseVisualStyleBackColor = false;
            this.m_ButtonOpsVp.Click += new System.EventHandler(this.m_button_Click);
            // 
            // m_buttonBtwL
            // 
            this.m_buttonBtwL.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_buttonBtwL, "m_buttonBtwL");
            this.m_buttonBtwL.Name = "m_buttonBtwL";
            this.m_buttonBtwL.Tag = "btwl";
            this.m_buttonBtwL.UseVisualStyleBackColor = false;
            this.m_buttonBtwL.Click += new System.EventHandler(this.m_button_Click);
            // 
            // BTucStaartRegeltypes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_ButtonOpsVp);
            this.Controls.Add(this.m_buttonOpsVb);
            this.Controls.Add(this.m_buttonOpsEt);
            this.Controls.Add(this.m_buttonTot);
            this.Controls.Add(this.m_buttonTotS);
            this.Controls.Add(this.m_buttonBtwL);
            this.Controls.Add(this.m_buttonBtwH);
            this.Controls.Add(this.m_buttonBtwBt);
            this.Controls.Add(this.m_buttonBtwGl);
            this.Controls.Add(this.m_buttonBtwGh);
            this.Controls.Add(this.m_buttonBtwGg);
            this.Controls.Add(this.m_buttonAlgC);
            this.Controls.Add(this.m_buttonAlgE);
            this.Controls.Add(this.m_buttonTotT);
            this.Controls.Add(this.m_buttonOps);
            this.Controls.Add(this.m_labelBtw);
            this.Controls.Add(this.m_labelTotalen);
            this.Controls.Add(this.m_labelAlgemeen);
            this.Controls.Add(this.m_labelOpslag);
            this.Name = "BTucStaartRegeltypes";
            this.ResumeLayout(false);
        }
    }
}
