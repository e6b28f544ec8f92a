namespace LuckyDraw.Model
{
    /// <summary>
    /// The passwords kept in tbUserInfo. An empty AdminPwd means no login is asked.
    /// </summary>
    public class UserInfo
    {
        public string AdminPwd = string.Empty;
        public string UserPwd = string.Empty;
        public bool UserPwdEnabled;
        public UserType UserType;
    }
}
