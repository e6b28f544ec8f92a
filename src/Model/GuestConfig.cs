using System;

namespace LuckyDraw.Model
{
    /// <summary>
    /// 存放处理情境下使用的参数
    /// 比如进入特等奖抽奖时不使用报销次数
    /// </summary>
    [Serializable]
    public class GuestConfig
    {
        /// <summary>
        /// How guests are added; the shown code attaches no meaning to the values.
        /// </summary>
        public int AddWay { get; set; }

        /// <summary>
        /// 配置项 (策略参数)
        /// </summary>
        public bool OnlyPersons { get; set; }

        /// <summary>
        /// 最大允许抽奖次数
        /// </summary>
        public int MaxDrawCount { get; set; }

        
        //公式字符串
        public string DrawFormula { get; set; }

        public GuestConfig Clone()
        {
            // MemberwiseClone gives a shallow copy; every field here is a value type or an
            // immutable string, so the copy can be changed without affecting the original.
            return this.MemberwiseClone() as GuestConfig;
        }
    }

}
