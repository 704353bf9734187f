/*
 * Checks the table options dialog on its own, shown without a host document. Entries are typed
 * into its text boxes and its OK or Reset button is clicked; the options object given to the form
 * is then compared whole. A rejected entry must raise a message box, keep the dialog open and
 * leave the options untouched; accepted entries are capped and defaulted as the second test shows.
 */
using System.Windows.Forms;
using South.Template;
using South.WordAddIn;
using Xunit;

public class TableOptionsFormTests
{
    /// <summary>
    /// Each row pairs a check box with the text box it enables and an entry the dialog must reject:
    /// a negative row count, an empty count, a zero start row, non-numeric merge segments and
    /// non-numeric cross columns.
    /// </summary>
    [Theory]
    [InlineData("splitCheckBox", "rowsPerPageTextBox", "-1")]
    [InlineData("addBlankCheckBox", "lastPageRowsTextBox", "")]
    [InlineData("headerCheckBox", "headerStartTextBox", "0")]
    [InlineData("mergeCheckBox", "mergeSegmentsTextBox", "a,b")]
    [InlineData("crossRowsCheckBox", "crossColumnsTextBox", "x")]
    public void ARejectedEntryKeepsTheDialogOpenAndTheOptions(string checkBox, string textBox, string text)
    {
        // RowsPerPage 10 is a known value, so any write from a rejected OK shows up in the
        // comparison below.
        TableOptions options = new TableOptions { RowsPerPage = 10 };
        using (TableOptionsForm form = new TableOptionsForm { Options = options })
        {
            // The form is shown so its buttons can be clicked: Button.PerformClick does nothing on
            // a control that cannot be selected.
            form.Show();
            Host.Find<CheckBox>(form, checkBox).Checked = true;
            Host.Find<TextBox>(form, textBox).Text = text;
            bool warned = false;
            // The warning box is modal and blocks PerformClick, so the closer is set up first and
            // runs inside the box's own message loop.
            Host.OnNextForm(box => { warned = true; box.Close(); });
            Host.Find<Button>(form, "okButton").PerformClick();

            Assert.True(warned);
            // DialogResult None means OK did not close the dialog.
            Assert.Equal(DialogResult.None, form.DialogResult);
            // With strict comparison every member must still equal the defaults except RowsPerPage
            // 10.
            Assert.Equivalent(new TableOptions { RowsPerPage = 10 }, options, true);
        }
    }

    [Fact]
    public void ResetRestoresTheEntries_OkCapsThePageRowsAndKeepsOneHeaderRow()
    {
        TableOptions options = new TableOptions();
        using (TableOptionsForm form = new TableOptionsForm { Options = options })
        {
            form.Show();
            Host.Find<TextBox>(form, "rowsPerPageTextBox").Text = "99";
            // Reset puts back the default entry, 0, over the 99 typed before.
            Host.Find<Button>(form, "resetButton").PerformClick();
            Assert.Equal("0", Host.Find<TextBox>(form, "rowsPerPageTextBox").Text);

            Host.Find<CheckBox>(form, "splitCheckBox").Checked = true;
            Host.Find<CheckBox>(form, "addBlankCheckBox").Checked = true;
            Host.Find<TextBox>(form, "rowsPerPageTextBox").Text = "30";
            // First and last page rows of 40 and 50 exceed rows per page, 30, and are expected to
            // be capped to 30 on OK.
            Host.Find<TextBox>(form, "firstPageRowsTextBox").Text = "40";
            Host.Find<TextBox>(form, "lastPageRowsTextBox").Text = "50";
            Host.Find<CheckBox>(form, "headerCheckBox").Checked = true;
            Host.Find<TextBox>(form, "headerStartTextBox").Text = "2";
            // A header rows entry of x is not rejected like the entries above; it ends as 1 header
            // row.
            Host.Find<TextBox>(form, "headerRowsTextBox").Text = "x";
            Host.Find<Button>(form, "okButton").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Worked out from the entries: rows 30, first and last capped from 40 and 50 to 30,
            // header repeated from row 2.
            Assert.Equivalent(new TableOptions { RowsPerPage = 30, FirstPageRows = 30, LastPageRows = 30, RepeatHeader = 1, HeaderStartRow = 2 }, options, true);
            // HeaderRows is checked on its own as 1, the value the text x turns into.
            Assert.Equal(1, options.HeaderRows);
        }
    }
}
