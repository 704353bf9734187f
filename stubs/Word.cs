// Stand-in for Word (Microsoft.Office.Interop.Word), the host program, which can't run here. It keeps
// a document in memory (no .docx is read or written): the body and the cells of its tables are the
// places where the selection stands and fields are put, in document order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Interop.Word
{
    public enum WdInformation { wdWithInTable }
    public enum WdUnits { wdCell }
    public enum WdMovementType { wdMove }
    public enum WdFieldType { wdFieldMergeField, wdFieldDocVariable }

    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

    public class Application
    {
        public Window ActiveWindow { get; internal set; }
        /// <summary>
        /// With no window open this stub gives null, while Word raises an error when ActiveDocument
        /// is read with no document open.
        /// </summary>
        public Document ActiveDocument { get { return ActiveWindow == null ? null : ActiveWindow.Document; } }
        /// <summary>The ribbons of the loaded add-ins, shown by every window.</summary>
        public List<RibbonBase> Ribbons { get; } = new List<RibbonBase>();

        public event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;

        /// <summary>Opens the document at fullName ("": a new, unsaved document) in a window of its own, which becomes the active one.</summary>
        public Document Open(string fullName)
        {
            Document doc = new Document(this, fullName);
            ActiveWindow = doc.Window = new Window(doc);
            return doc;
        }

        internal bool BeforeSave(Document doc)
        {
            bool saveAsUI = false, cancel = false;
            if (DocumentBeforeSave != null) DocumentBeforeSave(doc, ref saveAsUI, ref cancel);
            return !cancel;
        }

        internal bool BeforeClose(Document doc)
        {
            bool cancel = false;
            if (DocumentBeforeClose != null) DocumentBeforeClose(doc, ref cancel);
            return !cancel;
        }
    }

    public class Document
    {
        readonly string fullName;
        internal readonly List<Range> Places = new List<Range> { new Range("正文", 0) };
        internal Window Window;

        internal Document(Application application, string fullName)
        {
            Application = application;
            this.fullName = fullName;
            Saved = true;
            MailMerge = new MailMerge(this);
            Fields = new Fields(this);
            CustomXMLParts.Add("<coreProperties xmlns=\"http://schemas.openxmlformats.org/package/2006/metadata/core-properties\"/>", null).BuiltIn = true;
        }

        public Application Application { get; }
        public string Path { get { return fullName == "" ? "" : System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(fullName)); } }
        public string Name { get { return fullName == "" ? "文档1" : System.IO.Path.GetFileName(fullName); } }
        public bool Saved { get; set; }
        public MailMerge MailMerge { get; }
        public Fields Fields { get; }
        public CustomXMLParts CustomXMLParts { get; } = new CustomXMLParts();

        /// <summary>Adds a table of rows x cells after the content; each cell is a place of its own.</summary>
        public void AddTable(int rows, int cells)
        {
            int table = Places.Max(p => p.Table) + 1;
            for (int r = 1; r <= rows; r++)
                for (int c = 1; c <= cells; c++)
                    Places.Add(new Range("表格" + table + " 单元格" + r + "," + c, table));
        }

        public void Save()
        {
            // No file is written: this stub raises DocumentBeforeSave, always with SaveAsUI false,
            // and sets Saved unless a handler cancels, while Word writes the file and asks for a
            // name for a new document.
            if (Application.BeforeSave(this)) Saved = true;
        }

        public void Close()
        {
            // Close takes no arguments here and never asks about unsaved changes, unlike Word,
            // which prompts when Saved is false.
            if (Window == null || !Application.BeforeClose(this)) return;
            if (Application.ActiveWindow == Window) Application.ActiveWindow = null;
            Window.Close();
            Window = null;
        }

        internal MailMergeField Insert(Range range, WdFieldType type, string text)
        {
            // wdFieldMergeField gives " MERGEFIELD text ", wdFieldDocVariable " DOCVARIABLE text ".
            MailMergeField field = new MailMergeField(this, range, type, " " + type.ToString().Substring(7).ToUpperInvariant() + " " + text + " ");
            range.Fields.Add(field);
            Saved = false;
            Window.Refresh();
            return field;
        }
    }

    public class Window
    {
        WindowForm form;

        internal Window(Document doc)
        {
            Document = doc;
            Selection = new Selection(doc);
        }

        public Document Document { get; }
        public Selection Selection { get; }
        /// <summary>The window as the screen shows it.</summary>
        public WindowForm Form { get { return form ?? (form = new WindowForm(this)); } }

        internal void Refresh()
        {
            if (form != null) form.RefreshContent();
        }

        internal void Close()
        {
            if (form != null && !form.IsDisposed) form.Close();
        }
    }

    public class Selection
    {
        readonly Document doc;

        internal Selection(Document doc)
        {
            this.doc = doc;
            Range = doc.Places[0];
        }

        public Range Range { get; internal set; }
        public SelectionInformation Information { get { return new SelectionInformation(this); } }

        /// <summary>Moves to the next cell of the same table, count times at the most; returns how many cells it moved.</summary>
        public int MoveRight(WdUnits Unit, int Count, WdMovementType Extend)
        {
            int moved = 0;
            for (; moved < Count; moved++)
            {
                int next = doc.Places.IndexOf(Range) + 1;
                if (Range.Table == 0 || next == doc.Places.Count || doc.Places[next].Table != Range.Table) break;
                Range = doc.Places[next];
            }
            doc.Window.Refresh();
            return moved;
        }
    }

    public class SelectionInformation
    {
        readonly Selection selection;

        internal SelectionInformation(Selection selection)
        {
            this.selection = selection;
        }

        /// <summary>
        /// The Type argument is ignored and a bool is returned, true only for a place in a table;
        /// Word's Information returns an object whose kind depends on the type asked.
        /// </summary>
        public bool this[WdInformation Type] { get { return selection.Range.Table > 0; } }
    }

    /// <summary>A place of the document (the body or a cell), or the code of a field.</summary>
    public class Range
    {
        readonly string code;
        internal readonly string Name;
        internal readonly int Table;
        internal readonly List<MailMergeField> Fields = new List<MailMergeField>();

        internal Range(string name, int table)
        {
            Name = name;
            Table = table;
        }

        internal Range(string code)
        {
            this.code = code;
        }

        /// <summary>
        /// A place's text here is only its fields' codes, each in braces, in insertion order;
        /// Word's Range.Text holds the document's text, with fields' results by default.
        /// </summary>
        public string Text { get { return code ?? string.Concat(Fields.Select(f => "{" + f.Code.Text + "}")); } }
        public Cells Cells { get { return new Cells { Count = Table > 0 ? 1 : 0 }; } }
    }

    public class Cells
    {
        public int Count { get; internal set; }
    }

    public class MailMerge
    {
        internal MailMerge(Document doc)
        {
            Fields = new MailMergeFields(doc);
        }

        public MailMergeFields Fields { get; }
    }

    public class MailMergeFields : IEnumerable
    {
        readonly Document doc;

        internal MailMergeFields(Document doc)
        {
            this.doc = doc;
        }

        public MailMergeField Add(Range Range, string Name)
        {
            return doc.Insert(Range, WdFieldType.wdFieldMergeField, Name);
        }

        public IEnumerator GetEnumerator()
        {
            return doc.Places.SelectMany(p => p.Fields).Where(f => f.Type == WdFieldType.wdFieldMergeField).GetEnumerator();
        }
    }

    public class Fields
    {
        readonly Document doc;

        internal Fields(Document doc)
        {
            this.doc = doc;
        }

        public void Add(Range Range, WdFieldType Type, string Text)
        {
            doc.Insert(Range, Type, Text);
        }
    }

    public class MailMergeField
    {
        readonly Document doc;
        readonly Range place;

        internal MailMergeField(Document doc, Range place, WdFieldType type, string code)
        {
            this.doc = doc;
            this.place = place;
            Type = type;
            Code = new Range(code);
        }

        public WdFieldType Type { get; }
        public Range Code { get; }

        /// <summary>Puts the selection on the field's place.</summary>
        public void Select()
        {
            doc.Window.Selection.Range = place;
            doc.Window.Refresh();
        }
    }
}
