namespace Dashboard
{
    partial class DashBoard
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DashBoard));
            chart2 = new C1.Win.C1Chart.C1Chart();
            chart1 = new C1.Win.C1Chart.C1Chart();
            gbSalesType = new System.Windows.Forms.GroupBox();
            lblYear = new System.Windows.Forms.Label();
            cboMonth = new SwilControls.SwilComboBox(components);
            btnYearly = new System.Windows.Forms.Button();
            btnHalfyearly = new System.Windows.Forms.Button();
            btnQuarterly = new System.Windows.Forms.Button();
            btnMonthly = new System.Windows.Forms.Button();
            btnDaily = new System.Windows.Forms.Button();
            chart3 = new C1.Win.C1Chart.C1Chart();
            ((System.ComponentModel.ISupportInitialize)(chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            gbSalesType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cboMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chart3)).BeginInit();
            SuspendLayout();
            // 
            // chart2
            // 
            chart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            chart2.BackColor = System.Drawing.Color.WhiteSmoke;
            chart2.Location = new System.Drawing.Point(0, 255);
            chart2.Name = "chart2";
            chart2.PropBag = resources.GetString("chart2.PropBag");
            chart2.Size = new System.Drawing.Size(494, 358);
            chart2.TabIndex = 1;
            // 
            // chart1
            // 
            chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            chart1.BackColor = System.Drawing.Color.WhiteSmoke;
            chart1.Location = new System.Drawing.Point(0, 0);
            chart1.Name = "chart1";
            chart1.PropBag = resources.GetString("chart1.PropBag");
            chart1.Size = new System.Drawing.Size(890, 256);
            chart1.TabIndex = 0;
            chart1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(cht_MouseDoubleClick);
            // 
            // gbSalesType
            // 
            gbSalesType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            gbSalesType.BackColor = System.Drawing.Color.LemonChiffon;
            gbSalesType.Controls.Add(lblYear);
            gbSalesType.Controls.Add(cboMonth);
            gbSalesType.Controls.Add(btnYearly);
            gbSalesType.Controls.Add(btnHalfyearly);
            gbSalesType.Controls.Add(btnQuarterly);
            gbSalesType.Controls.Add(btnMonthly);
            gbSalesType.Controls.Add(btnDaily);
            gbSalesType.Location = new System.Drawing.Point(890, 4);
            gbSalesType.Name = "gbSalesType";
            gbSalesType.Size = new System.Drawing.Size(100, 252);
            gbSalesType.TabIndex = 0;
            gbSalesType.TabStop = false;
            // 
            // lblYear
            // 
            lblYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            lblYear.Location = new System.Drawing.Point(9, 230);
            lblYear.Name = "lblYear";
            lblYear.Size = new System.Drawing.Size(82, 13);
            lblYear.TabIndex = 5;
            lblYear.Text = "                         ";
            lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboMonth
            // 
            cboMonth.AddItemSeparator = ';';
            cboMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            cboMonth.AutoCompletion = true;
            cboMonth.AutoDropDown = true;
            cboMonth.Caption = "";
            cboMonth.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            cboMonth.CheckTextValidation = true;
            cboMonth.DeadAreaBackColor = System.Drawing.Color.Empty;
            cboMonth.DropDownStyle = C1.Win.C1List.ComboStyleEnum.DropdownCombo;
            cboMonth.EditorBackColor = System.Drawing.SystemColors.Window;
            cboMonth.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboMonth.EditorForeColor = System.Drawing.SystemColors.WindowText;
            cboMonth.FormattingEnabled = true;
            cboMonth.Images.Add((System.Drawing.Image)resources.GetObject("cboMonth.Images"));
            cboMonth.Images.Add((System.Drawing.Image)resources.GetObject("cboMonth.Images1"));
            cboMonth.IsAlias = false;
            cboMonth.IsNumeric = false;
            cboMonth.LimitToList = true;
            cboMonth.Location = new System.Drawing.Point(5, 86);
            cboMonth.MatchEntryTimeout = ((long)2000);
            cboMonth.MaxDropDownItems = ((short)5);
            cboMonth.MaxLength = 32767;
            cboMonth.MouseCursor = System.Windows.Forms.Cursors.Default;
            cboMonth.Name = "cboMonth";
            cboMonth.PropBag = resources.GetString("cboMonth.PropBag");
            cboMonth.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            cboMonth.RowSubDividerColor = System.Drawing.Color.DarkGray;
            cboMonth.SelectedItem = " ";
            cboMonth.Size = new System.Drawing.Size(88, 21);
            cboMonth.SuperBack = true;
            cboMonth.TabIndex = 4;
            cboMonth.Text = " ";
            cboMonth.SelectionChangeCommit += new SwilControls.SwilComboBox.MyEventHandlerSelectedValueChanged(cboMonth_SelectionChangeCommit);
            // 
            // btnYearly
            // 
            btnYearly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnYearly.BackColor = System.Drawing.Color.CornflowerBlue;
            btnYearly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnYearly.ForeColor = System.Drawing.Color.Maroon;
            btnYearly.Location = new System.Drawing.Point(4, 187);
            btnYearly.Name = "btnYearly";
            btnYearly.Size = new System.Drawing.Size(91, 37);
            btnYearly.TabIndex = 3;
            btnYearly.Text = "Yearly";
            btnYearly.UseVisualStyleBackColor = false;
            btnYearly.Click += new System.EventHandler(btnYearly_Click);
            // 
            // btnHalfyearly
            // 
            btnHalfyearly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnHalfyearly.BackColor = System.Drawing.Color.CornflowerBlue;
            btnHalfyearly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnHalfyearly.ForeColor = System.Drawing.Color.Maroon;
            btnHalfyearly.Location = new System.Drawing.Point(4, 147);
            btnHalfyearly.Name = "btnHalfyearly";
            btnHalfyearly.Size = new System.Drawing.Size(91, 37);
            btnHalfyearly.TabIndex = 2;
            btnHalfyearly.Text = "Halfyearly";
            btnHalfyearly.UseVisualStyleBackColor = false;
            btnHalfyearly.Click += new System.EventHandler(btnHalfyearly_Click);
            // 
            // btnQuarterly
            // 
            btnQuarterly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnQuarterly.BackColor = System.Drawing.Color.CornflowerBlue;
            btnQuarterly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnQuarterly.ForeColor = System.Drawing.Color.Maroon;
            btnQuarterly.Location = new System.Drawing.Point(3, 109);
            btnQuarterly.Name = "btnQuarterly";
            btnQuarterly.Size = new System.Drawing.Size(91, 37);
            btnQuarterly.TabIndex = 1;
            btnQuarterly.Text = "Quarterly";
            btnQuarterly.UseVisualStyleBackColor = false;
            btnQuarterly.Click += new System.EventHandler(btnQuarterly_Click);
            // 
            // btnMonthly
            // 
            btnMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnMonthly.BackColor = System.Drawing.Color.CornflowerBlue;
            btnMonthly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnMonthly.ForeColor = System.Drawing.Color.Maroon;
            btnMonthly.Location = new System.Drawing.Point(3, 48);
            btnMonthly.Name = "btnMonthly";
            btnMonthly.Size = new System.Drawing.Size(91, 37);
            btnMonthly.TabIndex = 1;
            btnMonthly.Text = "Monthly";
            btnMonthly.UseVisualStyleBackColor = false;
            btnMonthly.Click += new System.EventHandler(btnMonthly_Click);
            // 
            // btnDaily
            // 
            btnDaily.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnDaily.BackColor = System.Drawing.Color.CornflowerBlue;
            btnDaily.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnDaily.ForeColor = System.Drawing.Color.Maroon;
            btnDaily.Location = new System.Drawing.Point(3, 9);
            btnDaily.Name = "btnDaily";
            btnDaily.Size = new System.Drawing.Size(91, 37);
            btnDaily.TabIndex = 0;
            btnDaily.Text = "Daily";
            btnDaily.UseVisualStyleBackColor = false;
            btnDaily.Click += new System.EventHandler(btnDaily_Click);
            // 
            // chart3
            // 
            chart3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            chart3.AutoScroll = true;
            chart3.BackColor = System.Drawing.Color.WhiteSmoke;
            chart3.Location = new System.Drawing.Point(494, 255);
            chart3.Name = "chart3";
            chart3.PropBag = resources.GetString("chart3.PropBag");
            chart3.Size = new System.Drawing.Size(494, 358);
            chart3.TabIndex = 2;
            // 
            // DashBoard
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(994, 615);
            Controls.Add(chart2);
            Controls.Add(chart1);
            Controls.Add(chart3);
            Controls.Add(gbSalesType);
            Cursor = System.Windows.Forms.Cursors.Default;
            Name = "DashBoard";
            Text = "Dashboard";
            Load += new System.EventHandler(DashBoard_Load);
            ((System.ComponentModel.ISupportInitialize)(chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
            gbSalesType.ResumeLayout(false);
            gbSalesType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cboMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chart3)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbSalesType;
        private System.Windows.Forms.Button btnQuarterly;
        private System.Windows.Forms.Button btnMonthly;
        private System.Windows.Forms.Button btnDaily;
        private C1.Win.C1Chart.C1Chart chart2;
        private C1.Win.C1Chart.C1Chart chart1;
        private C1.Win.C1Chart.C1Chart chart3;
        private System.Windows.Forms.Button btnYearly;
        private System.Windows.Forms.Button btnHalfyearly;
        private System.Windows.Forms.Label lblYear;
        private SwilControls.SwilComboBox cboMonth;
    }
}
