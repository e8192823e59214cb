/*
 * Login dialog kept as a single reusable instance: InstanceLoginandConfirmation returns the live
 * form, or creates a new one if it has been disposed. Login asks UserManager to check the account
 * and password. On success it stores the account in GlobalVar.strUserName, sets correctUser and
 * clears isQuit before closing. A caller reading the flags after the dialog closes can therefore
 * tell a login from a quit.
 */
using LB_SmartVision;
using LB_SmartVisionCommon;

namespace SolmeZaLoginUI
{
    /// <summary>
    /// 登录窗口：账号和密码对照 UserManager 中的用户；关闭窗口即退出
    /// </summary>
    public class MainWindow : Form
    {
        private static MainWindow _instance;
        /// <summary>
        /// Starts true, so closing through the Quit button or the window frame reads as quitting.
        /// </summary>
        public bool isQuit = true;
        public bool correctUser = false;
        internal readonly TextBox txtAccount = new TextBox { Location = new Point(100, 30), Width = 180 };
        internal readonly TextBox txtPassword = new TextBox { Location = new Point(100, 70), Width = 180, UseSystemPasswordChar = true };
        internal readonly Button btnLogin = new Button { Text = "登录", Location = new Point(100, 115), Width = 85 };
        internal readonly Button btnQuit = new Button { Text = "退出", Location = new Point(195, 115), Width = 85 };

        public static MainWindow InstanceLoginandConfirmation()
        {
            if (_instance == null || _instance.IsDisposed) _instance = new MainWindow();
            return _instance;
        }

        private MainWindow()
        {
            Text = "用户登录";
            ClientSize = new Size(320, 165);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Controls.AddRange(new Control[] { new Label { Text = "账号", Location = new Point(30, 33), AutoSize = true }, txtAccount,
                new Label { Text = "密码", Location = new Point(30, 73), AutoSize = true }, txtPassword, btnLogin, btnQuit });
            // Pressing Enter in either box triggers login.
            AcceptButton = btnLogin;
            btnLogin.Click += (s, e) => Login();
            btnQuit.Click += (s, e) => Close();
        }

        internal void Login()
        {
            RecordUserData user = UserManager.Instance.Login(txtAccount.Text, txtPassword.Text);
            if (user == null)
            {
                MessageBox.Show("账号或密码错误,请重新输入!", "登录失败");
                // On failure only the password is cleared; the account stays filled in.
                txtPassword.Clear();
                return;
            }
            GlobalVar.strUserName = user.EmployeeAccount;
            AsyncLogHelper.Info($"用户[{user.EmployeeAccount}]登录");
            correctUser = true;
            isQuit = false;
            Close();
        }

        public void closeLoginFrm()
        {
            Close();
            // Disposed after closing, so the next InstanceLoginandConfirmation call builds a fresh
            // form.
            Dispose();
        }
    }
}
