/*
 * Checks that a template saved into a Word document reads back equivalent, and that an unsaved
 * document yields no template by either reading path. It also checks that saving for a second
 * document leaves the first one's template intact with a single file in the folder, and how column
 * text parses into numbers and ranges.
 */
using System;
using System.IO;
using South.Template;
using South.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

public class TemplateStoreTests : FolderTest
{
    [Fact]
    public void ExportedTemplateImportsEqual_UnsavedDocumentHasNoStore()
    {
        Word.Document doc = Host.Open(Path.Combine(folder, "报表.docx"));
        TemplateInfo template = Host.Sample();
        TemplateSetting.SaveTemplateToFile(template, doc);
        Assert.Equivalent(template, TemplateSetting.GetTemplateFromFile(doc), true);

        Word.Document unsaved = doc.Application.Open("");
        TemplateSetting.SaveTemplateToFile(new TemplateInfo(), unsaved);
        Assert.Null(TemplateSetting.GetTemplateFromFile(unsaved));
        Assert.Null(TemplateXmlFile.ReadTemplate(unsaved.Name));
    }

    [Fact]
    public void SavingASecondTemplateKeepsTheFirst()
    {
        Word.Document first = Host.Open(Path.Combine(folder, "a.docx"));
        Word.Document second = first.Application.Open(Path.Combine(folder, "b.docx"));
        TemplateSetting.SaveTemplateToFile(Host.Sample(), first);
        TemplateSetting.SaveTemplateToFile(new TemplateInfo(), second);
        // The later save replaces the empty template, so the read below finds one field.
        TemplateSetting.SaveTemplateToFile(Host.Sample(), second);

        Assert.Single(Directory.GetFiles(folder));
        Assert.Equal("a.docx", TemplateSetting.GetTemplateFromFile(first).TemplateName);
        Assert.Single(TemplateSetting.GetTemplateFromFile(second).TemplateFields);
    }

    [Theory]
    [InlineData("2,4-6", "2,4,5,6")]
    [InlineData("a,3,x-y,6-4,1-2-3,5", "3,5")]
    public void ColumnListsSkipWhatIsNotANumberOrARange(string text, string columns)
    {
        Assert.Equal(columns, string.Join(",", DataHelper.SpliteToIntArray(text, true)));
    }

    [Fact]
    public void ColumnSegments()
    {
        // A lone number becomes a pair with equal ends, so 1 gives (1,1).
        Assert.Equal(new[] { Tuple.Create(1, 1), Tuple.Create(2, 3) }, DataHelper.SpliteToIntSegments("1,2-3", true));
        // With false, a non-number throws instead of being skipped.
        Assert.Throws<FormatException>(() => DataHelper.SpliteToIntSegments("1,a", false));
    }
}
