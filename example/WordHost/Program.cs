// Plays Word's part: opens a document in the Word stand-in, loads the add-in as the VSTO runtime
// would, shows the Word window, and when it closes, closes the document and unloads the add-in.
using System.Windows.Forms;
using South.WordAddIn;
using Word = Microsoft.Office.Interop.Word;

static class Program
{
    static void Main(string[] args)
    {
        Word.Application word = new Word.Application();
        Word.Document doc = word.Open(args.Length > 0 ? args[0] : "");
        doc.AddTable(2, 3);
        ThisAddIn addIn = new ThisAddIn();
        addIn.Start(word);
        Application.Run(word.ActiveWindow.Form);
        doc.Close();
        addIn.Stop();
    }
}
