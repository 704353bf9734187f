/*
 * Moves a TemplateInfo between Word documents and two stores: a template file handled by
 * TemplateXmlFile in the document's folder, and a custom XML part inside the document whose root
 * element is Template. The file methods set TemplateXmlFile's shared static XmlFilePath to the
 * document's folder before each read or write. Read failures come back as null, while save
 * failures are shown to the user in a message box.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Xml;
using Word = Microsoft.Office.Interop.Word;
using South.Template;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace South.WordAddIn
{
    public static class TemplateSetting
    {
        /// <summary>
        /// 读取模板文件信息
        /// </summary>
        /// <param name="doc"></param>
        public static TemplateInfo GetTemplateFromFile(Word.Document doc)
        {
            TemplateInfo template = null;
            try
            {
                // A document that was never saved has no path, so nothing is read and null is
                // returned; any exception while reading also gives null.
                if (!string.IsNullOrWhiteSpace(doc.Path))
                {
                    TemplateXmlFile.XmlFilePath = doc.Path;
                    template = TemplateXmlFile.ReadTemplate(doc.Name);
                }
            }
            catch (Exception)
            {
                template = null;
            }
            return template;
        }

        /// <summary>
        /// 保存文件模板到文件
        /// </summary>
        /// <param name="template"></param>
        public static void SaveTemplateToFile(TemplateInfo template,Word.Document doc)
        {
            if (string.IsNullOrEmpty(doc.Path)) return;
            TemplateXmlFile.XmlFilePath = doc.Path;
            // The template's name is overwritten with the document's file name before saving, the
            // same name the read side looks up.
            template.TemplateName = doc.Name;
            try
            {
                TemplateXmlFile.SaveTemplate(template);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
   

        /// <summary>
        /// 获取模板节点
        /// </summary>
        /// <param name="xmlPart"></param>
        /// <returns></returns>
        private static XmlNode GetTemplateNode(CustomXMLPart xmlPart)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading never fetches external DTDs or entities referenced by a
            // part's XML.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlPart.XML);
            // This matches only when the part's root element is named Template; otherwise the
            // result is null.
            return xmlDoc.SelectSingleNode("Template");
        }

        /// <summary>
        /// 读取模板 文档中的模板信息
        /// </summary>
        public static TemplateInfo GetTemplateFromDoc(Word.Document doc)
        {
            TemplateInfo template = null;
            try
            {
                // The first non-built-in part with a Template root wins. A part whose XML fails to
                // parse throws out of the loop, so the whole read returns null even if a later
                // part holds a template.
                foreach (CustomXMLPart xmlPart in doc.CustomXMLParts)
                {
                    if (xmlPart.BuiltIn) continue;
                    XmlNode node = GetTemplateNode(xmlPart);
                    if (node != null)
                    {
                        template = new TemplateInfo();
                        TemplateXmlFile.ReadXmlNode(template, node);
                        return template;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 保存文件模板到文档
        /// </summary>
        /// <param name="template"></param>
        public static void SaveTemplateToDoc(TemplateInfo template, Word.Document doc)
        {
            try
            {
                List<CustomXMLPart> xmlParts = new List<CustomXMLPart>();
                // Matching parts are gathered first and deleted in a second loop, so the
                // collection being enumerated is not changed during enumeration.
                foreach (CustomXMLPart xmlPart in doc.CustomXMLParts)
                {
                    if (xmlPart.BuiltIn || GetTemplateNode(xmlPart) == null) continue;
                    xmlParts.Add(xmlPart);
                }

                foreach (CustomXMLPart xmlPart in xmlParts)
                {
                    // Only Template parts are removed; other add-ins' parts stay, and exactly one
                    // Template part remains after the add.
                    xmlPart.Delete();
                }
                XmlDocument xmlDoc = new XmlDocument();
                // The new part is a declaration plus a Template root filled by
                // TemplateXmlFile.WriteXmlNode, and it is passed to Word as a string through
                // InnerXml.
                XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
                xmlDoc.AppendChild(xmldecl);
                XmlElement root = xmlDoc.CreateElement("Template");
                xmlDoc.AppendChild(root);
                TemplateXmlFile.WriteXmlNode(template, xmlDoc, root);
                doc.CustomXMLParts.Add(xmlDoc.InnerXml, System.Reflection.Missing.Value);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }
    }
}
