namespace ValteTo {
    partial class UCScoreBoard {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tblPnlPocketContainer = new System.Windows.Forms.TableLayoutPanel();
            this.TpnalMirror = new FentetorTPanel();
            this.SuspendLayout();
            // 
            // tblPnlPocketContainer
            // 
            this.tblPnlPocketContainer.ColumnCount = 2;
            this.tblPnlPocketContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.08788F));
            this.tblPnlPocketContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 449F));
            this.tblPnlPocketContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPnlPocketContainer.Location = new System.Drawing.Point(0, 0);
            this.tblPnlPocketContainer.Name = "tblPnlPocketContainer";
            this.tblPnlPocketContainer.RowCount = 2;
            this.tblPnlPocketContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblPnlPocketContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 377F));
            this.tblPnlPocketContainer.Size = new System.Drawing.Size(854, 669);
            this.tblPnlPocketContainer.TabIndex = 0;
            // 
            // TpnalMirror
            // 
            this.TpnalMirror.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TpnalMirror.Location = new System.Drawing.Point(0, 0);
            this.TpnalMirror.Name = "TpnalMirror";
            this.TpnalMirror.Size = new System.Drawing.Size(854, 669);
            this.TpnalMirror.TabIndex = 1;
            // 
            // UCScoreBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TpnalMirror);
            this.Controls.Add(this.tblPnlPocketContainer);
            this.DoubleBuffered = true;
            this.Name = "UCScoreBoard";
            this.Size = new System.Drawing.Size(854, 669);
            this.Load += new System.EventHandler(this.UCScoreBoard_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblPnlPocketContainer;
        private FentetorTPanel TpnalMirror;
    }
}
