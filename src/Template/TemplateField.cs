/*
 * A plain record linking a merge field's code name to a query and a field.
 */
namespace South.Template
{
    /// <summary>
    /// 绑定到查询字段的合并域
    /// </summary>
    public class TemplateField
    {
        public string CodeName { get; set; }
        public string QueryName { get; set; }
        public string QueryField { get; set; }
    }
}
