/*
 * A query name and its field names. The list is get-only, so it is filled in place.
 */
using System.Collections.Generic;

namespace South.Template
{
    /// <summary>
    /// 数据查询及其字段
    /// </summary>
    public class TemplateQuery
    {
        public string QueryName { get; set; }
        public List<string> FieldNames { get; } = new List<string>();
    }
}
