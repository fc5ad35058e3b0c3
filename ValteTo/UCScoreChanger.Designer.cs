namespace ValteTo
{
    partial class UCScoreChanger
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnUp2 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnUp3 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnUp4 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnUp5 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnUp6 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnUp1 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDn1 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnDn2 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnDn3 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnDn4 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnDn5 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.btnDn6 = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.fentetorPanel1 = new ValteTo.FentetorPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtNum3 = new ValteTo.LabelAutoSizeFont();
            this.txtNum2 = new ValteTo.LabelAutoSizeFont();
            this.txtNum4 = new ValteTo.LabelAutoSizeFont();
            this.txtNum6 = new ValteTo.LabelAutoSizeFont();
            this.txtNum5 = new ValteTo.LabelAutoSizeFont();
            this.txtNum1 = new ValteTo.LabelAutoSizeFont();
            this.btnPlayer = new GaryPerkin.UserControls.Buttons.RoundButton();
            this.pbxLock = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.fentetorPanel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLock)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.DarkOrange;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.90202F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.09798F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.fentetorPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnPlayer, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pbxLock, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(252, 104);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.DarkOrange;
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel3.Controls.Add(this.btnUp2, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUp3, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUp4, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUp5, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUp6, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnUp1, 5, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(55, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(197, 30);
            this.tableLayoutPanel3.TabIndex = 10;
            // 
            // btnUp2
            // 
            this.btnUp2.BackColor = System.Drawing.Color.Gold;
            this.btnUp2.BackupBackColor = System.Drawing.Color.Gold;
            this.btnUp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp2.Dome = true;
            this.btnUp2.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp2.HoverColor = System.Drawing.Color.Orange;
            this.btnUp2.Location = new System.Drawing.Point(128, 0);
            this.btnUp2.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp2.Name = "btnUp2";
            this.btnUp2.RecessDepth = 3;
            this.btnUp2.Size = new System.Drawing.Size(32, 30);
            this.btnUp2.TabIndex = 12;
            this.btnUp2.Tag = "10";
            this.btnUp2.Text = "↑";
            this.btnUp2.UseVisualStyleBackColor = false;
            this.btnUp2.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnUp3
            // 
            this.btnUp3.BackColor = System.Drawing.Color.Gold;
            this.btnUp3.BackupBackColor = System.Drawing.Color.Gold;
            this.btnUp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp3.Dome = true;
            this.btnUp3.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp3.HoverColor = System.Drawing.Color.Orange;
            this.btnUp3.Location = new System.Drawing.Point(96, 0);
            this.btnUp3.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp3.Name = "btnUp3";
            this.btnUp3.RecessDepth = 3;
            this.btnUp3.Size = new System.Drawing.Size(32, 30);
            this.btnUp3.TabIndex = 11;
            this.btnUp3.Tag = "100";
            this.btnUp3.Text = "↑";
            this.btnUp3.UseVisualStyleBackColor = false;
            this.btnUp3.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnUp4
            // 
            this.btnUp4.BackColor = System.Drawing.Color.Gold;
            this.btnUp4.BackupBackColor = System.Drawing.Color.Gold;
            this.btnUp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp4.Dome = true;
            this.btnUp4.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp4.HoverColor = System.Drawing.Color.Orange;
            this.btnUp4.Location = new System.Drawing.Point(64, 0);
            this.btnUp4.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp4.Name = "btnUp4";
            this.btnUp4.RecessDepth = 3;
            this.btnUp4.Size = new System.Drawing.Size(32, 30);
            this.btnUp4.TabIndex = 10;
            this.btnUp4.Tag = "1000";
            this.btnUp4.Text = "↑";
            this.btnUp4.UseVisualStyleBackColor = false;
            this.btnUp4.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnUp5
            // 
            this.btnUp5.BackColor = System.Drawing.Color.Gold;
            this.btnUp5.BackupBackColor = System.Drawing.Color.Gold;
            this.btnUp5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp5.Dome = true;
            this.btnUp5.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp5.HoverColor = System.Drawing.Color.Orange;
            this.btnUp5.Location = new System.Drawing.Point(32, 0);
            this.btnUp5.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp5.Name = "btnUp5";
            this.btnUp5.RecessDepth = 3;
            this.btnUp5.Size = new System.Drawing.Size(32, 30);
            this.btnUp5.TabIndex = 9;
            this.btnUp5.Tag = "10000";
            this.btnUp5.Text = "↑";
            this.btnUp5.UseVisualStyleBackColor = false;
            this.btnUp5.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnUp6
            // 
            this.btnUp6.BackColor = System.Drawing.Color.Gold;
            this.btnUp6.BackupBackColor = System.Drawing.Color.Gold;
            this.btnUp6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp6.Dome = true;
            this.btnUp6.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp6.HoverColor = System.Drawing.Color.Orange;
            this.btnUp6.Location = new System.Drawing.Point(0, 0);
            this.btnUp6.Margin = new System.Windows.Forms.Padding(0);
            this.btnUp6.Name = "btnUp6";
            this.btnUp6.RecessDepth = 3;
            this.btnUp6.Size = new System.Drawing.Size(32, 30);
            this.btnUp6.TabIndex = 8;
            this.btnUp6.Tag = "100000";
            this.btnUp6.Text = "↑";
            this.btnUp6.UseVisualStyleBackColor = false;
            this.btnUp6.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnUp1
            // 
            this.btnUp1.BackColor = System.Drawing.Color.Gold;
            this.btnUp1.BackupBackColor = System.Drawing.Color.Gold;
            this.btnUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp1.Dome = true;
            this.btnUp1.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUp1.HoverColor = System.Drawing.Color.Orange;
            this.btnUp1.Location = new System.Drawing.Point(161, 0);
            this.btnUp1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.btnUp1.Name = "btnUp1";
            this.btnUp1.RecessDepth = 3;
            this.btnUp1.Size = new System.Drawing.Size(35, 30);
            this.btnUp1.TabIndex = 7;
            this.btnUp1.Tag = "1";
            this.btnUp1.Text = "↑";
            this.btnUp1.UseVisualStyleBackColor = false;
            this.btnUp1.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.DarkOrange;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.Controls.Add(this.btnDn1, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDn2, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDn3, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDn4, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDn5, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDn6, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(55, 73);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(197, 31);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // btnDn1
            // 
            this.btnDn1.BackColor = System.Drawing.Color.Gold;
            this.btnDn1.BackupBackColor = System.Drawing.Color.Gold;
            this.btnDn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDn1.Dome = true;
            this.btnDn1.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDn1.HoverColor = System.Drawing.Color.Orange;
            this.btnDn1.Location = new System.Drawing.Point(161, 0);
            this.btnDn1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.btnDn1.Name = "btnDn1";
            this.btnDn1.RecessDepth = 3;
            this.btnDn1.Size = new System.Drawing.Size(35, 31);
            this.btnDn1.TabIndex = 13;
            this.btnDn1.Tag = "-1";
            this.btnDn1.Text = "↓";
            this.btnDn1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDn1.UseVisualStyleBackColor = false;
            this.btnDn1.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnDn2
            // 
            this.btnDn2.BackColor = System.Drawing.Color.Gold;
            this.btnDn2.BackupBackColor = System.Drawing.Color.Gold;
            this.btnDn2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDn2.Dome = true;
            this.btnDn2.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDn2.HoverColor = System.Drawing.Color.Orange;
            this.btnDn2.Location = new System.Drawing.Point(128, 0);
            this.btnDn2.Margin = new System.Windows.Forms.Padding(0);
            this.btnDn2.Name = "btnDn2";
            this.btnDn2.RecessDepth = 3;
            this.btnDn2.Size = new System.Drawing.Size(32, 31);
            this.btnDn2.TabIndex = 12;
            this.btnDn2.Tag = "-10";
            this.btnDn2.Text = "↓";
            this.btnDn2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDn2.UseVisualStyleBackColor = false;
            this.btnDn2.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnDn3
            // 
            this.btnDn3.BackColor = System.Drawing.Color.Gold;
            this.btnDn3.BackupBackColor = System.Drawing.Color.Gold;
            this.btnDn3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDn3.Dome = true;
            this.btnDn3.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDn3.HoverColor = System.Drawing.Color.Orange;
            this.btnDn3.Location = new System.Drawing.Point(96, 0);
            this.btnDn3.Margin = new System.Windows.Forms.Padding(0);
            this.btnDn3.Name = "btnDn3";
            this.btnDn3.RecessDepth = 3;
            this.btnDn3.Size = new System.Drawing.Size(32, 31);
            this.btnDn3.TabIndex = 11;
            this.btnDn3.Tag = "-100";
            this.btnDn3.Text = "↓";
            this.btnDn3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDn3.UseVisualStyleBackColor = false;
            this.btnDn3.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnDn4
            // 
            this.btnDn4.BackColor = System.Drawing.Color.Gold;
            this.btnDn4.BackupBackColor = System.Drawing.Color.Gold;
            this.btnDn4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDn4.Dome = true;
            this.btnDn4.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDn4.HoverColor = System.Drawing.Color.Orange;
            this.btnDn4.Location = new System.Drawing.Point(64, 0);
            this.btnDn4.Margin = new System.Windows.Forms.Padding(0);
            this.btnDn4.Name = "btnDn4";
            this.btnDn4.RecessDepth = 3;
            this.btnDn4.Size = new System.Drawing.Size(32, 31);
            this.btnDn4.TabIndex = 10;
            this.btnDn4.Tag = "-1000";
            this.btnDn4.Text = "↓";
            this.btnDn4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDn4.UseVisualStyleBackColor = false;
            this.btnDn4.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnDn5
            // 
            this.btnDn5.BackColor = System.Drawing.Color.Gold;
            this.btnDn5.BackupBackColor = System.Drawing.Color.Gold;
            this.btnDn5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDn5.Dome = true;
            this.btnDn5.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDn5.HoverColor = System.Drawing.Color.Orange;
            this.btnDn5.Location = new System.Drawing.Point(32, 0);
            this.btnDn5.Margin = new System.Windows.Forms.Padding(0);
            this.btnDn5.Name = "btnDn5";
            this.btnDn5.RecessDepth = 3;
            this.btnDn5.Size = new System.Drawing.Size(32, 31);
            this.btnDn5.TabIndex = 9;
            this.btnDn5.Tag = "-10000";
            this.btnDn5.Text = "↓";
            this.btnDn5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDn5.UseVisualStyleBackColor = false;
            this.btnDn5.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // btnDn6
            // 
            this.btnDn6.BackColor = System.Drawing.Color.Gold;
            this.btnDn6.BackupBackColor = System.Drawing.Color.Gold;
            this.btnDn6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDn6.Dome = true;
            this.btnDn6.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDn6.HoverColor = System.Drawing.Color.Orange;
            this.btnDn6.Location = new System.Drawing.Point(0, 0);
            this.btnDn6.Margin = new System.Windows.Forms.Padding(0);
            this.btnDn6.Name = "btnDn6";
            this.btnDn6.RecessDepth = 3;
            this.btnDn6.Size = new System.Drawing.Size(32, 31);
            this.btnDn6.TabIndex = 8;
            this.btnDn6.Tag = "-100000";
            this.btnDn6.Text = "↓";
            this.btnDn6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDn6.UseVisualStyleBackColor = false;
            this.btnDn6.Click += new System.EventHandler(this.btnUp1_Click);
            // 
            // fentetorPanel1
            // 
            this.fentetorPanel1.Color1 = System.Drawing.Color.Tomato;
            this.fentetorPanel1.Color2 = System.Drawing.Color.Gold;
            this.fentetorPanel1.ColorAngle = 90F;
            this.fentetorPanel1.Controls.Add(this.tableLayoutPanel4);
            this.fentetorPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fentetorPanel1.Location = new System.Drawing.Point(55, 30);
            this.fentetorPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.fentetorPanel1.Name = "fentetorPanel1";
            this.fentetorPanel1.Size = new System.Drawing.Size(197, 43);
            this.fentetorPanel1.TabIndex = 13;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel4.Controls.Add(this.txtNum3, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtNum2, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtNum4, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtNum6, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtNum5, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtNum1, 5, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(197, 43);
            this.tableLayoutPanel4.TabIndex = 12;
            // 
            // txtNum3
            // 
            this.txtNum3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNum3.FStyle = System.Drawing.FontStyle.Bold;
            this.txtNum3.Location = new System.Drawing.Point(96, 0);
            this.txtNum3.Margin = new System.Windows.Forms.Padding(0);
            this.txtNum3.MaxFontSize = 250;
            this.txtNum3.MinFontSize = 30;
            this.txtNum3.Name = "txtNum3";
            this.txtNum3.Size = new System.Drawing.Size(32, 43);
            this.txtNum3.TabIndex = 22;
            this.txtNum3.Text = "9";
            // 
            // txtNum2
            // 
            this.txtNum2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNum2.FStyle = System.Drawing.FontStyle.Bold;
            this.txtNum2.Location = new System.Drawing.Point(128, 0);
            this.txtNum2.Margin = new System.Windows.Forms.Padding(0);
            this.txtNum2.MaxFontSize = 250;
            this.txtNum2.MinFontSize = 30;
            this.txtNum2.Name = "txtNum2";
            this.txtNum2.Size = new System.Drawing.Size(32, 43);
            this.txtNum2.TabIndex = 21;
            this.txtNum2.Text = "9";
            // 
            // txtNum4
            // 
            this.txtNum4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNum4.FStyle = System.Drawing.FontStyle.Bold;
            this.txtNum4.Location = new System.Drawing.Point(64, 0);
            this.txtNum4.Margin = new System.Windows.Forms.Padding(0);
            this.txtNum4.MaxFontSize = 250;
            this.txtNum4.MinFontSize = 30;
            this.txtNum4.Name = "txtNum4";
            this.txtNum4.Size = new System.Drawing.Size(32, 43);
            this.txtNum4.TabIndex = 20;
            this.txtNum4.Text = "9";
            // 
            // txtNum6
            // 
            this.txtNum6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNum6.FStyle = System.Drawing.FontStyle.Bold;
            this.txtNum6.Location = new System.Drawing.Point(0, 0);
            this.txtNum6.Margin = new System.Windows.Forms.Padding(0);
            this.txtNum6.MaxFontSize = 250;
            this.txtNum6.MinFontSize = 30;
            this.txtNum6.Name = "txtNum6";
            this.txtNum6.Size = new System.Drawing.Size(32, 43);
            this.txtNum6.TabIndex = 19;
            this.txtNum6.Text = "9";
            // 
            // txtNum5
            // 
            this.txtNum5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNum5.FStyle = System.Drawing.FontStyle.Bold;
            this.txtNum5.Location = new System.Drawing.Point(32, 0);
            this.txtNum5.Margin = new System.Windows.Forms.Padding(0);
            this.txtNum5.MaxFontSize = 250;
            this.txtNum5.MinFontSize = 30;
            this.txtNum5.Name = "txtNum5";
            this.txtNum5.Size = new System.Drawing.Size(32, 43);
            this.txtNum5.TabIndex = 18;
            this.txtNum5.Text = "9";
            // 
            // txtNum1
            // 
            this.txtNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNum1.FStyle = System.Drawing.FontStyle.Bold;
            this.txtNum1.Location = new System.Drawing.Point(160, 0);
            this.txtNum1.Margin = new System.Windows.Forms.Padding(0);
            this.txtNum1.MaxFontSize = 250;
            this.txtNum1.MinFontSize = 30;
            this.txtNum1.Name = "txtNum1";
            this.txtNum1.Size = new System.Drawing.Size(37, 43);
            this.txtNum1.TabIndex = 17;
            this.txtNum1.Text = "9";
            // 
            // btnPlayer
            // 
            this.btnPlayer.BackColor = System.Drawing.Color.Tomato;
            this.btnPlayer.BackupBackColor = System.Drawing.Color.Tomato;
            this.btnPlayer.BevelDepth = 2;
            this.btnPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPlayer.Dome = true;
            this.btnPlayer.Font = new System.Drawing.Font("Arial", 24.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlayer.HoverColor = System.Drawing.Color.Gold;
            this.btnPlayer.Location = new System.Drawing.Point(0, 30);
            this.btnPlayer.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnPlayer.Name = "btnPlayer";
            this.btnPlayer.RecessDepth = 0;
            this.btnPlayer.Size = new System.Drawing.Size(53, 43);
            this.btnPlayer.TabIndex = 4;
            this.btnPlayer.Text = null;
            this.btnPlayer.UseVisualStyleBackColor = false;
            this.btnPlayer.Click += new System.EventHandler(this.btnPlayer_Click);
            // 
            // pbxLock
            // 
            this.pbxLock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.pbxLock.Image = global::ValteTo.Properties.Resources.Lock_Unlock;
            this.pbxLock.Location = new System.Drawing.Point(0, 73);
            this.pbxLock.Margin = new System.Windows.Forms.Padding(0);
            this.pbxLock.Name = "pbxLock";
            this.pbxLock.Size = new System.Drawing.Size(39, 31);
            this.pbxLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxLock.TabIndex = 14;
            this.pbxLock.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxLock, "Click to Lock/Unlock Player Buzzer");
            this.pbxLock.Visible = false;
            this.pbxLock.Click += new System.EventHandler(this.pbxLock_Click);
            // 
            // UCScoreChanger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UCScoreChanger";
            this.Size = new System.Drawing.Size(252, 104);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.fentetorPanel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxLock)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private GaryPerkin.UserControls.Buttons.RoundButton btnPlayer;
        private GaryPerkin.UserControls.Buttons.RoundButton btnUp1;
        private GaryPerkin.UserControls.Buttons.RoundButton btnDn6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private GaryPerkin.UserControls.Buttons.RoundButton btnUp2;
        private GaryPerkin.UserControls.Buttons.RoundButton btnUp3;
        private GaryPerkin.UserControls.Buttons.RoundButton btnUp4;
        private GaryPerkin.UserControls.Buttons.RoundButton btnUp5;
        private GaryPerkin.UserControls.Buttons.RoundButton btnUp6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private GaryPerkin.UserControls.Buttons.RoundButton btnDn1;
        private GaryPerkin.UserControls.Buttons.RoundButton btnDn2;
        private GaryPerkin.UserControls.Buttons.RoundButton btnDn3;
        private GaryPerkin.UserControls.Buttons.RoundButton btnDn4;
        private GaryPerkin.UserControls.Buttons.RoundButton btnDn5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private FentetorPanel fentetorPanel1;
        private LabelAutoSizeFont txtNum1;
        private LabelAutoSizeFont txtNum3;
        private LabelAutoSizeFont txtNum2;
        private LabelAutoSizeFont txtNum4;
        private LabelAutoSizeFont txtNum6;
        private LabelAutoSizeFont txtNum5;
        private System.Windows.Forms.PictureBox pbxLock;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
