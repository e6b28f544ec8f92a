/*
 * Holds a user's id, nickname and photo address as plain settable strings, which the constructor
 * fills.
 */
namespace LuckyDraw.Bll
{
    /// <summary>公众号用户，核心数据结构</summary>
    public class WxUser
    {
        /// <summary>公众号中的ID标记</summary>
        public string OpenId { get; set; }
        /// <summary>用户昵称</summary>
        public string NickName { get; set; }
        /// <summary>用户头像的地址</summary>
        public string Photo { get; set; }

        /// <summary>
        /// The arguments are stored as given, with no null or empty check.
        /// </summary>
        public WxUser(string openId, string nickName, string photo)
        {
            this.OpenId= openId;
            this.NickName = nickName;
            this.Photo = photo;
        }
    }
}
