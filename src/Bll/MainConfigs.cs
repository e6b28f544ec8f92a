/*
 * Loads the lucky-draw settings from an XML configuration file into the shared static Config
 * object, and writes selected groups of them back. LoadConfigInfo has to run first: it rebuilds
 * the file from a built-in XML string when the file is missing, keeps the loaded document in
 * XmlDoc, then reads each section in its own try block. A failure in one section shows a message
 * box and the later sections still load. The save methods edit that shared document, except the
 * download-person settings, which live in a separate file handled through XmlPro. Where an
 * attribute is absent, many settings keep the value Config already holds, so ConfigInfo's initial
 * values act as defaults.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LuckyDraw.Model;

namespace LuckyDraw.Bll
{
    public class MainConfigs
    {
        #region 类变量
        /// <summary>
        /// Name of a child element under the document element that holds the general window and
        /// behaviour attributes. It is not the name of the document element itself.
        /// </summary>
        public const string rootName = "config";
        /// <summary>
        /// Shared document, set only by a successful LoadConfigInfo. Every save method except
        /// SaveDownloadPersonInfo dereferences it, so calling them before a load throws, and the
        /// exception is reported in their message box.
        /// </summary>
        public static XmlDocument XmlDoc = null;
        /// <summary>
        /// Shared settings object. Values from the XML overwrite its fields in place, and
        /// attributes that are not present keep whatever it already holds.
        /// </summary>
        public static ConfigInfo Config = new ConfigInfo();
     
        #endregion
        #region 功能函数
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadConfigInfo()
        {
            // Set first, so that the existence check and Restore's save both run against the
            // configuration path.
            XmlHelper.FileName = PageConstants.CONFIG_PATH;
            if (!File.Exists(XmlHelper.GetFilePath()))
            {
                // Recreates the file from the built-in XML when it is missing. The Load call below
                // then reads that restored file.
                Restore();
            }
            if (XmlHelper.Load(PageConstants.CONFIG_PATH))
            {
                XmlDoc = XmlHelper.Document;
            }
            else
            {
                // On a failed load the method returns here, before any section is read, so Config
                // keeps all of its prior values.
                MessageBox.Show("系统配置被意外破坏,系统将还原至出厂设置！");

                return;
            }

            XmlElement rootNode = XmlHelper.Document.DocumentElement;
            XmlNode node;
            string tempString;

            // Each section has its own try block. If a parse fails partway through a block, the
            // fields already assigned in that block keep their new values, the rest keep their old
            // ones, and the later blocks still run.
            try
            {
                System.Xml.XmlNode UI_Node = rootNode.SelectSingleNode("UI");
                int p;

                if (UI_Node != null)
                {
                    node = UI_Node.SelectSingleNode("BeforeBgFile");
                    // A null result from XmlHelper is turned into an empty string, so these file
                    // and music paths are never null after a load.
                    tempString = XmlHelper.GetAttribute(node, string.Empty);

                    Config.BeforeBgFile = (tempString == null) ? string.Empty : tempString;

                    node = UI_Node.SelectSingleNode("DrawingBgFile");
                    tempString = XmlHelper.GetAttribute(node, string.Empty);

                    Config.DrawingBgFile = (tempString == null) ? string.Empty : tempString;

                    // The layout is stored as the integer value of ImageSizeMode, the same form
                    // SaveConfigInfo writes. Text that is not an integer throws and ends the UI
                    // section.
                    Config.DrawingBgLayout = (ImageSizeMode)int.Parse(XmlHelper.GetString(node, "DrawingBg", ((int)Config.DrawingBgLayout).ToString()));

                    node = UI_Node.SelectSingleNode("BackMusic");
                    tempString = XmlHelper.GetAttribute(node, string.Empty);

                    Config.BackMusic = (tempString == null) ? string.Empty : tempString;

                    node = UI_Node.SelectSingleNode("WinMusic");
                    tempString = XmlHelper.GetAttribute(node, string.Empty);

                    Config.WinMusic = (tempString == null) ? string.Empty : tempString;

                    node = UI_Node.SelectSingleNode("CustomMusic");
                    tempString = XmlHelper.GetAttribute(node, string.Empty);

                    Config.CustomMusic = (tempString == null) ? string.Empty : tempString;
                }

                node = rootNode.SelectSingleNode("DrawingDelay");
                if (node != null)
                {
                    tempString = XmlHelper.GetAttribute(node, "SecondsInterval");
                    // Unlike the general section below, an absent attribute here resets the value
                    // to 0 or false rather than keeping the current one.
                    Config.DrawDelay = (tempString == null) ? 0 : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "CountDown");
                    Config.CountDown = (tempString == null) ? false : bool.Parse(tempString);
                }

                // A missing general node skips every window setting, leaving them at their current
                // values. bool.Parse ignores case, so "True" and "false" both work, and any other
                // text throws.
                node = rootNode.SelectSingleNode(rootName);
                if (node != null)
                {
                    tempString = XmlHelper.GetAttribute(node, "ShowCursor");
                    Config.ShowCursor = (tempString == null) ? Config.ShowCursor : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "IsFirstRunApp");
                    Config.IsFirstRunApp = (tempString == null) ? Config.IsFirstRunApp : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "MainMenuAutoHide");
                    Config.MainMenuAutoHide = (tempString == null) ? Config.MainMenuAutoHide : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "RightMenu");
                    Config.RightMenu = (tempString == null) ? Config.RightMenu : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "EnterWelcome");
                    Config.EnterWelcome = (tempString == null) ? Config.EnterWelcome : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "FullScreen");
                    Config.FullScreen = (tempString == null) ? Config.FullScreen : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "ScreenWidth");
                    Config.ScreenWidth = (tempString == null) ? Config.ScreenWidth : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "ScreenHeight");
                    Config.ScreenHeight = (tempString == null) ? Config.ScreenHeight : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "FormBorder");
                    Config.FormBorder = (tempString == null) ? Config.FormBorder : bool.Parse(tempString);

                    //Logger
                    tempString = XmlHelper.GetAttribute(node, "WinLogger");
                    Config.WinLogger = (tempString == null) ? Config.WinLogger : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "Width");
                    // Width is held in p until Height is read, because Size has to be rebuilt as a
                    // whole. For example, Width="800" with no Height gives Size(800, the current
                    // Height).
                    p = (tempString == null) ? Config.FormSize.Width : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "Height");
                    Config.FormSize = new System.Drawing.Size(p, (tempString == null) ? Config.FormSize.Height : int.Parse(tempString));

                    tempString = XmlHelper.GetAttribute(node, "X");
                    // Same pattern for the location. X="10" with Y="20" gives Point(10, 20).
                    p = (tempString == null) ? Config.FormLocation.X : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "Y");
                    Config.FormLocation = new System.Drawing.Point(p, (tempString == null) ? Config.FormLocation.Y : int.Parse(tempString));

                    tempString = XmlHelper.GetAttribute(node, "BackRGBColor");
                    // ColorTranslator.FromHtml accepts forms such as "#FF0000" or a known colour
                    // name, which matches what ToHtml writes in SaveConfigInfo.
                    Config.BackColor = (tempString == null) ? Config.BackColor : ColorTranslator.FromHtml(tempString);
                }

                XmlNode Photo_Node = rootNode.SelectSingleNode("Photo");

                if (Photo_Node != null)
                {
                    tempString = XmlHelper.GetAttribute(Photo_Node, "Enabled");
                    Config.IsPhotoDraw = (tempString == null) ? Config.IsPhotoDraw : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(Photo_Node, "Width");
                    Config.PhotoInfo.Width = (tempString == null) ? Config.PhotoInfo.Width : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(Photo_Node, "Height");
                    Config.PhotoInfo.Height = (tempString == null) ? Config.PhotoInfo.Height : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(Photo_Node, "NameVisible");
                    Config.PhotoInfo.NameVisible = (tempString == null) ? Config.PhotoInfo.NameVisible : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(Photo_Node, "NameMarginTop");
                    Config.PhotoInfo.NameMarginTop = (tempString == null) ? Config.PhotoInfo.NameMarginTop : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(Photo_Node, "MinWidthEnable");
                    Config.PhotoInfo.MinWidthEnable = (tempString == null) ? Config.PhotoInfo.MinWidthEnable : bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(Photo_Node, "MinWidth");
                    Config.PhotoInfo.MinWidth = (tempString == null) ? Config.PhotoInfo.MinWidth : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(Photo_Node, "SizeMode");
                    // This is the only check here that uses IsNullOrEmpty, so an empty SizeMode
                    // attribute also keeps the current mode instead of throwing.
                    Config.PhotoInfo.SizeMode = (ImageSizeMode)(string.IsNullOrEmpty(tempString) ? ((int)Config.PhotoInfo.SizeMode) : int.Parse(tempString));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("装载基本配置信息时遇到意外错误,详细信息:\r\n" + ex.Message);
            }

            try
            {

                node = rootNode.SelectSingleNode("ShortKey");
                if (node != null)
                {
                    //快捷键开始
                    tempString = XmlHelper.GetAttribute(node, "StartDraw");
                    // Enum.IsDefined with a string is case-sensitive and matches only single
                    // defined names. "F5" is accepted, but "f5" or a combination such as "Control,
                    // F5" fails the check and keeps the current key, even though Parse is called
                    // with ignoreCase. The same rule applies to every shortcut below.
                    Config.ShortKey.StartDrawKey = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.StartDrawKey;

                    //快捷键结束

                    tempString = XmlHelper.GetAttribute(node, "StopDraw");

                    Config.ShortKey.StopDrawKey = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.StopDrawKey;


                    tempString = XmlHelper.GetAttribute(node, "CeremonyMusic");

                    Config.ShortKey.CeremonyMusic = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.CeremonyMusic;

                    tempString = XmlHelper.GetAttribute(node, "ConfigSet");

                    Config.ShortKey.ConfigSet = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.ConfigSet;

                    tempString = XmlHelper.GetAttribute(node, "PersonList");

                    Config.ShortKey.PersonList = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.PersonList;


                    tempString = XmlHelper.GetAttribute(node, "PrizeList");

                    Config.ShortKey.PrizeList = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.PrizeList;

                    tempString = XmlHelper.GetAttribute(node, "WinnerList");

                    Config.ShortKey.WinnerList = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.WinnerList;

                    tempString = XmlHelper.GetAttribute(node, "PlayWinner");

                    Config.ShortKey.PlayWinner = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.PlayWinner;

                    tempString = XmlHelper.GetAttribute(node, "PreviewPrize");

                    Config.ShortKey.PreviewPrize = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.PreviewPrize;

                    tempString = XmlHelper.GetAttribute(node, "Welcome");

                    Config.ShortKey.Welcome = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.Welcome;


                    tempString = XmlHelper.GetAttribute(node, "Abstain");

                    // The attribute is named "Abstain", but it fills the AbstainPrize field.
                    Config.ShortKey.AbstainPrize = (tempString != null) && Enum.IsDefined(typeof(Keys), tempString) ? (Keys)Enum.Parse(typeof(Keys), tempString, true) : Config.ShortKey.AbstainPrize;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("装载快捷方式信息时遇到意外错误,详细信息:\r\n" + ex.Message);
            }

            try
            {

                node = rootNode.SelectSingleNode("PrivacySet");

                if (node != null)
                {
                    // The attribute name "Enbaled" must match what is written elsewhere;
                    // SaveDownloadPersonInfo writes the same spelling for its section. An absent
                    // attribute means disabled.
                    tempString = XmlHelper.GetAttribute(node, "Enbaled");
                    Config.PrivacySet.Enabled = (tempString != null) && bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "Position");
                    // Negative or zero positions clamp to 0. "4" gives 4, "-3" gives 0, and an
                    // absent attribute gives 0. The string is parsed twice.
                    Config.PrivacySet.StartPosition = tempString == null ? 0 : int.Parse(tempString) > 0 ? int.Parse(tempString) : 0;

                    tempString = XmlHelper.GetAttribute(node, "Counts");
                    Config.PrivacySet.Counts = tempString == null ? 0 : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "Char");
                    // Only the first character is used: "#x" gives '#'. An absent or empty
                    // attribute falls back to '*'.
                    Config.PrivacySet.PrivacyChar = tempString == null ? '*' : tempString.Length > 0 ? tempString.ToCharArray()[0] : '*';
                }

            }
            catch (Exception ex2)
            {
                MessageBox.Show("系统装载隐私配置信息时遇到意外错误,详细信息:\r\n" + ex2.Message);
            }



            //加载中奖信息打印配置
            try
            {
                // XmlDoc was assigned from XmlHelper.Document at load, so this is the same
                // document that rootNode belongs to.
                node = XmlDoc.DocumentElement.SelectSingleNode("PrintConfig");

                if (node != null)
                {
                    tempString = XmlHelper.GetAttribute(node, "Enbaled");
                    Config.PrintInfo.Enabled = (tempString != null) && bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "Font");
                    string fontName = (tempString == null) ? "宋体" : tempString;

                    tempString = XmlHelper.GetAttribute(node, "Size");
                    // The font is always rebuilt whenever the node exists. Without attributes, it
                    // uses the literal default font name at size 11.
                    Config.PrintInfo.Font = new Font(fontName, (tempString == null) ? 11f : float.Parse(tempString));

                    tempString = XmlHelper.GetAttribute(node, "Columns");
                    Config.PrintInfo.Columns = tempString == null ? Config.PrintInfo.Columns : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "PrintCount");
                    // An absent PrintCount resets to 1, while Columns and the column names keep
                    // their current values.
                    Config.PrintInfo.PrintCount = tempString == null ? 1 : int.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "Column2Name");
                    Config.PrintInfo.Column2Name = tempString == null ? Config.PrintInfo.Column2Name : tempString;

                    tempString = XmlHelper.GetAttribute(node, "Column3Name");
                    Config.PrintInfo.Column3Name = tempString == null ? Config.PrintInfo.Column3Name : tempString;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载打印设置信息时发生错误,详细信息:\r\n" + ex.Message);
            }

            //中奖信息导出配置
            try
            {


                node = rootNode.SelectSingleNode("ExportSet");

                if (node != null)
                {
                    tempString = XmlHelper.GetAttribute(node, "Enbaled");
                    Config.ExportInfo.Enabled = (tempString != null) && bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "ExportPath");
                    // An absent path becomes an empty string rather than keeping the previous
                    // value.
                    Config.ExportInfo.FilePath = tempString == null ? string.Empty : tempString;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载导出设置信息时发生错误,详细信息:\r\n" + ex.Message);
            }

            //抽奖人员url设置信息
            try
            {


                // This section is read from the separate DB_CONFIG_PATH file, not from the main
                // configuration document, which is the same file SaveDownloadPersonInfo writes.
                node = new XmlPro(PageConstants.DB_CONFIG_PATH).XmlDoc.DocumentElement.SelectSingleNode("DownloadPersonSet");

                if (node != null)
                {
                    tempString = XmlHelper.GetAttribute(node, "Enbaled");
                    Config.DownloadPersonInfo.Enabled = (tempString != null) && bool.Parse(tempString);

                    tempString = XmlHelper.GetAttribute(node, "SecondsInterval");
                    // The interval clamps to 0 when it is not positive, in the same way as the
                    // privacy position: "30" gives 30 and "-5" gives 0.
                    Config.DownloadPersonInfo.Interval = tempString == null ? 0 : int.Parse(tempString) > 0 ? int.Parse(tempString) : 0;

                    tempString = XmlHelper.GetAttribute(node, "Url");
                    Config.DownloadPersonInfo.Url = tempString == null ? string.Empty : tempString;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载抽奖人员url设置信息时发生错误,详细信息:\r\n" + ex.Message);
            }
        }

        #region 保存基本系统配置信息

        /// <summary>
        /// 保存系统配置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveConfigInfo()
        {
            // Updates the UI node and the background colour in the in-memory shared document. This
            // method does not itself call XmlHelper.Save.
            try
            {
                XmlDocument xmlDoc = XmlDoc;

                XmlNode node = XmlDoc.DocumentElement.SelectSingleNode("UI");

                if (node == null)
                {
                    // When the UI node is absent, it is created through XmlHelper so the attribute
                    // writes that follow have a target.
                    node = XmlHelper.AddNode("UI");
                }

                XmlHelper.SetNodeAttribute(node, "BeforeBgFile", string.Empty, Config.BeforeBgFile);

                XmlHelper.SetNodeAttribute(node, "DrawingBgFile", string.Empty, Config.DrawingBgFile);

                // Writes the layout as an integer under the DrawingBgFile node, which is the node
                // and attribute LoadConfigInfo reads it back from.
                XmlHelper.SetNodeAttribute(node, "DrawingBgFile", "DrawingBg", (int)Config.DrawingBgLayout);

                XmlHelper.SetNodeAttribute(node, "BackMusic", string.Empty, Config.BackMusic);

                XmlHelper.SetNodeAttribute(node, "WinMusic", string.Empty, Config.WinMusic);

                XmlHelper.SetNodeAttribute(node, "CustomMusic", string.Empty, Config.CustomMusic);

                // Only BackRGBColor is written to the general node here. The other window
                // attributes are left as they are in the document.
                XmlNode node5 = xmlDoc.DocumentElement.SelectSingleNode(rootName);

                if (node5 == null)
                {
                    node5 = XmlHelper.AddNode(rootName);
                }

                // ToHtml produces "#RRGGBB" or a known colour name, and FromHtml reverses either
                // form on the next load.
                XmlHelper.SetAttribute(node5, "BackRGBColor", ColorTranslator.ToHtml(Config.BackColor));

            }
            catch (Exception ex)
            {
                MessageBox.Show("保存基本配置信息时遇到意外错误,详细信息:\r\n" + ex.Message);

            }

        }

        /// <summary>
        /// 保存基本界面基本配置信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveBaseConfigInfo()
        {
            // Persists only IsFirstRunApp, then saves through XmlHelper. Any pending in-memory
            // edits to the shared document are written out as well.
            try
            {
                XmlDocument xmlDoc = XmlDoc;
                XmlNode rootNode = xmlDoc.DocumentElement;
                XmlNode Base_Node = rootNode.SelectSingleNode(rootName);

                if (Base_Node == null)
                {
                    Base_Node = XmlHelper.AddNode(rootName);
                }

                XmlHelper.SetAttribute(Base_Node, "IsFirstRunApp", Config.IsFirstRunApp);

                XmlHelper.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存基本配置信息时遇到意外错误,详细信息:\r\n" + ex.Message);
            }
        }


        /// <summary>
        /// 保存照片显示信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SavePhotoInfo()
        {
            try
            {
                XmlDocument xmlDoc = XmlDoc;
                XmlElement rootNode = xmlDoc.DocumentElement;
                // The section is created when absent so that a first save works on a file that has
                // no Photo node.
                XmlNode Photo_Node = rootNode.SelectSingleNode("Photo");

                if (Photo_Node == null)
                {
                    Photo_Node = XmlHelper.AddNode("Photo");
                }

                // SizeMode is read at load but is not written here, so its stored value stays
                // unchanged.
                XmlHelper.SetAttribute(Photo_Node, "Enabled", Config.IsPhotoDraw);

                XmlHelper.SetAttribute(Photo_Node, "Width", Config.PhotoInfo.Width);

                XmlHelper.SetAttribute(Photo_Node, "Height", Config.PhotoInfo.Height);

                XmlHelper.SetAttribute(Photo_Node, "NameVisible", Config.PhotoInfo.NameVisible);

                XmlHelper.SetAttribute(Photo_Node, "NameMarginTop", Config.PhotoInfo.NameMarginTop);

                XmlHelper.SetAttribute(Photo_Node, "MinWidthEnable", Config.PhotoInfo.MinWidthEnable);

                XmlHelper.SetAttribute(Photo_Node, "MinWidth", Config.PhotoInfo.MinWidth);

                // The save happens inside the try block, so a write failure is shown in the
                // message box instead of propagating to the caller.
                XmlHelper.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存基本配置信息时遇到意外错误,详细信息:\r\n" + ex.Message);
            }
        }



        /// <summary>
        /// 保存抽奖人员url设置信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveDownloadPersonInfo(DownloadPersonInfo info)
        {
            try
            {
                // Opens the separate download settings file. It does not touch XmlDoc or
                // XmlHelper's document.
                XmlPro xmlPro = new XmlPro(PageConstants.DB_CONFIG_PATH);

                XmlDocument xmlDoc = xmlPro.XmlDoc;

                XmlNode DownloadPersonSet_Node = xmlDoc.DocumentElement.SelectSingleNode("DownloadPersonSet");

                if (DownloadPersonSet_Node == null)
                {
                    DownloadPersonSet_Node = xmlPro.AddNode("DownloadPersonSet");
                }

                // Uses the same "Enbaled" attribute name that LoadConfigInfo reads.
                xmlPro.ModifyAttr(DownloadPersonSet_Node, "Enbaled", info.Enabled);

                xmlPro.ModifyAttr(DownloadPersonSet_Node, "SecondsInterval", info.Interval);

                xmlPro.ModifyAttr(DownloadPersonSet_Node, "Url", info.Url);

                xmlPro.SaveXmlFile();

                // Config is updated only after SaveXmlFile returns, so a failed write leaves the
                // previous download settings in memory.
                Config.DownloadPersonInfo = info;
            }
            catch(Exception ex)
            {
                MessageBox.Show("保存基本配置信息时遇到意外错误,详细信息:\r\n" + ex.Message);
            }
        }
        #endregion

        #region 储存基本系统配置信息
        /// <summary>
        /// 系统还原
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Restore()
        {
            // Replaces XmlHelper's document with one parsed from the built-in XML string and saves
            // it, overwriting the current configuration file.
            string strXml = PageConstants.XML_STRING;

            try
            {
                System.IO.TextReader txtReader = new StringReader(strXml);

                XmlHelper.Document = new XmlDocument();

                XmlHelper.Document.Load(txtReader);

                XmlHelper.Save();
            }
            catch (System.Exception ex)
            {
                // Errors here are only logged, not shown. When called from LoadConfigInfo, the
                // Load that follows then reports any failure through its own message.
                LogFile.WriteLog(ex);
            }
        }
        #endregion

        #endregion 基本功能
    }
}
