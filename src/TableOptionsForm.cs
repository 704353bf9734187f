/*
 * Edits a TableOptions object through a dialog. On load, and again when the reset button is
 * clicked, the option values are copied into the controls. On confirm, every enabled option is
 * validated first. At the first invalid entry a message box is shown and the handler returns, so
 * Options is not overwritten. Only after all checks pass are the options reset and the checked
 * ones written back, and DialogResult is set to OK. The cancel button closes the dialog with
 * DialogResult.Cancel and writes nothing.
 */
using South.Template;
using System;
using System.Windows.Forms;

namespace South.WordAddIn
{
    public partial class TableOptionsForm : Form
    {
        /// <summary>
        /// 当前参数
        /// </summary>
        public TableOptions Options { get; set; }

        public TableOptionsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each checkbox is derived from its stored value: a positive count or non-blank text
        /// checks it. For example, RowsPerPage 0 unchecks splitting but still shows "0" in the box.
        /// MinRowHeight must exceed 0.01 to count as enabled.
        /// </summary>
        private void Reload()
        {
            this.splitCheckBox.Checked = Options.RowsPerPage > 0;
            this.rowsPerPageTextBox.Text = Options.RowsPerPage.ToString();
            this.firstPageRowsTextBox.Text = Options.FirstPageRows.ToString();
            this.addBlankCheckBox.Checked = Options.LastPageRows > 0;
            this.lastPageRowsTextBox.Text = Options.LastPageRows.ToString();
            // Only the on/off state is shown here; the confirm handler writes back 1 when this box
            // is checked.
            this.repeatCheckBox.Checked = Options.NextPageRepeatRow > 0;

            this.headerCheckBox.Checked = Options.RepeatHeader > 0;
            this.headerStartTextBox.Text = Options.HeaderStartRow.ToString();
            this.headerRowsTextBox.Text = Options.HeaderRows.ToString();

            this.crossRowsCheckBox.Checked = !string.IsNullOrWhiteSpace(Options.CrossColumns);
            this.crossColumnsTextBox.Text = Options.CrossColumns;

            this.mergeCheckBox.Checked = !string.IsNullOrWhiteSpace(Options.MergeSegments);
            this.mergeSegmentsTextBox.Text = Options.MergeSegments;

            this.adjustRowsCheckBox.Checked = Options.MinRowHeight>0.01;
            this.adjustRowHeightTextBox.Text = Options.MinRowHeight.ToString();
        }
        //加载选项
        private void TableOptionsForm_Load(object sender, EventArgs e)
        {
            // A caller may assign Options before showing the form; otherwise defaults are created
            // so Reload has an object to read.
            if (Options == null) Options = new TableOptions();
            this.Reload();
        }

        //确认
        private void okButton_Click(object sender, EventArgs e)
        {
            //数据检查
            if (Options == null) Options = new TableOptions();
            // num only receives the TryParse results during validation; the write-back phase
            // parses the text again.
            int num = 0;
            //分页拆分
            if (splitCheckBox.Checked)
            {
                // Zero is accepted, while blank, non-integer or negative input is rejected. The
                // last-page box is checked only when splitting is on, which matches where it is
                // written back.
                if (string.IsNullOrWhiteSpace(this.rowsPerPageTextBox.Text) || (!int.TryParse(this.rowsPerPageTextBox.Text.Trim(), out num) || num < 0))
                {
                    MessageBox.Show(this, "每页行数不能为空或负数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (addBlankCheckBox.Checked)
                {
                    if (string.IsNullOrWhiteSpace(this.lastPageRowsTextBox.Text) || (!int.TryParse(this.lastPageRowsTextBox.Text.Trim(), out num) || num < 0))
                    {
                        MessageBox.Show(this, "末页行数不能为空或负数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            //每页表头
            if (headerCheckBox.Checked)
            {
                // The header start must be 1 or more. The header row count is not validated here;
                // it is only stored when it parses as positive.
                if (string.IsNullOrWhiteSpace(this.headerStartTextBox.Text) || !int.TryParse(this.headerStartTextBox.Text.Trim(), out num) || num <= 0)
                {
                    MessageBox.Show(this, "表头起始行应为正整数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            //合并相同行
            if (mergeCheckBox.Checked && !string.IsNullOrWhiteSpace(this.mergeSegmentsTextBox.Text))
            {
                // An empty list from DataHelper.SpliteToIntSegments means the text is invalid. If
                // the box is checked but the text is blank, validation passes and nothing is
                // stored.
                var list = DataHelper.SpliteToIntSegments(this.mergeSegmentsTextBox.Text, true);
                if (list.Count == 0)
                {
                    MessageBox.Show(this, "合并相同行的列应为数字或数字组合（例如：1,2-3）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            //处理错行
            if (crossRowsCheckBox.Checked && !string.IsNullOrWhiteSpace(this.crossColumnsTextBox.Text))
            {
                var list = DataHelper.SpliteToIntArray(this.crossColumnsTextBox.Text, true);
                if (list.Count == 0)
                {
                    MessageBox.Show(this, "错行的列应为数字或数字组合（例如：2,4-6）！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            //动态行高
            if (adjustRowsCheckBox.Checked)
            {
                double mh = 0;
                // The 0.01 limit matches the one Reload uses, so a saved height reopens with the
                // box checked.
                if(string.IsNullOrWhiteSpace(this.adjustRowHeightTextBox.Text)||!Double.TryParse(this.adjustRowHeightTextBox.Text.Trim(),out mh) || mh <= 0.01)
                {
                    MessageBox.Show(this, "动态行高最小值应该大于0.01！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            //取消表格重置
            this.Options.Reset();
            //分页拆分
            if (this.splitCheckBox.Checked)
            {
                // Parse cannot throw here because this text was validated above. Options.Reset
                // runs first, so any option whose box is unchecked keeps whatever Reset set. An
                // invalid first-page count is ignored, and a valid one is capped at RowsPerPage:
                // with RowsPerPage 20 and 25 entered, FirstPageRows becomes 20.
                this.Options.RowsPerPage = Int32.Parse(this.rowsPerPageTextBox.Text.Trim());
                if(!string.IsNullOrWhiteSpace(this.firstPageRowsTextBox.Text))
                {
                    int fn = 0;
                    if (Int32.TryParse(this.firstPageRowsTextBox.Text.Trim(), out fn) && fn >= 0)
                        this.Options.FirstPageRows = fn;
                }
                if(Options.FirstPageRows> Options.RowsPerPage)
                    this.Options.FirstPageRows = Options.RowsPerPage;
                if (addBlankCheckBox.Checked)
                {
                    // Capped in the same way as the first page: RowsPerPage 20 and 30 entered
                    // gives 20.
                    Options.LastPageRows =Int32.Parse(this.lastPageRowsTextBox.Text.Trim());
                    if(Options.LastPageRows> Options.RowsPerPage)
                        this.Options.LastPageRows = Options.RowsPerPage;
                }
            }
            //下页重复上一行
            if (this.repeatCheckBox.Checked)
                this.Options.NextPageRepeatRow = 1;

            //每页重复表头(RepeatHeader 大于0时执行则需设置 HeaderStartRow 与 HeaderRows)
            if (this.headerCheckBox.Checked)
            {
                this.Options.RepeatHeader = 1;
                this.Options.HeaderStartRow = Int32.Parse(this.headerStartTextBox.Text.Trim());
                int rn = 1;
                // If the count does not parse or is not positive, HeaderRows keeps the value left
                // by Reset.
                if (Int32.TryParse(this.headerRowsTextBox.Text, out rn) && rn > 0)
                {
                    this.Options.HeaderRows = rn;
                }
            }
            //合并相同行
            if (mergeCheckBox.Checked && !string.IsNullOrWhiteSpace(this.mergeSegmentsTextBox.Text))
            {
                this.Options.MergeSegments = this.mergeSegmentsTextBox.Text.Trim();
            }
            //处理错行
            if (crossRowsCheckBox.Checked)
            {
                // Unlike the merge columns, this value is stored even when it is blank.
                this.Options.CrossColumns = this.crossColumnsTextBox.Text.Trim();
            }
            //动态行高
            if (adjustRowsCheckBox.Checked)
            {
                this.Options.MinRowHeight = Double.Parse(this.adjustRowHeightTextBox.Text.Trim());
            }

            // Setting DialogResult closes a modal form and reports OK to the caller, which then
            // reads Options.
            this.DialogResult = DialogResult.OK;
        }

        //重置当前选项
        private void resetButton_Click(object sender, EventArgs e)
        {
            // Discards unsaved edits. Options changes only after a successful confirm, so this
            // returns to the last accepted values.
            this.Reload();
        }
    }
}
