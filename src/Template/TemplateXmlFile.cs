/*
 * Stores named templates in one XML file inside a configurable folder. Reading loads the file,
 * finds the first Template element whose name matches, and maps its attributes and child elements
 * onto TemplateInfo and its lists by reflection. Saving loads the file, or creates it with a
 * Templates root, removes the same-named template, appends a freshly written one, and writes the
 * whole file back. Attribute names are the writable public property names of each object, so
 * renaming a property changes the file format. XmlFilePath must be set before any read or save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace South.Template
{
    /// <summary>
    /// 模板存储：文件夹中的 Templates.xml，每个模板为其下以名称区分的 Template 节点
    /// </summary>
    public static class TemplateXmlFile
    {
        public const string FileName = "Templates.xml";

        /// <summary>
        /// 存储文件所在的文件夹
        /// </summary>
        public static string XmlFilePath { get; set; }

        /// <summary>
        /// Path.Combine throws ArgumentNullException while XmlFilePath is still null.
        /// </summary>
        static string FullName
        {
            get { return Path.Combine(XmlFilePath, FileName); }
        }

        static XmlElement FindTemplateNode(XmlDocument xmlDoc, string templateName)
        {
            // The name match ignores case, so "Report" and "REPORT" are the same template. Only
            // direct children of the root element are searched.
            return xmlDoc.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(p => p.Name == "Template" && string.Compare(p.GetAttribute("TemplateName"), templateName, true) == 0);
        }

        static XmlDocument Load()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, DTDs and external entities in the file are not fetched while it
            // loads.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(FullName);
            return xmlDoc;
        }

        /// <summary>
        /// 读取模板，没有存储文件或没有该模板时返回 null
        /// </summary>
        public static TemplateInfo ReadTemplate(string templateName)
        {
            // A missing file or an unknown name both give null, so callers cannot tell the two
            // cases apart.
            if (!File.Exists(FullName)) return null;
            XmlElement node = FindTemplateNode(Load(), templateName);
            if (node == null) return null;
            TemplateInfo template = new TemplateInfo();
            ReadXmlNode(template, node);
            return template;
        }

        /// <summary>
        /// 保存模板：替换同名模板，保留其他模板
        /// </summary>
        public static void SaveTemplate(TemplateInfo template)
        {
            XmlDocument xmlDoc;
            if (File.Exists(FullName))
            {
                xmlDoc = Load();
            }
            else
            {
                xmlDoc = new XmlDocument();
                // A new file starts with only the declaration and an empty Templates root. The
                // template is added below.
                xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
                xmlDoc.AppendChild(xmlDoc.CreateElement("Templates"));
            }
            XmlElement old = FindTemplateNode(xmlDoc, template.TemplateName);
            // The old node is removed first, so a name never appears twice. Because matching
            // ignores case, saving "abc" replaces an existing "ABC".
            if (old != null) xmlDoc.DocumentElement.RemoveChild(old);
            XmlElement element = xmlDoc.CreateElement("Template");
            WriteXmlNode(template, xmlDoc, element);
            xmlDoc.DocumentElement.AppendChild(element);
            // The entire file is rewritten, which keeps every other template unchanged.
            xmlDoc.Save(FullName);
        }

        // 节点的属性即对象中可写的同名属性；缺少的属性保留默认值
        static void ReadAttributes(XmlElement element, object item)
        {
            // Get-only list properties fail CanWrite and are skipped, so the lists come from child
            // elements instead. Invariant culture makes "0.5" parse the same on any locale. A
            // value that cannot be converted throws, for example a non-numeric RowsPerPage.
            foreach (PropertyInfo p in item.GetType().GetProperties())
                if (p.CanWrite && element.HasAttribute(p.Name))
                    p.SetValue(item, Convert.ChangeType(element.GetAttribute(p.Name), p.PropertyType, CultureInfo.InvariantCulture));
        }

        static void WriteAttributes(XmlElement element, object item)
        {
            foreach (PropertyInfo p in item.GetType().GetProperties())
                if (p.CanWrite)
                    element.SetAttribute(p.Name, Convert.ToString(p.GetValue(item), CultureInfo.InvariantCulture));
        }

        static XmlElement WriteElement(XmlElement parent, string name, object item)
        {
            // The element is attached to the parent before its attributes are set. The caller gets
            // it back so it can add child elements.
            XmlElement element = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(name));
            WriteAttributes(element, item);
            return element;
        }

        static void ReadNames(XmlElement element, List<string> names)
        {
            // Only direct FieldName children are read, in document order. This keeps the field
            // order of a query or table.
            foreach (XmlNode node in element.SelectNodes("FieldName"))
                names.Add(node.InnerText);
        }

        static void WriteNames(XmlElement element, List<string> names)
        {
            foreach (string name in names)
                element.AppendChild(element.OwnerDocument.CreateElement("FieldName")).InnerText = name;
        }

        /// <summary>
        /// Items are appended, not replaced, so reading into a template that already has entries
        /// would duplicate them. The readMore callback runs after the attributes are set and before
        /// the item is added.
        /// </summary>
        static void ReadElements<T>(XmlNode node, string name, List<T> items, Action<XmlElement, T> readMore) where T : new()
        {
            foreach (XmlElement e in node.SelectNodes(name))
            {
                T item = new T();
                ReadAttributes(e, item);
                if (readMore != null) readMore(e, item);
                items.Add(item);
            }
        }

        /// <summary>
        /// 从 Template 节点读取模板
        /// </summary>
        public static void ReadXmlNode(TemplateInfo template, XmlNode node)
        {
            // The node must be an XmlElement, or the cast throws.
            ReadAttributes((XmlElement)node, template);
            ReadElements(node, "Query", template.TemplateSources, (e, query) => ReadNames(e, query.FieldNames));
            ReadElements(node, "Field", template.TemplateFields, null);
            // 表格选项是 Table 节点的属性
            ReadElements(node, "Table", template.TemplateTables, (e, table) =>
            {
                // The TemplateTable properties and the TableOptions properties share one element.
                // This works only while their names differ. The TableOptions property itself is
                // get-only, so it is never written as an attribute.
                ReadAttributes(e, table.TableOptions);
                ReadNames(e, table.FieldNames);
            });
            ReadElements(node, "Image", template.TemplateImages, null);
        }

        /// <summary>
        /// 把模板写入 Template 节点
        /// </summary>
        public static void WriteXmlNode(TemplateInfo template, XmlDocument xmlDoc, XmlElement element)
        {
            WriteAttributes(element, template);
            foreach (TemplateQuery query in template.TemplateSources)
                WriteNames(WriteElement(element, "Query", query), query.FieldNames);
            foreach (TemplateField field in template.TemplateFields)
                WriteElement(element, "Field", field);
            foreach (TemplateTable table in template.TemplateTables)
            {
                XmlElement e = WriteElement(element, "Table", table);
                // The table options are written onto the same Table element as the table's own
                // attributes. This mirrors ReadXmlNode.
                WriteAttributes(e, table.TableOptions);
                WriteNames(e, table.FieldNames);
            }
            foreach (TemplateImage image in template.TemplateImages)
                WriteElement(element, "Image", image);
        }
    }
}
