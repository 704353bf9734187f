/*
 * A table region bound to a query. It holds the chosen field names and its own TableOptions, which
 * starts with Reset's defaults.
 */
using System.Collections.Generic;

namespace South.Template
{
    /// <summary>
    /// 绑定到查询的表格区域（TableStart:/TableEnd:）
    /// </summary>
    public class TemplateTable
    {
        public string TableName { get; set; }
        public string QueryName { get; set; }
        public List<string> FieldNames { get; } = new List<string>();
        public TableOptions TableOptions { get; } = new TableOptions();
    }
}
