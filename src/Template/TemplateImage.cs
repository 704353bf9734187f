/*
 * A record for an image placeholder, with its query field and file extension for the image.
 */
namespace South.Template
{
    /// <summary>
    /// 绑定到查询字段的图片占位（Image:）
    /// </summary>
    public class TemplateImage
    {
        public string ImageName { get; set; }
        public string QueryName { get; set; }
        public string QueryField { get; set; }
        public string FileExt { get; set; }
    }
}
