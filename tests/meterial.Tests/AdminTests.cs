/*
 * xUnit tests for the personnel administration form. Each test drives the grid or the handlers,
 * then checks the PERSONNEL rows read straight from the database against the text the grid shows.
 * xUnit makes a new instance per test, so every test gets a newly shown form whose personnel grid
 * is looked up by name; Dispose releases the form afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using meterial;
using meterial.app;
using meterial.config;
using Xunit;

public class AdminTests : IDisposable
{
    private readonly admin form = new admin();
    private readonly DataGridView grid;

    public AdminTests()
    {
        Ui.Reset();
        Ui.Run(() => form.Show(), Ui.Login("0", "admin"));
        grid = Ui.Get<DataGridView>(form, "personnelGridview");
    }

    public void Dispose()
    {
        form.Dispose();
    }

    private static DataTable People()
    {
        return MeterialFunction.dbObject.ExecuteQuery("SELECT * FROM PERSONNEL ORDER BY ID", "PERSONNEL").Tables["PERSONNEL"];
    }

    /// <summary>
    /// Values are placed inside quotes in the SQL text, so test data must contain no apostrophe.
    /// The search click afterwards reloads the grid with the new row.
    /// </summary>
    private void Insert(string name, string user, string department)
    {
        MeterialFunction.dbObject.ExecuteNonQuery("INSERT INTO PERSONNEL(USERNAME,PERSONNEL,DEPARTMENT)VALUES('" + name + "','" + user + "','" + department + "')");
        Ui.Call(form, "btSearch_Click");
    }

    [Fact]
    public void TypingIntoTheBottomRowAddsAPersonOnYesEachTimeWithTheTotalAbove()
    {
        string[] names = { "王五", "李四" };
        for (int added = 1; added <= names.Length; added++)
        {
            // The last row is the blank entry row and column 1 is USERNAME. After each pass the
            // grid reads the names so far, then 共计 and a fresh empty row, such as 王五, 共计, "" after
            // the first pass.
            Ui.Run(() => Ui.Edit(grid, grid.Rows.Count - 1, 1, names[added - 1]), Ui.Yes);
            Assert.Equal("是否添加该条记录？", Ui.Shown.Last());
            Assert.Equal(names.Take(added), People().Rows.Cast<DataRow>().Select(r => r["USERNAME"]));
            Assert.Equal(names.Take(added).Concat(new[] { "共计", "" }), grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[1].Value)));
        }
    }

    [Fact]
    public void EditSavesTheCellAndAWrongDateShowsTheDateHint()
    {
        Insert("王五", "wang", "办公室");
        // In PersonnelGridviewLoad's order, column 2 is PERSONNEL and column 5 is DATEANDTIME; the
        // typed date text must come back from the database as a DateTime.
        Ui.Run(() => Ui.Edit(grid, 0, 2, "wangwu"));
        Ui.Run(() => Ui.Edit(grid, 0, 5, "2013-2-5"));
        Assert.Equal("wangwu", People().Rows[0]["PERSONNEL"]);
        Assert.Equal(new DateTime(2013, 2, 5), People().Rows[0]["DATEANDTIME"]);

        Ui.Run(() => Ui.Edit(grid, 0, 5, "昨天"), Ui.Ok);
        Assert.Equal("错误！正确格式为：‘0000-00-00’", Ui.Shown.Last());
        // CancelEdit drops the rejected text. Editing row 1, the summary row, must then add no
        // record.
        grid.CancelEdit();
        Ui.Run(() => Ui.Edit(grid, 1, 1, "x"));
        Assert.Equal(1, People().Rows.Count);
    }

    [Fact]
    public void DeleteRemovesThePersonOnYes()
    {
        Insert("王五", "wang", "办公室");
        // Column 6 is the delete button, the seventh column that PersonnelGridviewLoad passes.
        Ui.Run(() => Ui.Click(form, "personnelGridview_CellContentClick", 1, 6));
        Ui.Run(() => Ui.Click(form, "personnelGridview_CellContentClick", 0, 6), Ui.Yes);
        Assert.Equal(0, People().Rows.Count);
        Assert.Equal(new[] { "共计" }, Ui.Listed(grid, 1));
    }

    [Fact]
    public void SearchFiltersByDepartmentUserAndNameAloneAndTogether()
    {
        Ui.Get<TextBox>(form, "txDepartment").Text = "财务部";
        Ui.Run(() => Ui.Call(form, "btAddDepartment_Click"), Ui.Ok);
        Assert.Contains("财务部", (string[])Ui.Get<ComboBox>(form, "cmblDepartment").DataSource);
        Insert("王五", "wang", "办公室");
        Insert("李四", "li", "财务部");
        Insert("张三", "wang", "财务部");

        // Filters combine. Department 财务部 gives 李四 and 张三, and adding user wang leaves 张三. Setting
        // the department back to 请选择 brings in both wang rows, and the name 王五 narrows them to
        // one. Clearing the user keeps 王五, so empty text or 请选择 applies no filter.
        Ui.Get<ComboBox>(form, "cmblDepartment").SelectedItem = "财务部";
        Ui.Call(form, "btSearch_Click");
        Assert.Equal(new[] { "李四", "张三", "共计" }, Ui.Listed(grid, 1));
        Ui.Get<TextBox>(form, "txPersonnel").Text = "wang";
        Ui.Call(form, "btSearch_Click");
        Assert.Equal(new[] { "张三", "共计" }, Ui.Listed(grid, 1));
        Ui.Get<ComboBox>(form, "cmblDepartment").SelectedItem = "请选择";
        Ui.Call(form, "btSearch_Click");
        Assert.Equal(new[] { "王五", "张三", "共计" }, Ui.Listed(grid, 1));
        Ui.Get<TextBox>(form, "txName").Text = "王五";
        Ui.Call(form, "btSearch_Click");
        Assert.Equal(new[] { "王五", "共计" }, Ui.Listed(grid, 1));
        Ui.Get<TextBox>(form, "txPersonnel").Text = "";
        Ui.Call(form, "btSearch_Click");
        Assert.Equal(new[] { "王五", "共计" }, Ui.Listed(grid, 1));
    }

    [Fact]
    public void BackupWritesACopyWithTheSameRecordsOrIsCancelled()
    {
        Insert("王五", "wang", "办公室");
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
        Ui.Run(() => Ui.Call(new MainForms(), "btDataBak_Click"), Ui.SaveAs(file), Ui.Ok);
        Assert.Equal("备份成功！", Ui.Shown.Last());
        DataTable copy = new DbObject(file).ExecuteQuery("SELECT USERNAME FROM PERSONNEL", "PERSONNEL").Tables["PERSONNEL"];
        Assert.Equal("王五", copy.Rows.Cast<DataRow>().Single()["USERNAME"]);
        File.Delete(file);

        Ui.Run(() => Ui.Call(form, "btDataBak_Click"), Ui.Cancel, Ui.Ok);
        Assert.Equal("操作已取消！", Ui.Shown.Last());
    }
}
