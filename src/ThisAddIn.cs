/*
 * Connects the template tools to Word's document lifecycle. Before each save, the document's
 * template is written through WordHelper.SaveTemplate. Before a document closes, its task pane is
 * removed. When the add-in shuts down, all panes are removed.
 */
using Word = Microsoft.Office.Interop.Word;

namespace South.WordAddIn
{
    public partial class ThisAddIn
    {
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // These handlers are attached in Startup, which InternalStartup wires up. They apply
            // to every document open in this Word instance.
            this.Application.DocumentBeforeSave += new Word.ApplicationEvents4_DocumentBeforeSaveEventHandler(Application_DocumentBeforeSave);
            this.Application.DocumentBeforeClose += new Word.ApplicationEvents4_DocumentBeforeCloseEventHandler(Application_DocumentBeforeClose);
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            WordHelper.RemoveAllPanes();
        }

        //保存文档时把模板写入文档
        private void Application_DocumentBeforeSave(Word.Document Doc, ref bool SaveAsUI, ref bool Cancel)
        {
            WordHelper.SaveTemplate(Doc);
        }

        //关闭文档时移除其任务窗格
        private void Application_DocumentBeforeClose(Word.Document Doc, ref bool Cancel)
        {
            // The pane is removed before the close completes, even if the close is later
            // cancelled.
            WordHelper.RemovePlane(Doc);
        }

        #region VSTO 生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }

        #endregion
    }
}
