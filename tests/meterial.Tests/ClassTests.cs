/*
 * Tests for the category settings dialog and for adding a category on the ware form. The
 * constructor runs before each test and calls Ui.Reset, so every test starts with the shipped
 * category file, no data file and an empty Ui.Shown. Ui.Run queues the replies for the message
 * boxes a step opens, and Ui.Shown indexes count every box answered since that reset.
 */
using System.Windows.Forms;
using meterial.app;
using meterial.coin;
using meterial.ware;
using Xunit;

public class ClassTests
{
    public ClassTests()
    {
        Ui.Reset();
    }

    [Fact]
    public void ClassConfigRenamesAndDeletesAndRefusesTheStatisticsRow()
    {
        ClassConfig dialog = new ClassConfig("department");
        dialog.Show();
        DataGridView grid = Ui.Get<DataGridView>(dialog, "gridviewClassConfig");
        Assert.Equal("部门设置管理", dialog.Text);
        Assert.Equal("办公室", grid.Rows[0].Cells[1].Value);

        // Saving an edit opens a confirmation and then a result box, so Yes then Ok are queued and
        // Shown[1] holds the result text.
        Ui.Run(() => Ui.Edit(grid, 0, 1, "财务部"), Ui.Yes, Ui.Ok);
        Assert.Equal("修改成功！", Ui.Shown[1]);
        Assert.Equal(new[] { "财务部" }, MeterialFunction.ComltClassInit("s", "department"));

        // Answering No discards the edit; both the cell and the stored list keep the earlier name.
        Ui.Run(() => Ui.Edit(grid, 0, 1, "后勤部"), Ui.No);
        Assert.Equal("财务部", grid.Rows[0].Cells[1].Value);
        Assert.Equal(new[] { "财务部" }, MeterialFunction.ComltClassInit("s", "department"));

        Assert.Equal("共计", grid.Rows[1].Cells["id"].Value);
        // Shown[0] and [1] came from the first edit and Shown[2] from the refused one, so this
        // refusal is Shown[3] and the click below is Shown[4].
        Ui.Run(() => Ui.Edit(grid, 1, 1, "9"), Ui.Ok);
        Ui.Run(() => Ui.Click(dialog, "gridviewClassConfig_CellClick", 1, 2), Ui.Ok);
        Assert.Equal("注意：统计行无法编辑，属无效操作！", Ui.Shown[3]);
        Assert.Equal("注意：统计行无法删除！", Ui.Shown[4]);

        // Deleting the only entry on Yes leaves the grid with one row, the one labelled "共计".
        Ui.Run(() => Ui.Click(dialog, "gridviewClassConfig_CellClick", 0, 2), Ui.Yes);
        Assert.Empty(MeterialFunction.ComltClassInit("s", "department"));
        Assert.Equal(1, grid.Rows.Count);
        dialog.Dispose();
    }

    [Fact]
    public void AddingACategoryListsItAtOnceAndRefusesTheSameNameAgain()
    {
        ware form = new ware();
        form.Show();
        TextBox box = Ui.Get<TextBox>(form, "txClass");
        ComboBox classes = Ui.Get<ComboBox>(form, "cmblClass");

        // A blank name is given no replies, so any message box it opened would fail the Run.
        box.Text = "  ";
        Ui.Run(() => Ui.Call(form, "btClassAdd_Click"));

        box.Text = "电器";
        Ui.Run(() => Ui.Call(form, "btClassAdd_Click"), Ui.Ok);
        Assert.Equal("成功！", Ui.Shown[0]);
        Assert.Equal(new[] { "请选择", "办公用品", "电器" }, (string[])classes.DataSource);

        box.Text = "电器";
        Ui.Run(() => Ui.Call(form, "btClassAdd_Click"), Ui.Ok);
        // Shown[0] was the success box, so the duplicate warning is Shown[1].
        Assert.Contains("已存在", Ui.Shown[1]);
        Assert.Equal(new[] { "办公用品", "电器" }, MeterialFunction.ComltClassInit("s", "ware"));
        form.Dispose();
    }
}
