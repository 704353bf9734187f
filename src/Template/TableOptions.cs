/*
 * Holds the per-table layout options. They are stored as attributes of a Table element, and a zero
 * or empty value turns an option off. The constructor and Reset give the same starting state.
 */
namespace South.Template
{
    /// <summary>
    /// 表格选项：值为 0 或空时该选项不起作用
    /// </summary>
    public class TableOptions
    {
        public TableOptions()
        {
            // Sets the defaults: every option is off, and the header range is set to start at row
            // 1 with one row.
            Reset();
        }

        /// <summary>分页拆分：每页行数</summary>
        public int RowsPerPage { get; set; }
        public int FirstPageRows { get; set; }
        /// <summary>末页填充空白行：末页行数</summary>
        public int LastPageRows { get; set; }
        /// <summary>下一页重复上一页最后一行</summary>
        public int NextPageRepeatRow { get; set; }
        /// <summary>每页重复表头，从 HeaderStartRow 起 HeaderRows 行</summary>
        public int RepeatHeader { get; set; }
        public int HeaderStartRow { get; set; }
        public int HeaderRows { get; set; }
        /// <summary>错行的列，例如 2,4-6</summary>
        public string CrossColumns { get; set; }
        /// <summary>合并相同行的列，例如 1,2-3</summary>
        public string MergeSegments { get; set; }
        /// <summary>最小行高（厘米）</summary>
        public double MinRowHeight { get; set; }

        /// <summary>
        /// 取消所有选项
        /// </summary>
        public void Reset()
        {
            RowsPerPage = 0;
            FirstPageRows = 0;
            LastPageRows = 0;
            NextPageRepeatRow = 0;
            RepeatHeader = 0;
            // The header range defaults to 1 and 1, not 0. This means that when RepeatHeader is
            // switched on without a header range, the repeated header is the first row.
            HeaderStartRow = 1;
            HeaderRows = 1;
            CrossColumns = "";
            MergeSegments = "";
            MinRowHeight = 0;
        }
    }
}
