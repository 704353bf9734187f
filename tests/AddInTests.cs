/*
 * Drives the add-in through the Word host in stubs the way a user would. Host.Open loads the
 * add-in on a new document, the ribbon button opens task panes, and Save, Close and Stop raise the
 * document and add-in events. Each test then checks the panes, the document's custom XML parts and
 * WordHelper's per-document dictionaries. The add-in's state is reached through static members
 * (Globals, WordHelper), so every test begins with its own Host.Open.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using South.Template;
using South.WordAddIn;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

public class AddInTests
{
    [Fact]
    public void RibbonButtonOpensOnePaneForTheActiveDocument()
    {
        Word.Document doc = Host.Open("");
        Microsoft.Office.Tools.Ribbon.RibbonButton button = Globals.Ribbons.TemplateRibbon.showTaskPlaneButton;
        Assert.Equal("模板定制", button.Label);
        Assert.NotNull(button.Image);

        // The second click on the same window must not add a second pane: the single pane asserted
        // below shows the button reuses it.
        button.PerformClick();
        button.PerformClick();

        CustomTaskPane pane = Assert.Single(Globals.ThisAddIn.CustomTaskPanes);
        Assert.Same(doc.Application.ActiveWindow, pane.Window);
        Assert.True(pane.Visible);
        Assert.Equal(MsoCTPDockPosition.msoCTPDockPositionRight, pane.DockPosition);
        Assert.IsType<TemplatePlane>(pane.Control);
        // An unsaved document opened with "" is named 文档1 by the host, and that name becomes the
        // template's name.
        Assert.Equal("文档1", WordHelper.GetTemplate(doc).TemplateName);

        // Docking the pane at the bottom is expected to turn the pane's split container to
        // vertical orientation.
        pane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionBottom;
        Assert.Equal(Orientation.Vertical, Host.Find<SplitContainer>(pane.Control, "templateSplitContainer").Orientation);
    }

    [Fact]
    public void SavingWritesTheTemplateIntoTheDocumentOnlyWithQueriesAndKeepsOtherParts()
    {
        Word.Document doc = Host.Open("");
        doc.CustomXMLParts.Add("<other/>", null);
        // An empty template is saved first: with no queries, nothing is expected to be written
        // into the document.
        WordHelper.TemplateDictionary[doc] = new TemplateInfo();
        doc.Save();
        Assert.Null(TemplateSetting.GetTemplateFromDoc(doc));

        TemplateInfo template = Host.Sample();
        WordHelper.TemplateDictionary[doc] = template;
        doc.Save();
        // The query is renamed after a save and saved again, so the part read back must hold the
        // latest state.
        template.TemplateSources[0].QueryName = "订单2";
        doc.Save();

        Assert.Equivalent(template, TemplateSetting.GetTemplateFromDoc(doc), true);
        // Three parts: the built-in one the host adds to each document, <other/>, and one template
        // part, so repeated saves replace it rather than adding more.
        Assert.Equal(3, doc.CustomXMLParts.Cast<CustomXMLPart>().Count());
        Assert.Contains(doc.CustomXMLParts.Cast<CustomXMLPart>(), part => part.XML == "<other/>");
    }

    [Fact]
    public void ClosingADocumentRemovesItsPaneAndShutdownRemovesAll()
    {
        Word.Document first = Host.Open("");
        // Each click opens a pane in the then active window, so the two documents get a pane each.
        Globals.Ribbons.TemplateRibbon.showTaskPlaneButton.PerformClick();
        Word.Document second = first.Application.Open("");
        Globals.Ribbons.TemplateRibbon.showTaskPlaneButton.PerformClick();
        Assert.Equal(2, Globals.ThisAddIn.CustomTaskPanes.Count());

        second.Close();
        Assert.Same(WordHelper.TemplatePlaneDictionary[first], Assert.Single(Globals.ThisAddIn.CustomTaskPanes));
        Assert.False(WordHelper.TemplatePlaneDictionary.ContainsKey(second));
        // Stop raises Shutdown, after which neither the pane collection nor the pane dictionary
        // may keep any entry.
        Globals.ThisAddIn.Stop();

        Assert.Empty(Globals.ThisAddIn.CustomTaskPanes);
        Assert.Empty(WordHelper.TemplatePlaneDictionary);
    }
}
