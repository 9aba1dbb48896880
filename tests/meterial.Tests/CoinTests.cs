/*
 * Drives the coin form through adding, searching, editing, deleting and exporting money records,
 * and checks the COIN table directly through MeterialFunction.dbObject. xUnit builds a new
 * instance for each test, so each test gets its own form and a freshly reset data folder. Every
 * test adds records through the Add helper, which presses the add button as a user would.
 * Assertions then read both the grid, through Ui.Listed, and the stored rows, through Records.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using meterial.app;
using meterial.coin;
using Xunit;

public class CoinTests : IDisposable
{
    private readonly coin form = new coin();
    private readonly DataGridView grid;

    public CoinTests()
    {
        Ui.Reset();
        form.Show();
        grid = Ui.Get<DataGridView>(form, "dgdCoinView");
    }

    public void Dispose()
    {
        form.Dispose();
    }

    /// <summary>
    /// Fills the amount, picks the direction and category, presses add and answers the one
    /// resulting box with Ok. Callers read its text from Ui.Shown.Last().
    /// </summary>
    private void Add(string num, bool income, string category)
    {
        Ui.Get<TextBox>(form, "txNum").Text = num;
        Ui.Get<RadioButton>(form, income ? "rdbIn" : "rdbOut").Checked = true;
        Ui.Get<ComboBox>(form, "cmblClass").SelectedItem = category;
        Ui.Run(() => Ui.Call(form, "btAdd_Click"), Ui.Ok);
    }

    /// <summary>
    /// Ordered by ID, so Rows[0] is the first record added.
    /// </summary>
    private static DataTable Records()
    {
        return MeterialFunction.dbObject.ExecuteQuery("SELECT * FROM COIN ORDER BY ID", "COIN").Tables["COIN"];
    }

    [Fact]
    public void AddListsTheRecordAndUpdatesTheBalanceAndRefusesABadAmountOrNoCategory()
    {
        Add("12.50", true, "办公费用");
        Assert.Equal("添加成功！", Ui.Shown.Last());
        Add("3", false, "拨款");
        // Ui.Listed skips rows with an empty id. Here that leaves the two records followed by the
        // balance row.
        Assert.Equal(new[] { "划入", "支出", "结余" }, Ui.Listed(grid, 0));
        // The balance is 12.50 in minus 3 out, which gives 9.5 in row 2. That row's id cell holds
        // 0.
        Assert.Equal(9.5, grid.Rows[2].Cells[1].Value);
        Assert.Equal("0", grid.Rows[2].Cells["id"].Value.ToString());
        Assert.Equal("办公费用", Records().Rows[0]["CLASS"]);

        // "12." is refused and the amount box is reset to "0.00". The placeholder category below
        // is also refused, so only two rows are stored.
        Add("12.", true, "办公费用");
        Assert.Equal("请输入正确的货币值！", Ui.Shown.Last());
        Assert.Equal("0.00", Ui.Get<TextBox>(form, "txNum").Text);
        Add("5", true, "请选择");
        Assert.Equal("请选择类别", Ui.Shown.Last());
        Assert.Equal(2, Records().Rows.Count);
    }

    [Fact]
    public void SearchFiltersByCategoryDirectionAndDateWithFebruaryEndingOnItsLastDay()
    {
        Add("1", true, "办公费用");
        Add("2", false, "办公费用");
        Add("4", true, "拨款");
        Add("8", true, "拨款");
        // IDs 1 to 3 get fixed dates and ID 4 keeps the one it was added with. Column 7 lists IDs,
        // with 0 for the statistics row.
        MeterialFunction.dbObject.ExecuteNonQuery("UPDATE COIN SET DATEANDTIME = '2012-2-29' WHERE ID=1");
        MeterialFunction.dbObject.ExecuteNonQuery("UPDATE COIN SET DATEANDTIME = '2013-2-28' WHERE ID=2");
        MeterialFunction.dbObject.ExecuteNonQuery("UPDATE COIN SET DATEANDTIME = '2013-3-1' WHERE ID=3");
        ComboBox year = Ui.Get<ComboBox>(form, "cmblYear");
        ComboBox month = Ui.Get<ComboBox>(form, "cmblMonth");
        ComboBox day = Ui.Get<ComboBox>(form, "cmblDay");

        // February 2013 matches the record dated 2013-2-28. February 2012 matches the one dated
        // 2012-2-29.
        year.SelectedValue = "2013";
        month.SelectedValue = "2";
        Ui.Call(form, "btFindOk_Click");
        Assert.Equal(new[] { "2", "0" }, Ui.Listed(grid, 7));
        year.SelectedValue = "2012";
        Ui.Call(form, "btFindOk_Click");
        Assert.Equal(new[] { "1", "0" }, Ui.Listed(grid, 7));
        year.SelectedValue = "2013";
        month.SelectedValue = "3";
        day.SelectedValue = "1";
        Ui.Call(form, "btFindOk_Click");
        Assert.Equal(new[] { "3", "0" }, Ui.Listed(grid, 7));
        // Month "0" drops the month filter, leaving the whole of 2013: IDs 2 and 3.
        month.SelectedValue = "0";
        Ui.Call(form, "btFindOk_Click");
        Assert.Equal(new[] { "2", "3", "0" }, Ui.Listed(grid, 7));

        // Year "0" drops the date filter. Category "拨款" then gives IDs 3 and 4, and the total in
        // row 2 is 4 + 8 = 12.
        year.SelectedValue = "0";
        Ui.Get<ComboBox>(form, "cmblFindClass").SelectedItem = "拨款";
        Ui.Call(form, "btFindOk_Click");
        Assert.Equal(new[] { "3", "4", "0" }, Ui.Listed(grid, 7));
        Assert.Equal(12.0, grid.Rows[2].Cells[1].Value);
        // Clearing the category and choosing the out direction leaves only ID 2, the one expense.
        Ui.Get<ComboBox>(form, "cmblFindClass").SelectedItem = "请选择";
        Ui.Get<RadioButton>(form, "rdFindOut").Checked = true;
        Ui.Call(form, "btFindOk_Click");
        Assert.Equal(new[] { "2", "0" }, Ui.Listed(grid, 7));
    }

    [Fact]
    public void EditSavesTheCellAndTheStatisticsRowRefusesEdits()
    {
        Add("12.50", true, "办公费用");
        // These edits run with no replies, so they must save without any dialog. The date comes
        // back from the table as a DateTime.
        Ui.Run(() => Ui.Edit(grid, 0, 6, "差旅"));
        Ui.Run(() => Ui.Edit(grid, 0, 3, "拨款"));
        Ui.Run(() => Ui.Edit(grid, 0, 2, "2013-2-5"));
        DataRow record = Records().Rows[0];
        Assert.Equal("差旅", record["REASON"]);
        Assert.Equal("拨款", record["CLASS"]);
        Assert.Equal(new DateTime(2013, 2, 5), record["DATEANDTIME"]);

        // Row 1 is the statistics row, so the edit is refused with a box and nothing is added.
        Ui.Run(() => Ui.Edit(grid, 1, 6, "x"), Ui.Ok);
        Assert.StartsWith("无效操作！", Ui.Shown.Last());
        Assert.Equal(1, Records().Rows.Count);
    }

    [Fact]
    public void DeleteRemovesTheRecordOnYes()
    {
        Add("12.50", true, "办公费用");
        // Column 8 is the delete cell. No keeps the record; Yes removes it, leaving only the
        // balance row listed.
        Ui.Run(() => Ui.Click(form, "dgdCoinView_CellContentClick", 0, 8), Ui.No);
        Assert.Equal(1, Records().Rows.Count);
        Ui.Run(() => Ui.Click(form, "dgdCoinView_CellContentClick", 0, 8), Ui.Yes);
        Assert.Equal(0, Records().Rows.Count);
        Assert.Equal(new[] { "结余" }, Ui.Listed(grid, 0));
    }

    [Fact]
    public void ExportWritesTheListedRecordsUnderChineseHeadings()
    {
        Add("12.50", true, "办公费用");
        Add("3", false, "拨款");
        // Only the category is selected and the search is not run, yet the file holds just record
        // 2, the "拨款" expense.
        Ui.Get<ComboBox>(form, "cmblFindClass").SelectedItem = "拨款";
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        // The first reply types the temporary path into the save dialog and the second answers the
        // box that follows.
        Ui.Run(() => Ui.Call(form, "btExcel_Click"), Ui.SaveAs(file), Ui.Ok);
        string[] lines = File.ReadAllLines(file, Encoding.UTF8);
        // The file starts with the UTF-8 byte order mark.
        Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, File.ReadAllBytes(file).Take(3));
        Assert.Equal(2, lines.Length);
        Assert.StartsWith("\"系统编号\",\"INOUT\",\"金额\",\"类别\",\"状态\"", lines[0]);
        Assert.StartsWith("\"2\",\"支出\",\"3\",\"拨款\",\"计划\"", lines[1]);
        File.Delete(file);
    }
}
