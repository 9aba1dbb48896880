/*
 * Logs in to the main window, presses its buttons, including some twice, and checks that each
 * window is open only once. It then compares log.txt, which is written beside the executable,
 * against the expected lines. The log is deleted first so that only this test's lines are counted.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using meterial;
using meterial.coin;
using meterial.config;
using meterial.ware;
using Xunit;

public class MainTests
{
    [Fact]
    public void TheButtonsOpenTheirWindowsOnceAndLogEachOpeningAndClosingUnderTheUsersName()
    {
        Ui.Reset();
        string log = Path.Combine(Application.StartupPath, "log.txt");
        File.Delete(log);
        MainForms main = new MainForms();
        // Showing the main window opens the login dialog.
        Ui.Run(() => main.Show(), Ui.Login("0", "admin"));
        Ui.Run(() =>
        {
            Ui.Call(main, "btCoin_Click");
            Ui.Call(main, "btWare_Click");
            Ui.Call(main, "btConfig_Click");
            Ui.Call(main, "btConfig_Click");
            Ui.Call(main, "btCoin_Click");
            Ui.Call(main, "menuWareCofig_Click");
        }, Ui.Cancel, Ui.Login("0", "admin"));
        // Single() fails if a repeated click opened a second coin or ware window. For admin, only
        // the window that was not disposed is counted.
        Form[] opened = { Application.OpenForms.OfType<coin>().Single(), Application.OpenForms.OfType<ware>().Single(), Application.OpenForms.OfType<admin>().Single(form => !form.IsDisposed) };
        string[] lines = { "LOGIN", "LOGIN", "LOGIN", "EXIT SYSTEM", "LOGIN" };
        // The first 20 characters of each log line are skipped. The rest is the user name and the
        // action.
        Assert.Equal(lines.Select(line => "管 理 员 " + line), File.ReadAllLines(log).Select(line => line.Substring(20)));

        // Closing the coin window adds a sixth line, an exit.
        opened[0].Close();
        Assert.Equal("管 理 员 EXIT SYSTEM", File.ReadAllLines(log).Last().Substring(20));
        Assert.Equal(6, File.ReadAllLines(log).Length);
        foreach (Form form in opened.Skip(1).Concat(new Form[] { main })) form.Dispose();
    }
}
