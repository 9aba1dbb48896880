/*
 * Checks the login dialog that guards the main window and the settings window. Two subclasses
 * expose ShowLogin so that each test can call it directly, while Ui.Login answers the dialog by
 * choosing a user ID, typing a password and pressing OK.
 */
using meterial;
using meterial.config;
using Xunit;

public class LoginTests
{
    private class Main : MainForms
    {
        public bool Login() { return ShowLogin(); }
    }

    private class Admin : admin
    {
        public bool Login() { return ShowLogin(); }
    }

    public LoginTests()
    {
        Ui.Reset();
    }

    [Fact]
    public void MainLoginTakesTheRightPasswordAfterAWrongOneAndStopsOnCancelOrAThirdWrongOne()
    {
        Main main = new Main();
        bool result = false;
        // A wrong password and then the right one are both answered in the same dialog, and the
        // call returns true.
        Ui.Run(() => result = main.Login(), Ui.Login("0", "wrong"), Ui.Login("0", "admin"));
        Assert.True(result);
        // Three failed tries return false without a fourth dialog.
        Ui.Run(() => result = main.Login(), Ui.Login("1", "admin"), Ui.Login("1", ""), Ui.Login("0", "user"));
        Assert.False(result);
        Ui.Run(() => result = main.Login(), Ui.Cancel);
        Assert.False(result);
    }

    [Fact]
    public void SettingsLoginRefusesTheOrdinaryUserAndTakesTheAdministrator()
    {
        Admin admin = new Admin();
        bool result = true;
        // User 1 is refused three times with its own password.
        Ui.Run(() => result = admin.Login(), Ui.Login("1", "user"), Ui.Login("1", "user"), Ui.Login("1", "user"));
        Assert.False(result);
        // After one refusal, the administrator (ID 0) is accepted.
        Ui.Run(() => result = admin.Login(), Ui.Login("1", "user"), Ui.Login("0", "admin"));
        Assert.True(result);
    }
}
