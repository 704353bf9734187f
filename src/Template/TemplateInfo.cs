/*
 * The root of one template: a name plus four lists. The lists are get-only and created once, so
 * the XML reader and the task pane fill and read them in place and never replace them.
 */
using System.Collections.Generic;

namespace South.Template
{
    /// <summary>
    /// 模板：数据查询及其绑定到文档的域、表格与图片
    /// </summary>
    public class TemplateInfo
    {
        public string TemplateName { get; set; }
        public List<TemplateQuery> TemplateSources { get; } = new List<TemplateQuery>();
        public List<TemplateField> TemplateFields { get; } = new List<TemplateField>();
        public List<TemplateTable> TemplateTables { get; } = new List<TemplateTable>();
        public List<TemplateImage> TemplateImages { get; } = new List<TemplateImage>();
    }
}
