/*
 * Groups a title with a list of names and can rewrite those names in place with a PrivacyInfo
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LuckyDraw.Model
{
    public class PrizePersonInfo
    {
        public string Title;
        public List<string> PersonList;
        public PrizePersonInfo(string title)
        {
            PersonList = new List<string>();
            Title = title;
        }

        public void PrivacySet(PrivacyInfo privacyInfo)
        {
            // When privacy is off, nothing changes. Otherwise each entry is replaced by its
            // converted form, so a second call converts the converted names again.
            if (privacyInfo.Enabled)
            {
                for (int i = 0; i < PersonList.Count; i++)
                {
                    PersonList[i] = privacyInfo.Convert(PersonList[i]);
                }
            }
        }
    }
}
