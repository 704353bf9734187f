using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using South.Template;
using South.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

// The add-in keeps its state in static classes, as in Word: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Word's part, as example/WordHost plays it.</summary>
static class Host
{
    /// <summary>Opens a document holding a table of 2 rows and 3 cells and loads the add-in.</summary>
    public static Word.Document Open(string fullName)
    {
        Word.Application word = new Word.Application();
        Word.Document doc = word.Open(fullName);
        doc.AddTable(2, 3);
        new ThisAddIn().Start(word);
        return doc;
    }

    /// <summary>A template with a query, a field, a table with options and an image.</summary>
    public static TemplateInfo Sample()
    {
        TemplateInfo template = new TemplateInfo { TemplateName = "报表.docx" };
        TemplateQuery query = new TemplateQuery { QueryName = "订单" };
        query.FieldNames.AddRange(new[] { "编号", "客户" });
        template.TemplateSources.Add(query);
        template.TemplateFields.Add(new TemplateField { CodeName = "单号", QueryName = "订单", QueryField = "编号" });
        TemplateTable table = new TemplateTable { TableName = "明细", QueryName = "订单" };
        table.FieldNames.Add("客户");
        table.TableOptions.RowsPerPage = 30;
        table.TableOptions.MergeSegments = "1,2-3";
        table.TableOptions.MinRowHeight = 0.5;
        template.TemplateTables.Add(table);
        template.TemplateImages.Add(new TemplateImage { ImageName = "照片", QueryName = "订单", QueryField = "客户", FileExt = ".png" });
        return template;
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>Runs act on the next form shown (a dialog or a message box), inside its modal loop.</summary>
    public static void OnNextForm(Action<Form> act)
    {
        int before = Application.OpenForms.Count;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            if (Application.OpenForms.Count <= before) return;
            timer.Dispose();
            act(Application.OpenForms[Application.OpenForms.Count - 1]);
        };
        timer.Start();
    }
}

/// <summary>A folder of its own for each test, removed after it.</summary>
public abstract class FolderTest : IDisposable
{
    protected readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    protected FolderTest()
    {
        Directory.CreateDirectory(folder);
    }

    public virtual void Dispose()
    {
        Directory.Delete(folder, true);
    }
}
