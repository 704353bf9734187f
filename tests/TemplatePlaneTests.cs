/*
 * Exercises the template pane as a user would, on a document named 报表.docx whose folder holds a
 * template store with query 订单 and its fields 编号, 客户 and 金额. Each test chooses a query or field in
 * the pane's tree, types a name, clicks a pane button and then checks both the field codes in the
 * document's places and the definitions in the document's template. The places are the body at
 * index 0 and the six cells of the 2 by 3 table that Host.Open adds, row by row at indexes 1 to 6.
 * FolderTest gives each test a folder of its own, and Dispose closes the document before the
 * folder is removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using South.Template;
using South.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

/// <summary>The pane as the ribbon button opens it, on a document whose template is imported from its folder's store.</summary>
public class TemplatePlaneTests : FolderTest
{
    readonly Word.Document doc;
    readonly TemplatePlane plane;

    public TemplatePlaneTests()
    {
        // The store holds one template whose name matches the document's file name, so the import
        // below finds it.
        File.WriteAllText(Path.Combine(folder, TemplateXmlFile.FileName),
            "<Templates><Template TemplateName='报表.docx'><Query QueryName='订单'><FieldName>编号</FieldName><FieldName>客户</FieldName><FieldName>金额</FieldName></Query></Template></Templates>");
        // The document is opened inside the test's folder, since the import reads the store from
        // the document's folder.
        doc = Host.Open(Path.Combine(folder, "报表.docx"));
        Globals.Ribbons.TemplateRibbon.showTaskPlaneButton.PerformClick();
        plane = (TemplatePlane)Globals.ThisAddIn.CustomTaskPanes.Single().Control;
        // A button clicks only while it is shown.
        doc.Application.ActiveWindow.Form.Show();
        // Importing fills the tree with the stored query, which every test below picks from.
        Click("importButton");
    }

    public override void Dispose()
    {
        // Closing first raises the add-in's close handling and drops the pane before the folder is
        // deleted.
        doc.Close();
        base.Dispose();
    }

    TemplateInfo Template
    {
        get { return WordHelper.GetTemplate(doc); }
    }

    void Click(string button)
    {
        Host.Find<Button>(plane, button).PerformClick();
    }

    // Chooses a field of the query in the tree, or the query itself when field is null.
    void Choose(string field, string name = "")
    {
        TreeView tree = Host.Find<TreeView>(plane, "queryTreeView");
        // The tree's first node is the query; its children are the field names, found by text.
        tree.SelectedNode = field == null ? tree.Nodes[0] : tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == field);
        Host.Find<TextBox>(plane, "nameTextBox").Text = name;
    }

    void ChooseDefined(string name)
    {
        // Only the item with the given text stays selected, so pane buttons act on that one
        // definition.
        foreach (ListViewItem item in Host.Find<ListView>(plane, "definedListView").Items)
            item.Selected = item.Text == name;
    }

    void SelectPlace(int place)
    {
        // Indexes into the host's places: 0 is the body and 1 to 6 the cells, so 4 is cell 2,1.
        doc.Application.ActiveWindow.Selection.Range = doc.Places[place];
    }

    string[] Places()
    {
        return doc.Places.Select(p => p.Text).ToArray();
    }

    [Fact]
    public void InsertField()
    {
        // No name is typed, so the field keeps the field's own name, 编号, as its code name.
        Choose("编号");
        Click("insertFieldButton");
        Click("insertFieldButton");

        // Two clicks give two field codes in the body but one definition, since the definition is
        // identical.
        Assert.Equal("{ MERGEFIELD 编号 }{ MERGEFIELD 编号 }", doc.Places[0].Text);
        TemplateField field = Assert.Single(Template.TemplateFields);
        Assert.Equal(new[] { "编号", "订单", "编号" }, new[] { field.CodeName, field.QueryName, field.QueryField });
        Assert.False(doc.Saved);
        Assert.Single(Host.Find<ListView>(plane, "definedListView").Items);
    }

    [Fact]
    public void InsertTableSpreadsAllOrTheCheckedFieldsOverTheCells()
    {
        SelectPlace(1);
        // Choosing the query itself with no name makes a table named after the query, 订单, over all
        // its fields.
        Choose(null);
        Click("insertTableButton");
        // Place 4 is cell 2,1, the first cell of the second row.
        SelectPlace(4);
        Choose("客户", "明细");
        // Checking 客户 limits the second table, 明细, to that one field.
        Host.Find<TreeView>(plane, "queryTreeView").SelectedNode.Checked = true;
        Click("insertTableButton");

        // Cell 1,1 gets TableStart and 编号, cell 1,2 客户, cell 1,3 金额 and TableEnd; the one-field
        // table puts start, field and end in cell 2,1, and the body and cells 2,2 and 2,3 stay
        // empty.
        Assert.Equal(new[] { "", "{ MERGEFIELD TableStart:订单 }{ MERGEFIELD 编号 }", "{ MERGEFIELD 客户 }", "{ MERGEFIELD 金额 }{ MERGEFIELD TableEnd:订单 }",
            "{ MERGEFIELD TableStart:明细 }{ MERGEFIELD 客户 }{ MERGEFIELD TableEnd:明细 }", "", "" }, Places());
        Assert.Equal(new[] { "编号,客户,金额", "客户" }, Template.TemplateTables.Select(t => string.Join(",", t.FieldNames)));
    }

    [Fact]
    public void InsertImage()
    {
        Choose("客户", "照片");
        Host.Find<TextBox>(plane, "fileExtTextBox").Text = ".png";
        Click("insertImageButton");

        // An image is inserted as a merge field whose name carries the Image: prefix and the image
        // name.
        Assert.Equal("{ MERGEFIELD Image:照片 }", doc.Places[0].Text);
        TemplateImage image = Assert.Single(Template.TemplateImages);
        Assert.Equal(new[] { "照片", "订单", "客户", ".png" }, new[] { image.ImageName, image.QueryName, image.QueryField, image.FileExt });
    }

    [Fact]
    public void InsertVariable()
    {
        Choose("客户", "日期");
        Click("insertVariableButton");

        Assert.Equal("{ DOCVARIABLE 日期 }", doc.Places[0].Text);
        // The variable is a DOCVARIABLE field, so the mail merge fields, which list only
        // MERGEFIELD codes, stay empty.
        Assert.Empty(doc.MailMerge.Fields.Cast<Word.MailMergeField>());
    }

    [Fact]
    public void TableOptionsAreKeptOnOkAndLeftOnCancel()
    {
        SelectPlace(1);
        Choose(null);
        Click("insertTableButton");
        ChooseDefined("订单");
        Action<Form, string> enter = (form, button) =>
        {
            Host.Find<CheckBox>(form, "splitCheckBox").Checked = true;
            Host.Find<TextBox>(form, "rowsPerPageTextBox").Text = "30";
            Host.Find<Button>(form, button).PerformClick();
        };

        // The dialog is modal, so its entries are set up to run before the click opens it; with
        // Cancel the table's options stay at 0 rows per page.
        Host.OnNextForm(form => enter(form, "cancelButton"));
        Click("tableOptionsButton");
        Assert.Equal(0, Template.TemplateTables[0].TableOptions.RowsPerPage);
        Host.OnNextForm(form => enter(form, "okButton"));
        Click("tableOptionsButton");
        Assert.Equal(30, Template.TemplateTables[0].TableOptions.RowsPerPage);
    }

    [Fact]
    public void LocateSelectsTheFieldsPlace()
    {
        // Place 2 is cell 1,2, where the field is inserted; the selection is then moved away to
        // place 5 before locating.
        SelectPlace(2);
        Choose("编号");
        Click("insertFieldButton");
        SelectPlace(5);
        ChooseDefined("编号");
        Click("locateButton");

        // Locating puts the selection back on the cell holding the field.
        Assert.Same(doc.Places[2], doc.Application.ActiveWindow.Selection.Range);
        // 客户 was never inserted as a field, so looking it up finds nothing.
        Assert.Null(WordHelper.FindMergeField(doc, "客户"));
    }

    [Fact]
    public void ImportShowsTheStoredTemplateAndExportWritesItBack()
    {
        TreeNode query = Host.Find<TreeView>(plane, "queryTreeView").Nodes.Cast<TreeNode>().Single();
        // The tree shows the stored query with its three fields in stored order.
        Assert.Equal("订单:编号,客户,金额", query.Text + ":" + string.Join(",", query.Nodes.Cast<TreeNode>().Select(n => n.Text)));

        Choose("金额");
        Click("insertFieldButton");
        Click("exportButton");
        // Export writes the document's template back to the store, where the inserted 金额 field is
        // read back as the only field.
        Assert.Equal("金额", TemplateSetting.GetTemplateFromFile(doc).TemplateFields.Single().CodeName);
    }

    [Fact]
    public void WordHelperRefusalsLeaveTheDocumentUnchanged()
    {
        TemplateQuery query = Template.TemplateSources[0];
        // A first successful insert of 单号 gives the definitions that the refusals below collide
        // with.
        Assert.True(WordHelper.AddFieldToDoc(doc, Template, query, "编号", "单号"));
        string[] places = Places();
        // Each refusal must return false, set LastError to the expected message and leave every
        // place's text as it was.
        Action<bool, string> refused = (result, error) =>
        {
            Assert.False(result);
            Assert.Equal(error, WordHelper.LastError);
            Assert.Equal(places, Places());
        };

        refused(WordHelper.AddFieldToDoc(doc, Template, query, "客户", "单号"), "名称相同内容不同的域名已存在！");
        refused(WordHelper.AddTableToDoc(doc, Template, query, "单号", query.FieldNames), "表格名称与已有的域名称重复！");
        // The selection is still on the body, so a table cannot be inserted there.
        refused(WordHelper.AddTableToDoc(doc, Template, query, "订单", query.FieldNames), "插入位置不在表格内！");
        // A table definition 订单 over all fields was kept by the refusal above, so the same name
        // over one field is a conflict.
        refused(WordHelper.AddTableToDoc(doc, Template, query, "订单", query.FieldNames.Take(1).ToList()), "名称相同内容不同的表格已存在！");
        // A field may not take the name of a table definition.
        refused(WordHelper.AddFieldToDoc(doc, Template, query, "客户", "订单"), "域名称与已有的表格名称重复！");
        Assert.True(WordHelper.AddImageToDoc(doc, Template, query, "客户", "照片", ".jpg"));
        places = Places();
        refused(WordHelper.AddImageToDoc(doc, Template, query, "金额", "照片", ".jpg"), "名称相同内容不同的图片已存在！");
        // The definitions are kept when Word refuses the insert.
        Assert.Equal(new[] { "单号" }, Template.TemplateFields.Select(f => f.CodeName));
        Assert.Single(Template.TemplateTables);

        // Opening another document makes its window the active one, so doc is no longer the
        // current document.
        doc.Application.Open("");
        refused(WordHelper.AddFieldToDoc(doc, Template, query, "客户", "客户"), "指定的文档非当前文档！");
        // Two fields, 单号 and 客户: the last definition was kept although the insert was refused.
        Assert.Equal(2, Template.TemplateFields.Count);
    }
}
