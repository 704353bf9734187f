/*
 * Ribbon handlers: the template button opens the task pane for the active document in the active
 * window.
 */
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Ribbon;
using System.Windows.Forms;

namespace South.WordAddIn
{
    public partial class TemplateRibbon
    {

        private void TemplateRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            
        }

        private void showTaskPlaneButton_Click(object sender, RibbonControlEventArgs e)
        {
            // Creates the pane on first use, then shows it.
            WordHelper.ShowPlane(Globals.ThisAddIn.Application.ActiveDocument, Globals.ThisAddIn.Application.ActiveWindow, true);
        }
    }
}
