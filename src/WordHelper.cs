/*
 * Keeps per-document template state for the add-in and edits the active Word document to match it.
 * GetTemplate loads a document's template once from its custom XML parts and caches it. The Add
 * methods first record a field, table or image in that template, rejecting a name clash, and then
 * insert the matching mail merge field at the active window's selection. Task panes are created
 * once per document and tracked so they can be shown, hidden and disposed. Failures return false
 * or null and leave the reason in LastError.
 */
using System;
using System.Collections.Generic;
using Word = Microsoft.Office.Interop.Word;
using South.Template;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using System.Linq;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace South.WordAddIn
{
   static class WordHelper
    {
        /// <summary>
        /// Set by the methods below when they fail and never cleared on success, so it describes
        /// only the latest failure; read it right after a false or null result.
        /// </summary>
        public static string LastError { get; private set; }

        /// <summary>
        /// A cache keyed by the Word document object; GetTemplate adds entries, and this class
        /// never removes them.
        /// </summary>
        public static Dictionary<Word.Document, TemplateInfo> TemplateDictionary;
        /// <summary>
        /// Holds one task pane per document, filled by CreatePlane and emptied by RemovePlane or
        /// RemoveAllPanes.
        /// </summary>
        public static Dictionary<Word.Document,CustomTaskPane> TemplatePlaneDictionary;


        static WordHelper()
        {
            TemplateDictionary = new Dictionary<Word.Document, TemplateInfo>();
            TemplatePlaneDictionary = new Dictionary<Word.Document, CustomTaskPane>();
        }

        /// <summary>
        /// 获取模板信息
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static TemplateInfo GetTemplate(Word.Document doc)
        {
            // A cached template wins, so the document's XML parts are read at most once per cache
            // entry.
            if (TemplateDictionary.Keys.Contains(doc)) return TemplateDictionary[doc];
            ///从文档中读取模板
            TemplateInfo template = TemplateSetting.GetTemplateFromDoc(doc);
            // When the document has no Template part, an empty template named after the document
            // is cached instead, so this path never returns null.
            if (template == null)
            {
                template = new TemplateInfo();
                template.TemplateName = doc.Name;
            }
            TemplateDictionary[doc] = template;
            return template;
        }

        /// <summary>
        /// 保存模板到文档
        /// </summary>
        /// <param name="doc"></param>
        public static void SaveTemplate(Word.Document doc)
        {
            // Nothing is written for a document whose template was never loaded or lists no
            // sources; in that case any Template part already in the document is left as it is.
            if (!TemplateDictionary.Keys.Contains(doc)) return;
            TemplateInfo template = TemplateDictionary[doc];
            if (template.TemplateSources.Count == 0) return;
            TemplateSetting.SaveTemplateToDoc(template, doc);
        }

        public static void SetDocModified(Word.Document doc)
        {
            try
            {
                // Marks the document as changed so Word treats it as having unsaved edits; any
                // failure from Word is ignored.
                doc.Saved = false;
            }
            catch (Exception)
            {
            }
        }
     

        /// <summary>
        /// 添加模板域到文档中
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="codeName"></param>
        /// <returns></returns>
        public static bool AddFieldToDoc(Word.Document doc, string codeName)
        {
            try
            {
                if (doc != Globals.ThisAddIn.Application.ActiveDocument)
                {
                    LastError = "指定的文档非当前文档！";
                    return false;
                }
                Word.Window window = Globals.ThisAddIn.Application.ActiveWindow;
                doc.MailMerge.Fields.Add(window.Selection.Range, codeName);
                return true;
            }
            catch (Exception exp)
            {
                LastError = exp.Message;
                return false;
            }
        }

        public static bool AddFieldToDoc(Word.Document doc, TemplateInfo template, TemplateQuery query, string fieldName, string codeName)
        {
            // Field names match case-sensitively. An existing field with the same name is reused
            // only if its query and query field match, ignoring case, and in that case it is
            // simply inserted again.
            TemplateField field = template.TemplateFields.FirstOrDefault(p => string.Compare(p.CodeName, codeName) == 0);
            if(field != null)
            {
                if(string.Compare(field.QueryField, fieldName, true) != 0 || string.Compare(field.QueryName, query.QueryName, true) != 0)
                {
                    LastError = "名称相同内容不同的域名已存在！";
                    return false;
                }
            }
            else
            {
                // A new field name may not equal an existing table name; this check is
                // case-sensitive.
                if (template.TemplateTables.Exists(p => string.Compare(p.TableName, codeName) == 0))
                {
                    LastError = "域名称与已有的表格名称重复！";
                    return false;
                }
                // The field is added to the template before insertion, so it stays in the template
                // even if the insertion below fails.
                field = new TemplateField{ QueryName = query.QueryName, QueryField = fieldName, CodeName = codeName };
                template.TemplateFields.Add(field);
            }
            return AddFieldToDoc(doc, field.CodeName);
        }

        /// <summary>
        /// 添加表格到文档中
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="table"></param>
        public static bool AddTableToDoc(Word.Document doc, TemplateTable table)
        {
            try
            {
                if (doc != Globals.ThisAddIn.Application.ActiveDocument)
                {
                    LastError = "指定的文档非当前文档！";
                    return false;
                }
                Word.Window window = Globals.ThisAddIn.Application.ActiveWindow;
                // A table with field names needs the selection inside a table cell, because each
                // name goes into its own cell; with no field names, only the start and end markers
                // are inserted at the selection.
                if (table.FieldNames.Count > 0)
                {
                    if (window.Selection.Information[Word.WdInformation.wdWithInTable])
                    {
                        if (window.Selection.Range.Cells.Count == 0)
                        {
                            LastError = "插入位置不在表格的单元格内";
                            return false;
                        }
                    }
                    else
                    {
                        LastError = "插入位置不在表格内！";
                        return false;
                    }
                }
                // Example with names A, B and C for table T: TableStart:T and A go into the
                // starting cell, the selection moves right to put B and C in the next two cells,
                // and TableEnd:T follows C in the third. If MoveRight reports no move, the
                // remaining names are skipped and TableEnd goes into the last cell reached.
                doc.MailMerge.Fields.Add(window.Selection.Range, "TableStart:" + table.TableName);
                for (int i = 0; i < table.FieldNames.Count; i++)
                {
                    doc.MailMerge.Fields.Add(window.Selection.Range, table.FieldNames[i]);
                    // Stopping before the move after the last name keeps TableEnd in the same cell
                    // as the last field.
                    if (i == table.FieldNames.Count - 1)
                        break;
                    if (window.Selection.MoveRight(Word.WdUnits.wdCell, 1, Word.WdMovementType.wdMove) < 1)
                        break;
                }
                doc.MailMerge.Fields.Add(window.Selection.Range, "TableEnd:" + table.TableName);
                return true;
            }
            catch (Exception exp)
            {
                LastError = exp.Message;
                return false;
            }
        }

        /// <summary>
        /// The lists count as equal when they are the same instance, or when they have the same
        /// length and each position holds the same string ignoring case; order matters, so [a, b]
        /// and [B, A] differ.
        /// </summary>
        public static bool IsSameContent(this List<string> list1, List<string> list2)
        {
            if (list1.Equals(list2))
                return true;
            if (list1.Count != list2.Count)
                return false;

            for(int i = 0; i < list1.Count; i++)
            {
                if(string.Compare(list1[i], list2[i], true) != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 添加表格到文档中
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="query"></param>
        public static bool AddTableToDoc(Word.Document doc, TemplateInfo template, TemplateQuery query, string tableName, List<string> fieldNames)
        {
            // Unlike the field and image overloads, this overload rejects an inactive document
            // before touching the template, so a rejected call leaves the template unchanged.
            if (doc != Globals.ThisAddIn.Application.ActiveDocument)
            {
                LastError = "指定的文档非当前文档！";
                return false;
            }

            int fieldCount = fieldNames.Count;
            // Table names match ignoring case here. An existing table is reused only when its
            // query name matches ignoring case and its field list matches by IsSameContent.
            TemplateTable table = template.TemplateTables.FirstOrDefault(p => string.Compare(p.TableName, tableName, true) == 0);
            if (table == null)
            {
                //确保不跟域的名称重复
                if(template.TemplateFields.Exists(p => string.Compare(p.CodeName, tableName) == 0))
                {
                    LastError = "表格名称与已有的域名称重复！";
                    return false;
                }
                table = new TemplateTable { TableName = tableName, QueryName = query.QueryName };
                // The caller's names are copied into the table's own list, so later changes to
                // fieldNames do not alter the stored table.
                table.FieldNames.AddRange(fieldNames);
                template.TemplateTables.Add(table);
            }
            else if(string.Compare(table.QueryName, query.QueryName, true) != 0 || !IsSameContent(table.FieldNames, fieldNames))
            {
                LastError = "名称相同内容不同的表格已存在！";
                return false;
            }

            return AddTableToDoc(doc, table);
        }

        /// <summary>
        /// 添加图片到文档中
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="query"></param>
        /// <param name="fieldName"></param>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public static bool AddImageToDoc(Word.Document doc, TemplateInfo template, TemplateQuery query, string fieldName, string imageName, string fileExt)
        {
            // Images match by name case-sensitively and are not checked against table or field
            // names. An existing image is reused only when its query and query field match
            // ignoring case; the file extension is not compared.
            TemplateImage image = template.TemplateImages.FirstOrDefault(p => string.Compare(p.ImageName, imageName) == 0);
            if (image != null)
            {
                if (string.Compare(image.QueryField, fieldName, true) != 0 || string.Compare(image.QueryName, query.QueryName, true) != 0)
                {
                    LastError = "名称相同内容不同的图片已存在！";
                    return false;
                }
            }
            else
            {
                image = new TemplateImage { QueryName = query.QueryName, QueryField = fieldName, ImageName = imageName, FileExt = fileExt };
                template.TemplateImages.Add(image);
            }
            return AddImageToDoc(doc, image);
        }

        /// <summary>
        /// 添加图片到文档中
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="image"></param>
        /// <returns></returns>
        public static bool AddImageToDoc(Word.Document doc,TemplateImage image)
        {
            try
            {

                if (doc != Globals.ThisAddIn.Application.ActiveDocument)
                {
                    LastError = "指定的文档非当前文档！";
                    return false;
                }
                Word.Window window = Globals.ThisAddIn.Application.ActiveWindow;
                // Images are marked by a mail merge field named Image: followed by the image name,
                // for example Image:Logo.
                doc.MailMerge.Fields.Add(window.Selection.Range, "Image:" + image.ImageName);
                return true;
            }
            catch(Exception exp)
            {
                LastError = exp.Message;
                return false;
            }
        }

        public static bool AddDocVariableToDoc(Word.Document doc, string name)
        {
            try
            {
                if (doc != Globals.ThisAddIn.Application.ActiveDocument)
                {
                    LastError = "指定的文档非当前文档！";
                    return false;
                }
                Word.Window window = Globals.ThisAddIn.Application.ActiveWindow;
                // This inserts a DOCVARIABLE field whose text is the variable name, not a mail
                // merge field, so FindMergeField does not see it.
                doc.Fields.Add(window.Selection.Range, Word.WdFieldType.wdFieldDocVariable, name);
                return true;
            }
            catch(Exception exp)
            {
                LastError = exp.Message;
                return false;
            }
        }

        /// <summary>
        /// 从文档中查找指定的域
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static Word.MailMergeField FindMergeField(Word.Document doc, string fieldName)
        {
            try
            {
                // Only MERGEFIELD codes are compared. The ten-character keyword is cut off and the
                // rest is trimmed, so a code of " MERGEFIELD  Name " yields Name, which is then
                // compared with fieldName ignoring case.
                foreach (Word.MailMergeField mergeField in doc.MailMerge.Fields)
                {
                    if (mergeField.Type != Word.WdFieldType.wdFieldMergeField)
                        continue;
                    string codeName = mergeField.Code.Text.Trim();
                    if (!codeName.StartsWith("MERGEFIELD"))
                        continue;
                    codeName = codeName.Substring(10).Trim();
                    if (string.Compare(codeName, fieldName, true) == 0)
                    {
                        // The first match found is returned; FindMergeFields below collects every
                        // match instead.
                        return mergeField;
                    }
                }
                return null;
            }
            catch (Exception exp)
            {
                LastError = exp.Message;
                return null;
            }
        }

        /// <summary>
        /// 从文档中查找指定的域
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static List<Word.MailMergeField> FindMergeFields(Word.Document doc, string fieldName)
        {
            List<Word.MailMergeField> fields = new List<Word.MailMergeField>();
            // On a Word error, the matches found so far are returned and the error is kept in
            // LastError, so an empty list can mean either no match or a failure.
            try
            {
                foreach (Word.MailMergeField mergeField in doc.MailMerge.Fields)
                {
                    if (mergeField.Type != Word.WdFieldType.wdFieldMergeField)
                        continue;
                    string codeName = mergeField.Code.Text.Trim();
                    if (!codeName.StartsWith("MERGEFIELD"))
                        continue;
                    codeName = codeName.Substring(10).Trim();
                    if (string.Compare(codeName, fieldName, true) == 0)
                    {
                        fields.Add(mergeField);
                    }
                }
                return fields;
            }
            catch (Exception exp)
            {
                LastError = exp.Message;
                return fields;
            }
        }

 
        /// <summary>
        /// 创建任务窗格
        /// </summary>
        public static void CreatePlane(Word.Document doc, Word.Window window)
        {
            // A document that already has a pane gets no new one, so calling this again does
            // nothing.
            if (!TemplatePlaneDictionary.Keys.Contains(doc))
            {
                TemplatePlane templatePlane = new TemplatePlane(doc);
                // The pane is tied to the given window, takes its width from the control, docks on
                // the right and shows at once; the control is filled from the cached or loaded
                // template only after the pane is registered.
                CustomTaskPane taskPlane = Globals.ThisAddIn.CustomTaskPanes.Add(templatePlane, "模板定制",window);
                taskPlane.Width = templatePlane.Width;
                taskPlane.DockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
                taskPlane.Visible = true;
                taskPlane.DockPositionChanged += new EventHandler(taskPlane_DockPositionChanged);
                TemplatePlaneDictionary[doc] = taskPlane;
                templatePlane.RefreshTemplate(GetTemplate(doc));
            }
        }

        /// <summary>
        /// Lets the control rearrange itself when the pane's dock position changes; senders that
        /// are not panes holding a TemplatePlane are ignored.
        /// </summary>
        static void taskPlane_DockPositionChanged(object sender, EventArgs e)
        {
            CustomTaskPane taskPlane = sender as CustomTaskPane;
            if (taskPlane == null)
                return;
            TemplatePlane plane= taskPlane.Control as TemplatePlane;
            if (plane == null)
                return;
            plane.Relayout(taskPlane);
        }
        public static void ShowPlane(Word.Document doc, Word.Window window, bool show)
        {
            if(show)
                CreatePlane(doc, window);

            // Visibility is set on the first pane found for the window, not looked up by document.
            // When show is false, no pane is created, and a window without one is left alone.
            CustomTaskPane taskPane = Globals.ThisAddIn.CustomTaskPanes.FirstOrDefault(p => p.Window == window);
            if (taskPane == null)
                return;
            taskPane.Visible = show;
        }

        /// <summary>
        /// Disposes the document's pane; a document with no pane is ignored.
        /// </summary>
        public static void RemovePlane(Word.Document doc)
        {
            if (TemplatePlaneDictionary.Keys.Contains(doc))
            {
                CustomTaskPane taskPlane = TemplatePlaneDictionary[doc];
                TemplatePlaneDictionary.Remove(doc);
                Globals.ThisAddIn.CustomTaskPanes.Remove(taskPlane);
                taskPlane.Dispose();
            }
        }
        public static void RemoveAllPanes()
        {

            foreach(var pair in TemplatePlaneDictionary)
            {
                var taskPane = pair.Value;
                Globals.ThisAddIn.CustomTaskPanes.Remove(taskPane);
                taskPane.Dispose();
            }
            // The dictionary is cleared only after the loop, because removing entries while
            // enumerating it with foreach would throw.
            TemplatePlaneDictionary.Clear();
        }
    }
}
