using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// Downloads the photos of the persons listed in a text, one person a line:
    /// "OpenId,NickName,PhotoUrl". Each photo is saved as OpenId.jpg in the photo folder and set
    /// on the person whose number is the NickName.
    /// </summary>
    public static class DownloadPhotoFromTxt
    {
        /// <summary>
        /// The users in the text; lines with fewer than three fields are skipped.
        /// </summary>
        public static List<WxUser> HandlerDownloadResult(string result)
        {
            List<WxUser> users = new List<WxUser>();
            foreach (string line in result.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = line.Split(',');
                if (fields.Length >= 3)
                {
                    users.Add(new WxUser(fields[0].Trim(), fields[1].Trim(), fields[2].Trim()));
                }
            }
            return users;
        }

        /// <summary>
        /// Downloads the list from the configured address, then its photos (the main window's
        /// download timer runs this on its own thread, so a failure is only logged).
        /// </summary>
        public static void DownloadTxt()
        {
            try
            {
                WebClient c = new WebClient();
                c.Encoding = Encoding.UTF8;
                DownloadPhotos(HandlerDownloadResult(c.DownloadString(new Uri(MainConfigs.Config.DownloadPersonInfo.Url))));
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// Downloads the photos that are not yet in the list; returns how many were saved.
        /// </summary>
        public static int DownloadPhotos(List<WxUser> users)
        {
            Directory.CreateDirectory(Gloable.DataImagePath());
            Persons persons = new Persons();
            WebClient client = new WebClient();
            int count = 0;
            foreach (WxUser user in users)
            {
                string filename = user.OpenId + ".jpg";
                if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || persons.IsExistByPhoto(filename))
                {
                    continue;
                }
                try
                {
                    client.DownloadFile(user.Photo, Gloable.DataImagePath() + filename);
                    persons.AddPhotoForDraraTix(user.NickName, filename);
                    count++;
                }
                catch (Exception ex)
                {
                    LogFile.WriteLog(ex.Message + " " + user.OpenId + " " + user.NickName);
                }
            }
            return count;
        }
    }
}
