/*
 * Holds the id, name and password that the login dialog's confirm handler copies in.
 */
namespace meterial.app
{
    /// <summary>
    /// 登录用户，由登录窗口写入
    /// </summary>
    public class User
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string UserID { get; set; }
    }
}
