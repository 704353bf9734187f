/*
 * A task-pane control that shows one document's template in two views. The tree shows each query
 * with its fields as children. The list shows the fields, tables and images already defined. The
 * insert buttons take the selected tree node, pass the query and names to WordHelper, and then
 * call Done. On success, Done marks the document modified and rebuilds both views from
 * WordHelper.GetTemplate(doc). Import replaces the template held in WordHelper.TemplateDictionary
 * for this document, while export writes it through TemplateSetting. Relayout switches the split
 * direction to suit where the pane is docked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using South.Template;
using Word = Microsoft.Office.Interop.Word;

namespace South.WordAddIn
{
    /// <summary>
    /// 模板定制任务窗格：把文档中的位置绑定到模板查询的字段
    /// </summary>
    public partial class TemplatePlane : UserControl
    {
        /// <summary>
        /// The document this pane edits. Every WordHelper and TemplateSetting call receives it.
        /// </summary>
        private readonly Word.Document doc;

        public TemplatePlane(Word.Document doc)
        {
            InitializeComponent();
            this.doc = doc;
        }

        /// <summary>
        /// 显示模板：查询及其字段，已定义的域、表格与图片
        /// </summary>
        public void RefreshTemplate(TemplateInfo template)
        {
            // Both views are rebuilt from scratch, so tree selection, check boxes and list
            // selection are lost after each refresh.
            this.queryTreeView.Nodes.Clear();
            foreach (TemplateQuery query in template.TemplateSources)
            {
                TreeNode queryNode = this.queryTreeView.Nodes.Add(query.QueryName);
                // The query node's Tag holds the TemplateQuery, which the handlers read back
                // through node.Parent.Tag. Field nodes carry only their text.
                queryNode.Tag = query;
                foreach (string fieldName in query.FieldNames)
                    queryNode.Nodes.Add(fieldName);
            }
            this.queryTreeView.ExpandAll();
            this.definedListView.Items.Clear();
            foreach (TemplateField field in template.TemplateFields)
                AddDefined(field, field.CodeName, "域", field.QueryName, field.QueryField);
            foreach (TemplateTable table in template.TemplateTables)
                AddDefined(table, table.TableName, "表格", table.QueryName, string.Join(",", table.FieldNames));
            foreach (TemplateImage image in template.TemplateImages)
                AddDefined(image, image.ImageName, "图片", image.QueryName, image.QueryField + image.FileExt);
        }

        private void AddDefined(object definition, params string[] texts)
        {
            // The texts must follow the column order: name, kind, query, field.
            this.definedListView.Items.Add(new ListViewItem(texts) { Tag = definition });
        }

        /// <summary>
        /// 停靠在上方或下方时查询与定义左右并排，否则上下排列
        /// </summary>
        public void Relayout(CustomTaskPane taskPane)
        {
            bool wide = taskPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionTop || taskPane.DockPosition == MsoCTPDockPosition.msoCTPDockPositionBottom;
            // Vertical orientation puts the two panels side by side, which suits a wide pane
            // docked at the top or bottom.
            this.templateSplitContainer.Orientation = wide ? Orientation.Vertical : Orientation.Horizontal;
        }

        //选中的查询字段节点，未选中字段时为 null
        private TreeNode SelectedFieldNode
        {
            get
            {
                TreeNode node = this.queryTreeView.SelectedNode;
                // The tree has two levels, so a node with a parent is a field node. A selected
                // query node counts as no selection.
                return node != null && node.Parent != null ? node : null;
            }
        }

        //选中的已定义的域、表格或图片
        private object SelectedDefinition
        {
            // MultiSelect is off, so at most one item is selected. The Tag is the TemplateField,
            // TemplateTable or TemplateImage object.
            get { return this.definedListView.SelectedItems.Count > 0 ? this.definedListView.SelectedItems[0].Tag : null; }
        }

        //名称为空时使用默认名称
        private string InsertName(string defaultName)
        {
            string name = this.nameTextBox.Text.Trim();
            // Blank or whitespace-only text falls back to the default. For example, "  " becomes
            // the field name.
            return name.Length > 0 ? name : defaultName;
        }

        //操作失败时提示原因，成功时标记文档已修改并刷新
        private void Done(bool succeeded)
        {
            if (!succeeded)
            {
                // WordHelper.LastError supplies the message. Nothing is marked modified or
                // refreshed after a failure.
                MessageBox.Show(this, WordHelper.LastError, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            WordHelper.SetDocModified(doc);
            // The view is rebuilt from the template WordHelper now holds for the document, which
            // reflects the change just made.
            RefreshTemplate(WordHelper.GetTemplate(doc));
        }

        //插入域
        private void insertFieldButton_Click(object sender, EventArgs e)
        {
            TreeNode node = SelectedFieldNode;
            if (node == null) return;
            Done(WordHelper.AddFieldToDoc(doc, WordHelper.GetTemplate(doc), (TemplateQuery)node.Parent.Tag, node.Text, InsertName(node.Text)));
        }

        //插入表格
        private void insertTableButton_Click(object sender, EventArgs e)
        {
            TreeNode queryNode = this.queryTreeView.SelectedNode;
            if (queryNode == null) return;
            // If a field node is selected, the table is built from its parent query.
            if (queryNode.Parent != null) queryNode = queryNode.Parent;
            // 没有勾选字段时使用查询的全部字段
            List<TreeNode> fieldNodes = queryNode.Nodes.Cast<TreeNode>().ToList();
            // If any field is checked, only the checked fields are used. For example, with three
            // fields and only the second checked, the table gets that one field; with none
            // checked, it gets all three.
            if (fieldNodes.Exists(p => p.Checked)) fieldNodes = fieldNodes.FindAll(p => p.Checked);
            Done(WordHelper.AddTableToDoc(doc, WordHelper.GetTemplate(doc), (TemplateQuery)queryNode.Tag, InsertName(queryNode.Text), fieldNodes.Select(p => p.Text).ToList()));
        }

        //插入图片
        private void insertImageButton_Click(object sender, EventArgs e)
        {
            TreeNode node = SelectedFieldNode;
            if (node == null) return;
            // The extension comes from the trimmed text box, which starts as ".jpg".
            Done(WordHelper.AddImageToDoc(doc, WordHelper.GetTemplate(doc), (TemplateQuery)node.Parent.Tag, node.Text, InsertName(node.Text), this.fileExtTextBox.Text.Trim()));
        }

        //插入文档变量
        private void insertVariableButton_Click(object sender, EventArgs e)
        {
            TreeNode node = SelectedFieldNode;
            string name = InsertName(node == null ? "" : node.Text);
            // A variable can be named without selecting a field. If the text box is empty and no
            // field is selected, nothing happens.
            if (name.Length == 0) return;
            Done(WordHelper.AddDocVariableToDoc(doc, name));
        }

        //表格选项
        private void tableOptionsButton_Click(object sender, EventArgs e)
        {
            TemplateTable table = SelectedDefinition as TemplateTable;
            if (table == null) return;
            using (TableOptionsForm form = new TableOptionsForm())
            {
                form.Options = table.TableOptions;
                // Only OK counts as a change. Done(true) then marks the document modified and
                // refreshes the list.
                if (form.ShowDialog() == DialogResult.OK) Done(true);
            }
        }

        //定位域
        private void locateButton_Click(object sender, EventArgs e)
        {
            TemplateField field = SelectedDefinition as TemplateField;
            if (field == null) return;
            Word.MailMergeField mergeField = WordHelper.FindMergeField(doc, field.CodeName);
            // A field that is listed in the template but no longer in the document gives null.
            if (mergeField == null)
            {
                MessageBox.Show(this, "文档中没有找到域：" + field.CodeName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            mergeField.Select();
        }

        //从文件夹中的模板存储导入
        private void importButton_Click(object sender, EventArgs e)
        {
            TemplateInfo template = TemplateSetting.GetTemplateFromFile(doc);
            if (template == null)
            {
                MessageBox.Show(this, "没有找到文档的模板！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Replaces the template held for this document. Done(true) then marks the document
            // modified and shows the imported template.
            WordHelper.TemplateDictionary[doc] = template;
            Done(true);
        }

        //导出到文件夹中的模板存储
        private void exportButton_Click(object sender, EventArgs e)
        {
            // Export does not call Done, so the document is not marked modified and the view is
            // not refreshed.
            TemplateSetting.SaveTemplateToFile(WordHelper.GetTemplate(doc), doc);
        }
    }
}
