namespace South.WordAddIn
{
    partial class TableOptionsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.rowsPerPageTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.firstPageRowsTextBox = new System.Windows.Forms.TextBox();
            this.lastPageRowsTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.repeatCheckBox = new System.Windows.Forms.CheckBox();
            this.resetButton = new System.Windows.Forms.Button();
            this.headerCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.headerStartTextBox = new System.Windows.Forms.TextBox();
            this.headerRowsTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.crossRowsCheckBox = new System.Windows.Forms.CheckBox();
            this.mergeCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mergeSegmentsTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.splitCheckBox = new System.Windows.Forms.CheckBox();
            this.addBlankCheckBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.crossColumnsTextBox = new System.Windows.Forms.TextBox();
            this.adjustRowsCheckBox = new System.Windows.Forms.CheckBox();
            this.adjustRowHeightTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(142, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "每页行数";
            // 
            // rowsPerPageTextBox
            // 
            this.rowsPerPageTextBox.Location = new System.Drawing.Point(202, 13);
            this.rowsPerPageTextBox.Name = "rowsPerPageTextBox";
            this.rowsPerPageTextBox.Size = new System.Drawing.Size(40, 21);
            this.rowsPerPageTextBox.TabIndex = 1;
            this.rowsPerPageTextBox.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(253, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "首页行数";
            // 
            // firstPageRowsTextBox
            // 
            this.firstPageRowsTextBox.Location = new System.Drawing.Point(312, 13);
            this.firstPageRowsTextBox.Name = "firstPageRowsTextBox";
            this.firstPageRowsTextBox.Size = new System.Drawing.Size(40, 21);
            this.firstPageRowsTextBox.TabIndex = 2;
            this.firstPageRowsTextBox.Text = "0";
            // 
            // lastPageRowsTextBox
            // 
            this.lastPageRowsTextBox.Location = new System.Drawing.Point(202, 43);
            this.lastPageRowsTextBox.Name = "lastPageRowsTextBox";
            this.lastPageRowsTextBox.Size = new System.Drawing.Size(40, 21);
            this.lastPageRowsTextBox.TabIndex = 4;
            this.lastPageRowsTextBox.Text = "0";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(196, 198);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(277, 198);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // repeatCheckBox
            // 
            this.repeatCheckBox.AutoSize = true;
            this.repeatCheckBox.Location = new System.Drawing.Point(27, 167);
            this.repeatCheckBox.Name = "repeatCheckBox";
            this.repeatCheckBox.Size = new System.Drawing.Size(168, 16);
            this.repeatCheckBox.TabIndex = 11;
            this.repeatCheckBox.Text = "下一页重复上一页最后一行";
            this.repeatCheckBox.UseVisualStyleBackColor = true;
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(27, 198);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 13;
            this.resetButton.Text = "还原";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // headerCheckBox
            // 
            this.headerCheckBox.AutoSize = true;
            this.headerCheckBox.Location = new System.Drawing.Point(27, 76);
            this.headerCheckBox.Name = "headerCheckBox";
            this.headerCheckBox.Size = new System.Drawing.Size(96, 16);
            this.headerCheckBox.TabIndex = 5;
            this.headerCheckBox.Text = "每页重复表头";
            this.headerCheckBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(131, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "表头起始行";
            // 
            // headerStartTextBox
            // 
            this.headerStartTextBox.Location = new System.Drawing.Point(202, 74);
            this.headerStartTextBox.Name = "headerStartTextBox";
            this.headerStartTextBox.Size = new System.Drawing.Size(40, 21);
            this.headerStartTextBox.TabIndex = 6;
            this.headerStartTextBox.Text = "1";
            // 
            // headerRowsTextBox
            // 
            this.headerRowsTextBox.Location = new System.Drawing.Point(312, 74);
            this.headerRowsTextBox.Name = "headerRowsTextBox";
            this.headerRowsTextBox.Size = new System.Drawing.Size(40, 21);
            this.headerRowsTextBox.TabIndex = 7;
            this.headerRowsTextBox.Text = "1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(253, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "表头行数";
            // 
            // crossRowsCheckBox
            // 
            this.crossRowsCheckBox.AutoSize = true;
            this.crossRowsCheckBox.Location = new System.Drawing.Point(27, 139);
            this.crossRowsCheckBox.Name = "crossRowsCheckBox";
            this.crossRowsCheckBox.Size = new System.Drawing.Size(72, 16);
            this.crossRowsCheckBox.TabIndex = 12;
            this.crossRowsCheckBox.Text = "错行处理";
            this.crossRowsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mergeCheckBox
            // 
            this.mergeCheckBox.AutoSize = true;
            this.mergeCheckBox.Location = new System.Drawing.Point(27, 108);
            this.mergeCheckBox.Name = "mergeCheckBox";
            this.mergeCheckBox.Size = new System.Drawing.Size(84, 16);
            this.mergeCheckBox.TabIndex = 8;
            this.mergeCheckBox.Text = "合并相同行";
            this.mergeCheckBox.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(142, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "合并的列";
            // 
            // mergeSegmentsTextBox
            // 
            this.mergeSegmentsTextBox.Location = new System.Drawing.Point(202, 106);
            this.mergeSegmentsTextBox.Name = "mergeSegmentsTextBox";
            this.mergeSegmentsTextBox.Size = new System.Drawing.Size(150, 21);
            this.mergeSegmentsTextBox.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(143, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "末页行数";
            // 
            // splitCheckBox
            // 
            this.splitCheckBox.AutoSize = true;
            this.splitCheckBox.Location = new System.Drawing.Point(27, 15);
            this.splitCheckBox.Name = "splitCheckBox";
            this.splitCheckBox.Size = new System.Drawing.Size(96, 16);
            this.splitCheckBox.TabIndex = 0;
            this.splitCheckBox.Text = "分页拆分表格";
            this.splitCheckBox.UseVisualStyleBackColor = true;
            // 
            // addBlankCheckBox
            // 
            this.addBlankCheckBox.AutoSize = true;
            this.addBlankCheckBox.Location = new System.Drawing.Point(27, 45);
            this.addBlankCheckBox.Name = "addBlankCheckBox";
            this.addBlankCheckBox.Size = new System.Drawing.Size(108, 16);
            this.addBlankCheckBox.TabIndex = 3;
            this.addBlankCheckBox.Text = "末页填充空白行";
            this.addBlankCheckBox.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(143, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "错行的列";
            // 
            // crossColumnsTextBox
            // 
            this.crossColumnsTextBox.Location = new System.Drawing.Point(202, 137);
            this.crossColumnsTextBox.Name = "crossColumnsTextBox";
            this.crossColumnsTextBox.Size = new System.Drawing.Size(150, 21);
            this.crossColumnsTextBox.TabIndex = 9;
            // 
            // adjustRowsCheckBox
            // 
            this.adjustRowsCheckBox.AutoSize = true;
            this.adjustRowsCheckBox.Location = new System.Drawing.Point(202, 167);
            this.adjustRowsCheckBox.Name = "adjustRowsCheckBox";
            this.adjustRowsCheckBox.Size = new System.Drawing.Size(108, 16);
            this.adjustRowsCheckBox.TabIndex = 11;
            this.adjustRowsCheckBox.Text = "最小行高(厘米)";
            this.adjustRowsCheckBox.UseVisualStyleBackColor = true;
            this.adjustRowsCheckBox.Visible = false;
            // 
            // adjustRowHeightTextBox
            // 
            this.adjustRowHeightTextBox.Location = new System.Drawing.Point(312, 164);
            this.adjustRowHeightTextBox.Name = "adjustRowHeightTextBox";
            this.adjustRowHeightTextBox.Size = new System.Drawing.Size(40, 21);
            this.adjustRowHeightTextBox.TabIndex = 1;
            this.adjustRowHeightTextBox.Text = "0";
            this.adjustRowHeightTextBox.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(253, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "表头行数";
            // 
            // TableOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 233);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.mergeCheckBox);
            this.Controls.Add(this.addBlankCheckBox);
            this.Controls.Add(this.splitCheckBox);
            this.Controls.Add(this.headerCheckBox);
            this.Controls.Add(this.crossRowsCheckBox);
            this.Controls.Add(this.adjustRowsCheckBox);
            this.Controls.Add(this.repeatCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.lastPageRowsTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.headerRowsTextBox);
            this.Controls.Add(this.crossColumnsTextBox);
            this.Controls.Add(this.mergeSegmentsTextBox);
            this.Controls.Add(this.headerStartTextBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.firstPageRowsTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.adjustRowHeightTextBox);
            this.Controls.Add(this.rowsPerPageTextBox);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TableOptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表格选项";
            this.Load += new System.EventHandler(this.TableOptionsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox rowsPerPageTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox firstPageRowsTextBox;
        private System.Windows.Forms.TextBox lastPageRowsTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.CheckBox repeatCheckBox;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.CheckBox headerCheckBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox headerStartTextBox;
        private System.Windows.Forms.TextBox headerRowsTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox crossRowsCheckBox;
        private System.Windows.Forms.CheckBox mergeCheckBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox mergeSegmentsTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox splitCheckBox;
        private System.Windows.Forms.CheckBox addBlankCheckBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox crossColumnsTextBox;
        private System.Windows.Forms.CheckBox adjustRowsCheckBox;
        private System.Windows.Forms.TextBox adjustRowHeightTextBox;
        private System.Windows.Forms.Label label7;
    }
}
