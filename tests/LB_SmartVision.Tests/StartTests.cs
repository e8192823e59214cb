/*
 * Drives the singleton login form against the stored user table, checking one refusal and then a
 * successful login. It also checks that both licence dongle calls return false in the test
 * environment.
 */
using LB_SmartVision;
using SolmeZaLoginUI;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// The login dialog against the users in MariaDB, and the licence check.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LoginRefusesAWrongPasswordThenAcceptsTheStoredAccount()
        {
            MainWindow login = MainWindow.InstanceLoginandConfirmation();
            Assert.Same(login, MainWindow.InstanceLoginandConfirmation());
            login.txtAccount.Text = "admin";
            login.txtPassword.Text = "wrong";
            // The wrong password raises exactly one dialog, which is dismissed with OK so that
            // Login can return.
            var messages = MainWindowTests.WithDialogs(login.Login, f => MainWindowTests.Click(f, "OK"));
            Assert.Single(messages);
            Assert.False(login.correctUser);
            Assert.True(login.isQuit);

            login.txtPassword.Text = "admin";   // the account the user table is made with
            login.Login();
            Assert.True(login.correctUser);
            Assert.False(login.isQuit);
            Assert.Equal("admin", GlobalVar.strUserName);
            login.closeLoginFrm();
        }

        [Fact]
        public void LicenceDongleRefuses()
        {
            Assert.False(Tool.Tool.CheckDog());
            Assert.False(Tool.Tool.RegistrationDog());
        }
    }
}
