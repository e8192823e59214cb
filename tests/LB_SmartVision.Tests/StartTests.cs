using LB_SmartVision;
using LB_SmartVisionCommon;
using SolmeZaLoginUI;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// J1: the login dialog against the users in MariaDB, and the licence check.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LoginAcceptsStoredAccountAndRefusesWrongPassword()
        {
            UserManager.Instance.GetAllUsers(); // creates user_pt.users with admin/admin on first use
            Assert.NotNull(UserManager.Instance.Login("admin", "admin"));
            Assert.Null(UserManager.Instance.Login("admin", "wrong"));
            Assert.Null(UserManager.Instance.Login("nobody", "admin"));
        }

        [Fact]
        public void LicenceDongleRefuses()
        {
            Assert.False(Tool.Tool.CheckDog());
            Assert.False(Tool.Tool.RegistrationDog());
        }
    }
}
