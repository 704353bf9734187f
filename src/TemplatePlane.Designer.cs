namespace South.WordAddIn
{
    partial class TemplatePlane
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
            this.toolPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fileExtTextBox = new System.Windows.Forms.TextBox();
            this.insertFieldButton = new System.Windows.Forms.Button();
            this.insertTableButton = new System.Windows.Forms.Button();
            this.insertImageButton = new System.Windows.Forms.Button();
            this.insertVariableButton = new System.Windows.Forms.Button();
            this.tableOptionsButton = new System.Windows.Forms.Button();
            this.locateButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.templateSplitContainer = new System.Windows.Forms.SplitContainer();
            this.queryTreeView = new System.Windows.Forms.TreeView();
            this.definedListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.kindColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.queryColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.fieldColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolPanel.SuspendLayout();
            this.templateSplitContainer.Panel1.SuspendLayout();
            this.templateSplitContainer.Panel2.SuspendLayout();
            this.templateSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolPanel
            // 
            this.toolPanel.AutoSize = true;
            this.toolPanel.Controls.Add(this.label1);
            this.toolPanel.Controls.Add(this.nameTextBox);
            this.toolPanel.Controls.Add(this.label2);
            this.toolPanel.Controls.Add(this.fileExtTextBox);
            this.toolPanel.Controls.Add(this.insertFieldButton);
            this.toolPanel.Controls.Add(this.insertTableButton);
            this.toolPanel.Controls.Add(this.insertImageButton);
            this.toolPanel.Controls.Add(this.insertVariableButton);
            this.toolPanel.Controls.Add(this.tableOptionsButton);
            this.toolPanel.Controls.Add(this.locateButton);
            this.toolPanel.Controls.Add(this.importButton);
            this.toolPanel.Controls.Add(this.exportButton);
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolPanel.Name = "toolPanel";
            this.toolPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.Text = "名称";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(120, 21);
            this.nameTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Margin = new System.Windows.Forms.Padding(3, 6, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.Text = "扩展名";
            // 
            // fileExtTextBox
            // 
            this.fileExtTextBox.Name = "fileExtTextBox";
            this.fileExtTextBox.Size = new System.Drawing.Size(50, 21);
            this.fileExtTextBox.TabIndex = 2;
            this.fileExtTextBox.Text = ".jpg";
            // 
            // insertFieldButton
            // 
            this.insertFieldButton.Name = "insertFieldButton";
            this.insertFieldButton.Size = new System.Drawing.Size(75, 23);
            this.insertFieldButton.TabIndex = 3;
            this.insertFieldButton.Text = "插入域";
            this.insertFieldButton.UseVisualStyleBackColor = true;
            this.insertFieldButton.Click += new System.EventHandler(this.insertFieldButton_Click);
            // 
            // insertTableButton
            // 
            this.insertTableButton.Name = "insertTableButton";
            this.insertTableButton.Size = new System.Drawing.Size(75, 23);
            this.insertTableButton.TabIndex = 4;
            this.insertTableButton.Text = "插入表格";
            this.insertTableButton.UseVisualStyleBackColor = true;
            this.insertTableButton.Click += new System.EventHandler(this.insertTableButton_Click);
            // 
            // insertImageButton
            // 
            this.insertImageButton.Name = "insertImageButton";
            this.insertImageButton.Size = new System.Drawing.Size(75, 23);
            this.insertImageButton.TabIndex = 5;
            this.insertImageButton.Text = "插入图片";
            this.insertImageButton.UseVisualStyleBackColor = true;
            this.insertImageButton.Click += new System.EventHandler(this.insertImageButton_Click);
            // 
            // insertVariableButton
            // 
            this.insertVariableButton.Name = "insertVariableButton";
            this.insertVariableButton.Size = new System.Drawing.Size(75, 23);
            this.insertVariableButton.TabIndex = 6;
            this.insertVariableButton.Text = "插入变量";
            this.insertVariableButton.UseVisualStyleBackColor = true;
            this.insertVariableButton.Click += new System.EventHandler(this.insertVariableButton_Click);
            // 
            // tableOptionsButton
            // 
            this.tableOptionsButton.Name = "tableOptionsButton";
            this.tableOptionsButton.Size = new System.Drawing.Size(75, 23);
            this.tableOptionsButton.TabIndex = 7;
            this.tableOptionsButton.Text = "表格选项";
            this.tableOptionsButton.UseVisualStyleBackColor = true;
            this.tableOptionsButton.Click += new System.EventHandler(this.tableOptionsButton_Click);
            // 
            // locateButton
            // 
            this.locateButton.Name = "locateButton";
            this.locateButton.Size = new System.Drawing.Size(75, 23);
            this.locateButton.TabIndex = 8;
            this.locateButton.Text = "定位";
            this.locateButton.UseVisualStyleBackColor = true;
            this.locateButton.Click += new System.EventHandler(this.locateButton_Click);
            // 
            // importButton
            // 
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 9;
            this.importButton.Text = "导入";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 10;
            this.exportButton.Text = "导出";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // templateSplitContainer
            // 
            this.templateSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateSplitContainer.Name = "templateSplitContainer";
            this.templateSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.templateSplitContainer.Panel1.Controls.Add(this.queryTreeView);
            this.templateSplitContainer.Panel2.Controls.Add(this.definedListView);
            this.templateSplitContainer.TabIndex = 11;
            // 
            // queryTreeView
            // 
            this.queryTreeView.CheckBoxes = true;
            this.queryTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryTreeView.HideSelection = false;
            this.queryTreeView.Name = "queryTreeView";
            this.queryTreeView.TabIndex = 0;
            // 
            // definedListView
            // 
            this.definedListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.kindColumnHeader,
            this.queryColumnHeader,
            this.fieldColumnHeader});
            this.definedListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.definedListView.FullRowSelect = true;
            this.definedListView.HideSelection = false;
            this.definedListView.MultiSelect = false;
            this.definedListView.Name = "definedListView";
            this.definedListView.TabIndex = 0;
            this.definedListView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "名称";
            this.nameColumnHeader.Width = 80;
            // 
            // kindColumnHeader
            // 
            this.kindColumnHeader.Text = "类型";
            this.kindColumnHeader.Width = 40;
            // 
            // queryColumnHeader
            // 
            this.queryColumnHeader.Text = "查询";
            this.queryColumnHeader.Width = 70;
            // 
            // fieldColumnHeader
            // 
            this.fieldColumnHeader.Text = "字段";
            this.fieldColumnHeader.Width = 100;
            // 
            // TemplatePlane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.templateSplitContainer);
            this.Controls.Add(this.toolPanel);
            this.Name = "TemplatePlane";
            this.Size = new System.Drawing.Size(320, 600);
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            this.templateSplitContainer.Panel1.ResumeLayout(false);
            this.templateSplitContainer.Panel2.ResumeLayout(false);
            this.templateSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel toolPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox fileExtTextBox;
        private System.Windows.Forms.Button insertFieldButton;
        private System.Windows.Forms.Button insertTableButton;
        private System.Windows.Forms.Button insertImageButton;
        private System.Windows.Forms.Button insertVariableButton;
        private System.Windows.Forms.Button tableOptionsButton;
        private System.Windows.Forms.Button locateButton;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.SplitContainer templateSplitContainer;
        private System.Windows.Forms.TreeView queryTreeView;
        private System.Windows.Forms.ListView definedListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader kindColumnHeader;
        private System.Windows.Forms.ColumnHeader queryColumnHeader;
        private System.Windows.Forms.ColumnHeader fieldColumnHeader;
    }
}
