/*
 * Keeps user accounts in a MySQL-compatible table and binds them to the user grid. RecordUserData
 * is the row type, and its description provider wraps every property so that text written by the
 * grid is converted to the property's type. UserManager opens a fresh connection per call and
 * creates the database, the table and the default administrator on the first call. Each operation
 * is one parameterised statement, and the data methods log exceptions and return false or the rows
 * read so far. Login loads all users and compares account and password in memory with exact,
 * case-sensitive equality.
 */
using MySql.Data.MySqlClient;
using System.ComponentModel;

namespace LB_SmartVisionCommon
{
    /// <summary>
    /// 用户权限（值按下拉框列出的顺序 0..n-1）
    /// </summary>
    public enum UserPermission
    {
        /// <summary>
        /// These are stored in the table as their integers (0, 1, 2), so reordering or inserting
        /// members changes the meaning of rows already saved.
        /// </summary>
        操作员,
        工程师,
        管理员
    }

    /// <summary>
    /// 一条用户记录；属性顺序即表格列顺序：账号、姓名、员工编号、权限（密码不显示）
    /// </summary>
    [TypeDescriptionProvider(typeof(RecordUserDataDescriptionProvider))]
    public class RecordUserData
    {
        [DisplayName("账号")]
        public string EmployeeAccount { get; set; }
        [DisplayName("姓名")]
        public string EmployeeName { get; set; }
        [DisplayName("员工编号")]
        public string EmployeeNumber { get; set; }
        [DisplayName("权限")]
        public UserPermission EmployeePermission { get; set; }
        /// <summary>
        /// The password is hidden from the grid but still filled in by GetAllUsers, which Login
        /// relies on.
        /// </summary>
        [Browsable(false)]
        public string EmployeePassword { get; set; }
    }

    /// <summary>
    /// 表格写回单元格时（用户页把权限列写成下拉框的文字），.NET 的 DataGridView 先按属性的 TypeConverter 转换，
    /// Mono 的 DataGridView 原样写入；这里的属性描述在写入前做同样的转换
    /// </summary>
    internal class RecordUserDataDescriptionProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// Chains to the default provider for object, so the normal reflected descriptors are what
        /// gets wrapped.
        /// </summary>
        public RecordUserDataDescriptionProvider() : base(TypeDescriptor.GetProvider(typeof(object))) { }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            => new Descriptor(base.GetTypeDescriptor(objectType, instance));

        private class Descriptor : CustomTypeDescriptor
        {
            public Descriptor(ICustomTypeDescriptor parent) : base(parent) { }
            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);
            /// <summary>
            /// Every property is wrapped, not only the permission; the wrapper changes nothing but
            /// SetValue.
            /// </summary>
            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
                => new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>()
                    .Select(p => (PropertyDescriptor)new ConvertingProperty(p)).ToArray());
        }

        private class ConvertingProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor inner;
            public ConvertingProperty(PropertyDescriptor inner) : base(inner) { this.inner = inner; }
            public override Type ComponentType => inner.ComponentType;
            public override bool IsReadOnly => inner.IsReadOnly;
            public override Type PropertyType => inner.PropertyType;
            public override bool CanResetValue(object component) => inner.CanResetValue(component);
            public override object GetValue(object component) => inner.GetValue(component);
            public override void ResetValue(object component) => inner.ResetValue(component);
            public override bool ShouldSerializeValue(object component) => inner.ShouldSerializeValue(component);
            /// <summary>
            /// Example: the grid writes the string "工程师" into EmployeePermission, and the enum
            /// converter turns it into UserPermission.工程师 before the real setter runs. String
            /// properties and values that are not strings pass through unchanged.
            /// </summary>
            public override void SetValue(object component, object value)
                => inner.SetValue(component, value is string text && PropertyType != typeof(string) ? inner.Converter.ConvertFromString(text) : value);
        }
    }

    /// <summary>
    /// 用户表（MariaDB 上的 user_pt.users），首次使用时建库建表并加入管理员 admin / admin
    /// </summary>
    public class UserManager
    {
        /// <summary>
        /// Shared instance. Changing ConnectionString after the first successful call does not
        /// rerun database creation.
        /// </summary>
        public static UserManager Instance { get; } = new UserManager();

        /// <summary>
        /// Open appends "Database=" to this text, so it must keep its trailing semicolon.
        /// </summary>
        public string ConnectionString { get; set; } = "Server=localhost;Uid=root;Pwd=root;SslMode=None;AllowPublicKeyRetrieval=True;";
        public const string DatabaseName = "user_pt";
        private bool _initialized;

        /// <summary>
        /// Each call returns a new open connection, which the caller must dispose.
        /// </summary>
        private MySqlConnection Open()
        {
            // Setup repeats until it succeeds once: if it throws, _initialized stays false and the
            // next call tries again.
            if (!_initialized)
            {
                using (var server = new MySqlConnection(ConnectionString))
                {
                    server.Open();
                    new MySqlCommand($"CREATE DATABASE IF NOT EXISTS {DatabaseName} CHARACTER SET utf8mb4", server).ExecuteNonQuery();
                    server.ChangeDatabase(DatabaseName);
                    new MySqlCommand(@"CREATE TABLE IF NOT EXISTS users (
                        EmployeeNumber VARCHAR(64) NOT NULL PRIMARY KEY,
                        EmployeeAccount VARCHAR(64) NOT NULL UNIQUE,
                        EmployeePassword VARCHAR(128) NOT NULL,
                        EmployeeName VARCHAR(64) NOT NULL,
                        EmployeePermission INT NOT NULL)", server).ExecuteNonQuery();
                    // INSERT IGNORE adds the default administrator only when neither its employee
                    // number nor its account is already taken, and existing rows are never
                    // overwritten.
                    new MySqlCommand("INSERT IGNORE INTO users VALUES ('0000', 'admin', 'admin', '管理员', @p)", server)
                    { Parameters = { new MySqlParameter("@p", (int)UserPermission.管理员) } }.ExecuteNonQuery();
                }
                _initialized = true;
            }
            var connection = new MySqlConnection(ConnectionString + $"Database={DatabaseName};");
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Binds all five parameters whatever the statement uses, so one helper serves insert,
        /// update and delete; it returns the affected-row count.
        /// </summary>
        private int Execute(string sql, RecordUserData user)
        {
            using var connection = Open();
            using var command = new MySqlCommand(sql, connection);
            command.Parameters.AddWithValue("@number", user.EmployeeNumber);
            command.Parameters.AddWithValue("@account", user.EmployeeAccount);
            // A null password becomes the empty string, which UpdateUser reads as "keep the stored
            // password".
            command.Parameters.AddWithValue("@password", user.EmployeePassword ?? "");
            command.Parameters.AddWithValue("@name", user.EmployeeName);
            command.Parameters.AddWithValue("@permission", (int)user.EmployeePermission);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// 账号或员工编号已存在时返回 false
        /// </summary>
        public bool AddUser(RecordUserData user)
        {
            try
            {
                // Values follow the table's column order: number, account, password, name,
                // permission. A duplicate key throws and ends in the catch.
                return Execute("INSERT INTO users VALUES (@number, @account, @password, @name, @permission)", user) == 1;
            }
            catch (Exception ex)
            {
                LogHelper.Error("添加用户失败:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 按员工编号更新；密码为空时保留原密码
        /// </summary>
        public bool UpdateUser(RecordUserData user)
        {
            try
            {
                // The employee number is the lookup key and cannot be changed through this call;
                // no matching row gives false.
                return Execute(@"UPDATE users SET EmployeeAccount=@account, EmployeeName=@name, EmployeePermission=@permission,
                    EmployeePassword=IF(@password='', EmployeePassword, @password) WHERE EmployeeNumber=@number", user) == 1;
            }
            catch (Exception ex)
            {
                LogHelper.Error("更新用户失败:" + ex.Message);
                return false;
            }
        }

        public bool DeleteUser(string employeeNumber)
        {
            try
            {
                // Only the number is set; the other parameters are bound as null and the statement
                // does not use them.
                return Execute("DELETE FROM users WHERE EmployeeNumber=@number", new RecordUserData { EmployeeNumber = employeeNumber }) == 1;
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除用户失败:" + ex.Message);
                return false;
            }
        }

        public List<RecordUserData> GetAllUsers()
        {
            var users = new List<RecordUserData>();
            try
            {
                using var connection = Open();
                // The column order here fixes the indexes read below.
                using var reader = new MySqlCommand("SELECT EmployeeAccount, EmployeeName, EmployeeNumber, EmployeePermission, EmployeePassword FROM users ORDER BY EmployeeNumber", connection).ExecuteReader();
                while (reader.Read())
                    users.Add(new RecordUserData
                    {
                        EmployeeAccount = reader.GetString(0),
                        EmployeeName = reader.GetString(1),
                        EmployeeNumber = reader.GetString(2),
                        EmployeePermission = (UserPermission)reader.GetInt32(3),
                        EmployeePassword = reader.GetString(4)
                    });
            }
            catch (Exception ex)
            {
                // On failure the list holds whatever rows were read before the error, possibly
                // none.
                LogHelper.Error("查询用户失败:" + ex.Message);
            }
            return users;
        }

        /// <summary>
        /// 账号与密码都对上时返回该用户，否则 null
        /// </summary>
        public RecordUserData Login(string account, string password)
            => GetAllUsers().FirstOrDefault(u => u.EmployeeAccount == account && u.EmployeePassword == password);
    }
}
