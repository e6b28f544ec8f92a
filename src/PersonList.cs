/*
 * Collects the PersonNo of each PersonInfo into a new list, keeping input order and duplicates.
 */
using System.Collections.Generic;

namespace LuckyDraw
{
    /// <summary>
    /// 参与抽奖员工Json结构
    /// </summary>
    public class PersonList
    {
        /// <summary>
        /// An empty input gives an empty list, and null PersonNo values are added as they are.
        /// </summary>
        public static List<string> GetPersonNo(List<PersonInfo> personList)
        {
            List<string> persons = new List<string>();
            foreach (var p in personList)
            {
                persons.Add(p.PersonNo);
            }
            return persons;
        }
    }
}
