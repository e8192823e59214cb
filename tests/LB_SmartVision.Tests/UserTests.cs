/*
 * Tests UserManager's singleton against the stored user table, together with the user management
 * page built on it. Each user gets a random tag in both its employee number and its account, so
 * rows never collide with other runs, and is deleted by employee number afterwards. The page test
 * hosts UserManagementEditPage in a shown form, finds its controls by name and presses the edit
 * and add buttons as a user would.
 */
using LB_SmartVision.Forms.Pages.UserManagementPage;
using LB_SmartVisionCommon;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// Users in MariaDB (user_pt.users, the login's table) through UserManager and the page.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// Both the employee number (T plus the tag) and the account (acc plus the tag) come from
        /// one tag, which the duplicate test relies on.
        /// </summary>
        static RecordUserData NewUser(string tag) => new RecordUserData
        {
            EmployeeNumber = "T" + tag, EmployeeAccount = "acc" + tag, EmployeePassword = "pw",
            EmployeeName = "name", EmployeePermission = UserPermission.工程师
        };

        [Fact]
        public void AddUpdateDeleteAndListThroughUserManager()
        {
            var user = NewUser(Guid.NewGuid().ToString("N").Substring(0, 8));
            Assert.True(UserManager.Instance.AddUser(user));
            Assert.Contains(UserManager.Instance.GetAllUsers(), u => u.EmployeeAccount == user.EmployeeAccount && u.EmployeePermission == UserPermission.工程师);
            Assert.NotNull(UserManager.Instance.Login(user.EmployeeAccount, "pw"));

            user.EmployeeName = "renamed"; user.EmployeePermission = UserPermission.管理员; user.EmployeePassword = "";
            Assert.True(UserManager.Instance.UpdateUser(user));
            var stored = UserManager.Instance.GetAllUsers().Single(u => u.EmployeeNumber == user.EmployeeNumber);
            Assert.Equal(("renamed", UserPermission.管理员, "pw"), (stored.EmployeeName, stored.EmployeePermission, stored.EmployeePassword)); // empty password keeps the old one

            Assert.True(UserManager.Instance.DeleteUser(user.EmployeeNumber));
            Assert.DoesNotContain(UserManager.Instance.GetAllUsers(), u => u.EmployeeNumber == user.EmployeeNumber);
            // Once the account is deleted, Login returns null for it.
            Assert.Null(UserManager.Instance.Login(user.EmployeeAccount, "pw"));
        }

        [Fact]
        public void DuplicateAccountOrEmployeeNumberIsRefused()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(UserManager.Instance.AddUser(NewUser(tag)));
            try
            {
                // Each variant keeps one key of the stored user, the same number with a new
                // account or the same account with a new number, and AddUser refuses both.
                var sameNumber = NewUser(tag); sameNumber.EmployeeAccount += "x";
                var sameAccount = NewUser(tag); sameAccount.EmployeeNumber += "x";
                Assert.False(UserManager.Instance.AddUser(sameNumber));
                Assert.False(UserManager.Instance.AddUser(sameAccount));
            }
            finally { UserManager.Instance.DeleteUser("T" + tag); }
        }

        [Fact]
        public void PageListsUsersInItsColumnOrderAndSavesAnEdit()
        {
            var user = NewUser(Guid.NewGuid().ToString("N").Substring(0, 8));
            var added = NewUser(Guid.NewGuid().ToString("N").Substring(0, 8));
            // The user is added before the page is built, so the first search lists it.
            UserManager.Instance.AddUser(user);
            var page = new UserManagementEditPage { Dock = DockStyle.Fill };
            using var form = new Form { Size = new Size(1000, 700) };
            form.Controls.Add(page);
            form.Show();
            try
            {
                // Searches the page recursively and expects exactly one control with that name.
                T Find<T>(string name) where T : Control => (T)page.Controls.Find(name, true).Single();
                var grid = Find<DataGridView>("dataGridViewUM");
                Find<Button>("btnFind").PerformClick();
                // The columns are account, name, employee number and permission, so Cells[2] below
                // holds the employee number.
                Assert.Equal(new[] { "账号", "姓名", "员工编号", "权限" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == user.EmployeeNumber);
                grid.ClearSelection();
                row.Selected = true;

                Find<Button>("btnEdit").PerformClick(); // 修改: the row goes into the text boxes
                Assert.Equal(user.EmployeeAccount, Find<TextBox>("textBoxUsername").Text);
                Find<TextBox>("textBoxName").Text = "edited";
                // The combo index is taken from the enum value, so the items must follow
                // UserPermission's order.
                Find<ComboBox>("comboBoxPermission").SelectedIndex = (int)UserPermission.操作员;
                Find<Button>("btnEdit").PerformClick(); // 完成

                var stored = UserManager.Instance.GetAllUsers().Single(u => u.EmployeeNumber == user.EmployeeNumber);
                Assert.Equal(("edited", UserPermission.操作员), (stored.EmployeeName, stored.EmployeePermission));
                // After saving, the button caption returns to 修改, ready for the next edit.
                Assert.Equal("修改", Find<Button>("btnEdit").Text);

                // This account is acc plus the employee number, not NewUser's acc plus the tag;
                // only the employee number is used to find and delete this user.
                Find<TextBox>("textBoxUsername").Text = "acc" + added.EmployeeNumber; // 添加 shows the new user in the grid
                Find<TextBox>("textBoxPassword").Text = "pw";
                Find<TextBox>("textBoxName").Text = "new";
                Find<TextBox>("textBoxEmployeeID").Text = added.EmployeeNumber;
                Find<Button>("btnAdd").PerformClick();
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == added.EmployeeNumber);
            }
            finally
            {
                // Both deletes run even when an assert fails, and their results are ignored.
                UserManager.Instance.DeleteUser(user.EmployeeNumber);
                UserManager.Instance.DeleteUser(added.EmployeeNumber);
            }
        }
    }
}
