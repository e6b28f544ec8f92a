/*
 * Holds one person's record for the lucky draw: an ID, a person number, a remark, a privacy
 * number, a group name and a photo path. Each constructor fills a different subset of these
 * fields, and the public properties expose all of them for reading and writing. Identity between
 * two records is decided by the person number alone.
 */
namespace LuckyDraw
{
    /// <summary>
    /// 人员信息类
    /// </summary>
    public class PersonInfo
    {
        /// <summary>
        /// 人员ID
        /// </summary>
        private int _ID;

        /// <summary>
        /// 人员编号
        /// </summary>
        private string _PersonNo;

        /// <summary>
        /// 备注信息
        /// </summary>
        private string _Remark;

        /// <summary>
        /// 查询出来的隐私NO
        /// </summary>
        private string _PrivacyNo;

        /// <summary>
        /// 查询出来的分组名称
        /// </summary>
        private string _GroupName;

        /// <summary>
        /// 照片路径  只用来删除文件使用
        /// </summary>
        private string _Photo;

        #region construction
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_personNo">人员编号</param>
        public PersonInfo(string _personNo)
        {
            // Only the number is set here, so ID stays 0 and the remark, group name and photo stay
            // null until their properties are assigned.
            this._PersonNo = _personNo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_id">ID</param>
        /// <param name="_personNo">人员编号</param>
        public PersonInfo(int _id, string _personNo)
        {
            // Remark, group name and photo are left null by this overload.
            this._ID = _id;
            this._PersonNo = _personNo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_id">ID</param>
        /// <param name="_personNo">人员编号</param>
        /// <param name="_remark">备注信息</param>
        public PersonInfo(int _id, string _personNo, string _remark)
        {
            this._ID = _id;
            this._PersonNo = _personNo;
            this._Remark = _remark;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_id">ID</param>
        /// <param name="_personNo">人员编号</param>
        /// <param name="_remark">备注信息</param>
        /// <param name="_groupName">人员所有组</param>
        public PersonInfo(int _id, string _personNo, string _remark, string _groupName)
        {
            this._ID = _id;
            this._PersonNo = _personNo;
            this._Remark = _remark;
            this._GroupName = _groupName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_id">ID</param>
        /// <param name="_personNo">人员编号</param>
        /// <param name="_remark">备注信息</param>
        /// <param name="_groupName">人员所有组</param>
        public PersonInfo(int _id, string _personNo, string _remark, string _groupName, string _photo)
        {
            this._ID = _id;
            this._PersonNo = _personNo;
            this._Remark = _remark;
            this._GroupName = _groupName;
            this._Photo = _photo;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_personNo">人员编号</param>
        public PersonInfo(string _personNo, string _photo, bool isPhoto)
        {
            // The boolean only selects this overload; ID stays 0 and remark and group name stay
            // null.
            this._PersonNo = _personNo;
            this._Photo = _photo;
        }
        #endregion construction

        #region 属性定义
        /// <summary>
        /// An ID of 0 means it was never supplied, since several constructors leave it at its
        /// default.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string PersonNo
        {
            get { return _PersonNo; }
            set { _PersonNo = value; }
        }

        /// <summary>
        /// No constructor sets this value, so it is null until this setter is called.
        /// </summary>
        public string PrivacyNo
        {
            get { return _PrivacyNo; }
            set { _PrivacyNo = value; }
        }

        public string GroupName
        {
            get { return _GroupName; }
            set { _GroupName = value; }
        }

        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }

        public string Photo
        {
            get { return _Photo; }
            set { _Photo = value; }
        }
        #endregion 属性定义

        /// <summary>
        /// This is an overload, not an override of object.Equals, and the class does not implement
        /// IEquatable, so collection lookups such as List.Contains still compare references.
        /// </summary>
        public bool Equals(PersonInfo obj)
        {
            // Uses string ==, which is ordinal and case-sensitive: "A001" matches "A001" but not
            // "a001", even when the IDs differ. Two null numbers also match, while a null obj
            // throws NullReferenceException.
            return this.PersonNo == obj.PersonNo;
        }
    }
}
