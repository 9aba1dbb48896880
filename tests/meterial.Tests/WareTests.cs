/*
 * Drives the ware form through adding, editing, deleting, searching and exporting stock records,
 * and checks the WARE table directly. Each test gets a new form after a reset, and the form's grid
 * ends with a statistics row and a blank row for new input. Insert writes rows by SQL and then
 * runs the search so the grid shows them. Ui.Listed drops rows whose id is empty, so its results
 * include the statistics row but not the blank input row.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using meterial.app;
using meterial.ware;
using Xunit;

public class WareTests : IDisposable
{
    private readonly ware form = new ware();
    private readonly DataGridView grid;

    public WareTests()
    {
        Ui.Reset();
        form.Show();
        grid = Ui.Get<DataGridView>(form, "wareGridView");
    }

    public void Dispose()
    {
        form.Dispose();
    }

    /// <summary>
    /// Ordered by ID, so row order matches insert order.
    /// </summary>
    private static DataTable Records()
    {
        return MeterialFunction.dbObject.ExecuteQuery("SELECT * FROM WARE ORDER BY ID", "WARE").Tables["WARE"];
    }

    /// <summary>
    /// After writing the row directly, the search button is pressed so that the grid reloads from
    /// the table.
    /// </summary>
    private void Insert(string department, string name, int num, string category, string state, string date)
    {
        MeterialFunction.dbObject.ExecuteNonQuery("INSERT INTO WARE(DEPARTMENT,WARENAME,NUM,CLASS,STATE,DATEANDTIME)VALUES('" + department + "','" + name + "'," + num + ",'" + category + "','" + state + "','" + date + "')");
        Ui.Call(form, "btSearch_Click");
    }

    [Fact]
    public void TypingIntoTheBottomRowAddsARecordOnYesEachTimeWithTheTotalAbove()
    {
        string[] names = { "钢笔", "台灯" };
        for (int added = 1; added <= names.Length; added++)
        {
            // Typing a name into the blank last row asks whether to add the record, and Yes saves
            // it.
            Ui.Run(() => Ui.Edit(grid, grid.Rows.Count - 1, 1, names[added - 1]), Ui.Yes);
            Assert.Equal("是否添加该条记录？", Ui.Shown.Last());
            Assert.Equal(names.Take(added), Records().Rows.Cast<DataRow>().Select(r => r["WARENAME"]));
            // The grid shows the saved names, then the "合计" row at index added, then the blank
            // input row, so two empty names follow.
            Assert.Equal(names.Take(added).Concat(new[] { "", "" }), grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
            Assert.Equal("合计", grid.Rows[added].Cells[0].Value);
        }
    }

    [Fact]
    public void EditSavesEachCellAndRefusesLettersInTheQuantityAndTheStatisticsRow()
    {
        Insert("办公室", "钢笔", 1, "办公用品", "库存", "2013-01-01");
        // These edits run with no replies, so each must save without a dialog. NUM comes back as a
        // long and MOVETIME as a DateTime.
        Ui.Run(() => Ui.Edit(grid, 0, 0, "办公室"));
        Ui.Run(() => Ui.Edit(grid, 0, 2, "5"));
        Ui.Run(() => Ui.Edit(grid, 0, 4, "1"));
        Ui.Run(() => Ui.Edit(grid, 0, 6, "转移"));
        Ui.Run(() => Ui.Edit(grid, 0, 7, "2013-2-5"));
        Ui.Run(() => Ui.Edit(grid, 0, 8, "张三"));
        DataRow record = Records().Rows[0];
        Assert.Equal(5L, record["NUM"]);
        Assert.Equal("1", record["MARK"]);
        Assert.Equal("转移", record["STATE"]);
        Assert.Equal(new DateTime(2013, 2, 5), record["MOVETIME"]);
        Assert.Equal("张三", record["MOVETO"]);

        // Letters in the quantity column are refused with a box. CancelEdit drops the rejected
        // text before the next edit.
        Ui.Run(() => Ui.Edit(grid, 0, 2, "abc"), Ui.Ok);
        Assert.Equal("只能是数字", Ui.Shown.Last());
        grid.CancelEdit();
        // Editing the statistics row opens nothing and stores nothing.
        Ui.Run(() => Ui.Edit(grid, 1, 1, "合计行"));
        Assert.Equal(1, Records().Rows.Count);
        Assert.Equal(new[] { "钢笔", "" }, Ui.Listed(grid, 1));
    }

    [Fact]
    public void DeleteRemovesTheRecordOnYes()
    {
        Insert("办公室", "钢笔", 1, "办公用品", "库存", "2013-01-01");
        // Column 10 is the delete cell. On the statistics row it opens no dialog; on row 0,
        // answering Yes removes the record.
        Ui.Run(() => Ui.Click(form, "wareGridView_CellContentClick", 1, 10));
        Ui.Run(() => Ui.Click(form, "wareGridView_CellContentClick", 0, 10), Ui.Yes);
        Assert.Equal(0, Records().Rows.Count);
        Assert.Equal(new[] { "" }, Ui.Listed(grid, 1));
    }

    [Fact]
    public void SearchFiltersByDepartmentCategoryStateAndDate()
    {
        // A department and a category are added to the category file before a fresh form is built.
        // The selections below choose these added entries.
        MeterialFunction.InsertXml("财务部", "department");
        MeterialFunction.InsertXml("电器", "ware");
        Insert("办公室", "钢笔", 1, "办公用品", "库存", "2013-02-28");
        Insert("财务部", "电脑", 2, "电器", "库存", "2013-03-01");
        Insert("办公室", "打印机", 4, "电器", "转移", "2012-02-29");
        form.Dispose();
        ware search = new ware();
        search.Show();
        DataGridView list = Ui.Get<DataGridView>(search, "wareGridView");

        Ui.Get<ComboBox>(search, "cmblDepartment").SelectedItem = "办公室";
        Ui.Call(search, "btSearch_Click");
        // Department "办公室" lists "钢笔" and "打印机" and the statistics row. That row's quantity total
        // is 1 + 4 = 5.
        Assert.Equal(new[] { "钢笔", "打印机", "" }, Ui.Listed(list, 1));
        Assert.Equal(5L, list.Rows[2].Cells[2].Value);
        Ui.Get<ComboBox>(search, "cmblClass").SelectedItem = "电器";
        Ui.Call(search, "btSearch_Click");
        Assert.Equal(new[] { "打印机", "" }, Ui.Listed(list, 1));
        // The category "电器" stays selected, and with the department cleared and the state set to
        // "库存", only "电脑" matches.
        Ui.Get<ComboBox>(search, "cmblDepartment").SelectedItem = "请选择";
        Ui.Get<ComboBox>(search, "cmblState").SelectedItem = "库存";
        Ui.Call(search, "btSearch_Click");
        Assert.Equal(new[] { "电脑", "" }, Ui.Listed(list, 1));

        Ui.Get<ComboBox>(search, "cmblClass").SelectedItem = "请选择";
        Ui.Get<ComboBox>(search, "cmblState").SelectedItem = "请选择";
        // February 2013 matches 2013-02-28 and February 2012 matches 2012-02-29. Below, 1 March
        // 2013 matches only "电脑".
        Ui.Get<ComboBox>(search, "cmblYear").SelectedValue = "2013";
        Ui.Get<ComboBox>(search, "cmblMonth").SelectedValue = "2";
        Ui.Call(search, "btSearch_Click");
        Assert.Equal(new[] { "钢笔", "" }, Ui.Listed(list, 1));
        Ui.Get<ComboBox>(search, "cmblYear").SelectedValue = "2012";
        Ui.Call(search, "btSearch_Click");
        Assert.Equal(new[] { "打印机", "" }, Ui.Listed(list, 1));
        Ui.Get<ComboBox>(search, "cmblYear").SelectedValue = "2013";
        Ui.Get<ComboBox>(search, "cmblMonth").SelectedValue = "3";
        Ui.Get<ComboBox>(search, "cmblDay").SelectedValue = "1";
        Ui.Call(search, "btSearch_Click");
        Assert.Equal(new[] { "电脑", "" }, Ui.Listed(list, 1));
        search.Dispose();
    }

    [Fact]
    public void ExportWritesTheListedRecordsUnderChineseHeadings()
    {
        Insert("办公室", "钢笔", 1, "办公用品", "库存", "2013-02-28");
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
        // The save dialog gets the temporary path, and the box that follows is answered with Ok.
        Ui.Run(() => Ui.Call(form, "btExcel_Click"), Ui.SaveAs(file), Ui.Ok);
        string[] lines = File.ReadAllLines(file, Encoding.UTF8);
        // The heading line has twelve quoted columns, and one record follows it.
        Assert.Equal("\"系统编号\",\"所属部门\",\"物品名称\",\"数量\",\"类别\",\"MARK\",\"状态\",\"记录时间\",\"转交时间\",\"接受人\",\"记录员\",\"备注\"", lines[0]);
        Assert.StartsWith("\"1\",\"办公室\",\"钢笔\",\"1\",\"办公用品\",\"\",\"库存\"", lines[1]);
        Assert.Equal(2, lines.Length);
        File.Delete(file);
    }
}
