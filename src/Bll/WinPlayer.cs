/*
 * Reads and writes the winner display's settings in an XML file and assembles the winner lists it
 * shows. LoadBookInfo asks Prize and Persons for winners and packs them into PrizePersonInfo
 * groups: either one untitled group, or one titled group per prize. It also reports the longest
 * name, as picked by LayoutCalc. LoadConfig fills a WinPlayerInfo from three nodes of the file and
 * keeps each default where an attribute is absent. Save writes those values back, and
 * SavePlayerFormLocation rewrites only the window bounds and the autoplay flag. The only instance
 * state is filepath, and each method builds its own XmlPro from it.
 */
namespace LuckyDraw.Bll {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using LuckyDraw.Model;

    public class WinPlayer {
        /// <summary>
        /// Path of the settings file; every method constructs a fresh XmlPro from it, so no XmlPro
        /// instance is kept between calls.
        /// </summary>
        private string filepath = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87692);

        /// <summary>
        /// Title of the placeholder group that LoadBookInfo returns when it built no groups; as a
        /// public static field, any change to it affects every later call.
        /// </summary>
        public static string NoRecordTitle = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87726);

        /// <summary>
        /// Returns the winner groups to display. titleShowType 0 yields at most one untitled group
        /// of the selected winners. Any other value yields one group per prize from GetWinnerPrize,
        /// titled by the format that belongs to that type; an unknown type gets an empty title.
        /// Names pass through PrivacySet with the configured setting. getLongestString receives the
        /// longest of each group's longest name. The list is never empty: when no group was added
        /// it holds one group titled NoRecordTitle with no names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<PrizePersonInfo> LoadBookInfo(bool prizeOrderAsc, PlayerShowWay prizeShowWay, int titleShowType, out string getLongestString) {
            List<string> longestStrings = new List<string>();
            List<PrizePersonInfo> list = new List<PrizePersonInfo>();
            Prize prize = new Prize();
            Persons persons = new Persons();
            // ReduecePrizeCount runs on every path, but its result is only consulted in the
            // titleShowType 0 branch. There a result of zero disables the LastBatch and
            // LastPrizeItem choices.
            bool reduced = prize.ReduecePrizeCount() > 0;
            if (titleShowType == 0) {
                List<string> winners;
                if (reduced && prizeShowWay == PlayerShowWay.LastBatch) {
                    winners = persons.GetLastBatchWinners();
                }
                else if (reduced && prizeShowWay == PlayerShowWay.LastPrizeItem) {
                    winners = persons.GetLastPrizeWinners();
                }
                else {
                    // Reached for All, for other show ways, or when the count was zero. The flag
                    // passed is the inverse of prizeOrderAsc, so prizeOrderAsc true calls
                    // GetWinners(false).
                    winners = persons.GetWinners(!prizeOrderAsc);
                }
                // No group is added for an empty winner list, which lets the method fall through
                // to the NoRecordTitle placeholder. The longest-name entry below is still added
                // either way.
                if (winners.Count > 0) {
                    // Single group with an empty title holding every selected winner in the order
                    // returned.
                    PrizePersonInfo item = new PrizePersonInfo(string.Empty);
                    foreach (string name in winners) {
                        item.PersonList.Add(name);
                    }
                    item.PrivacySet(MainConfigs.Config.PrivacySet);
                    list.Add(item);
                }
                // Records this group's longest name so the final reduction below can compare
                // groups.
                longestStrings.Add(LayoutCalc.GetLongestString(winners));
            }
            else {
                // Every prize returned gets its own group even when it has no winners, so the list
                // can contain title-only groups and the placeholder is then not added.
                foreach (PrizeInfo prizeInfo in prize.GetWinnerPrize(prizeOrderAsc, prizeShowWay)) {
                    List<string> winners;
                    // All and LastPrizeItem read each prize's full winner list; LastBatch, and any
                    // other show way, read only that prize's last batch.
                    if (prizeShowWay == PlayerShowWay.All || prizeShowWay == PlayerShowWay.LastPrizeItem) {
                        winners = persons.GetWinners(prizeInfo.ID);
                    }
                    else {
                        winners = persons.GetLastBatchWinners(prizeInfo.ID);
                    }
                    // Overwrites the prize's count with the number of winners found, so the titles
                    // that show a count reflect this selection. For example, 3 names in the last
                    // batch makes the title show 3.
                    prizeInfo.PrizeCount = winners.Count;
                    string title;
                    // Types 1 to 5 each pick a format and the fields that fill it. Type 1 uses
                    // PrizeItem, PrizeName and PrizeCount; 2 uses item and name; 3 uses item and
                    // count; 4 uses item only; 5 uses count only.
                    switch (titleShowType) {
                        case 1:
                            title = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87076), prizeInfo.PrizeItem, prizeInfo.PrizeName, prizeInfo.PrizeCount);
                            break;
                        case 2:
                            title = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87104), prizeInfo.PrizeItem, prizeInfo.PrizeName);
                            break;
                        case 3:
                            title = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87124), prizeInfo.PrizeItem, prizeInfo.PrizeCount);
                            break;
                        case 4:
                            title = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14730), prizeInfo.PrizeItem);
                            break;
                        case 5:
                            title = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87146), prizeInfo.PrizeCount);
                            break;
                        default:
                            title = string.Empty;
                            break;
                    }
                    PrizePersonInfo item = new PrizePersonInfo(title);
                    // Added before the names are copied; it depends only on the winner list, not
                    // on the item.
                    longestStrings.Add(LayoutCalc.GetLongestString(winners));
                    foreach (string name in winners) {
                        item.PersonList.Add(name);
                    }
                    // Masking is applied after all names are in the group, with the same
                    // configured setting used in the untitled branch.
                    item.PrivacySet(MainConfigs.Config.PrivacySet);
                    list.Add(item);
                }
            }
            if (list.Count == 0) {
                list.Add(new PrizePersonInfo(NoRecordTitle));
            }
            // Overall longest name, reduced from the per-group longest names rather than from
            // every name again.
            getLongestString = LayoutCalc.GetLongestString(longestStrings);
            return list;
        }

        /// <summary>
        /// Builds a WinPlayerInfo with its defaults, then overrides each value found in the
        /// general, title and text nodes. A missing document or node leaves the matching defaults
        /// untouched. On any parse error it shows a message and returns the object as filled so
        /// far. Values set before the bad attribute keep their file values, and the rest keep their
        /// defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WinPlayerInfo LoadConfig() {
            System.Xml.XmlNode node;
            WinPlayerInfo data = new WinPlayerInfo();

            try {
                XmlPro xml = new XmlPro(filepath);
                // No document or no root element: the caller gets pure defaults without any
                // message.
                if (xml.XmlDoc == null || xml.XmlDoc.DocumentElement == null) {
                    return data;
                }
                string attr;
                int x;
                int y;
                int w;
                int h;
                // General node holding playback and window values. The scratch integers x, y, w
                // and h declared above are reused later for unrelated numbers.
                node = xml.XmlDoc.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87158));
                if (node != null) {
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28458))) != null) {
                        // The file holds the interval without IntervalBase. For example, an
                        // attribute of 5 with an IntervalBase of 100 gives an Interval of 105.
                        data.Interval = int.Parse(attr) + data.IntervalBase;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87170))) != null) {
                        data.IntervalPix = int.Parse(attr);
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87196))) != null) {
                        data.AutoPlay = bool.Parse(attr);
                    }
                    attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87216));
                    if (attr != null) {
                        data.PrizeOrderAsc = bool.Parse(attr);
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87246))) != null) {
                        // The stored integer is cast straight to PlayerShowWay with no range
                        // check.
                        data.PrizeShowWay = (PlayerShowWay)int.Parse(attr);
                    }
                    // Each of X, Y, width and height falls back independently to the default
                    // rectangle. A file giving only width 800 yields the default X, Y and height
                    // with a width of 800.
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1088))) != null) {
                        x = int.Parse(attr);
                    }
                    else {
                        x = data.FormRect.X;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1094))) != null) {
                        y = int.Parse(attr);
                    }
                    else {
                        y = data.FormRect.Y;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1100))) != null) {
                        w = int.Parse(attr);
                    }
                    else {
                        w = data.FormRect.Width;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1114))) != null) {
                        h = int.Parse(attr);
                    }
                    else {
                        h = data.FormRect.Height;
                    }
                    // Rectangle is a struct, so FormRect is replaced whole rather than edited
                    // field by field.
                    data.FormRect = new Rectangle(x, y, w, h);
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87274))) != null) {
                        data.WidthPercent = int.Parse(attr);
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87302))) != null) {
                        data.HeightPercent = int.Parse(attr);
                    }
                    // The location offset is read the same way, one coordinate at a time, with
                    // each missing coordinate taken from the default offset.
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87332))) != null) {
                        x = int.Parse(attr);
                    }
                    else {
                        x = data.LocationOffset.X;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87350))) != null) {
                        y = int.Parse(attr);
                    }
                    else {
                        y = data.LocationOffset.Y;
                    }
                    data.LocationOffset = new Point(x, y);
                }
                // Title node holding the title type, the title font, the text colour and the back
                // colour.
                node = xml.XmlDoc.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87368));
                if (node != null) {
                    float size;
                    FontStyle style;
                    string familyName;
                    bool bold;
                    bool italic;
                    bool underline;
                    Font font;
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87390))) != null) {
                        data.TitleType = int.Parse(attr);
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130))) != null) {
                        familyName = attr;
                    }
                    else {
                        // Missing font attributes fall back to the family, size and style flags of
                        // the default title font.
                        familyName = data.TitleFontOriginal.FontFamily.Name;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150))) != null) {
                        size = float.Parse(attr);
                    }
                    else {
                        size = data.TitleFontOriginal.Size;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1192))) != null) {
                        bold = bool.Parse(attr);
                    }
                    else {
                        bold = data.TitleFontOriginal.Bold;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1198))) != null) {
                        italic = bool.Parse(attr);
                    }
                    else {
                        italic = data.TitleFontOriginal.Italic;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1204))) != null) {
                        underline = bool.Parse(attr);
                    }
                    else {
                        underline = data.TitleFontOriginal.Underline;
                    }
                    // Style flags are OR-ed onto Regular. For example, bold true, italic true and
                    // underline false gives Bold | Italic.
                    style = FontStyle.Regular;
                    if (bold) {
                        style |= FontStyle.Bold;
                    }
                    if (underline) {
                        style |= FontStyle.Underline;
                    }
                    if (italic) {
                        style |= FontStyle.Italic;
                    }
                    font = new Font(familyName, size, style);
                    // One Font instance becomes both the original and the current title font.
                    data.TitleFontOriginal = font;
                    data.TitleFont = font;

                    Color color;
                    // Colours are parsed with ColorTranslator.FromHtml, which accepts forms such
                    // as #RRGGBB or a known colour name. Text it cannot parse throws, and the
                    // catch below handles it.
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1590))) != null) {
                        color = ColorTranslator.FromHtml(attr);
                    }
                    else {
                        color = data.TitleColor;
                    }
                    data.TitleColor = color;
                    // The brush is rebuilt from the final colour even when the attribute is
                    // absent, so TitleBrush matches TitleColor after every load of this node.
                    data.TitleBrush = new SolidBrush(data.TitleColor);
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1210))) != null) {
                        color = ColorTranslator.FromHtml(attr);
                    }
                    else {
                        color = data.TitleBackColor;
                    }
                    data.TitleBackColor = color;
                    data.TitleBackBrush = new SolidBrush(data.TitleBackColor);
                }
                // Text node holding the cell font, the colours and the grid metrics. Attribute
                // names repeat those of the title node because each is looked up on its own node.
                node = xml.XmlDoc.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87412));
                if (node != null) {
                    float size;
                    FontStyle style;
                    string familyName;
                    bool bold;
                    bool italic;
                    bool underline;
                    Font font;
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130))) != null) {
                        familyName = attr;
                    }
                    else {
                        // Defaults here come from the text font, not the title font, so the two
                        // sections never borrow each other's values.
                        familyName = data.TextFontOriginal.FontFamily.Name;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150))) != null) {
                        size = float.Parse(attr);
                    }
                    else {
                        size = data.TextFontOriginal.Size;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1192))) != null) {
                        bold = bool.Parse(attr);
                    }
                    else {
                        bold = data.TextFontOriginal.Bold;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1198))) != null) {
                        italic = bool.Parse(attr);
                    }
                    else {
                        italic = data.TextFontOriginal.Italic;
                    }
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1204))) != null) {
                        underline = bool.Parse(attr);
                    }
                    else {
                        underline = data.TextFontOriginal.Underline;
                    }
                    style = FontStyle.Regular;
                    if (bold) {
                        style |= FontStyle.Bold;
                    }
                    if (underline) {
                        style |= FontStyle.Underline;
                    }
                    if (italic) {
                        style |= FontStyle.Italic;
                    }
                    font = new Font(familyName, size, style);
                    data.TextFontOriginal = font;
                    // As with the title, one Font instance serves as both the original and the
                    // current text font.
                    data.TextFont = font;

                    Color color;
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1590))) != null) {
                        color = ColorTranslator.FromHtml(attr);
                    }
                    else {
                        color = data.TextColor;
                    }
                    data.TextColor = color;
                    data.TextBrush = new SolidBrush(data.TextColor);
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87432))) != null) {
                        color = ColorTranslator.FromHtml(attr);
                    }
                    else {
                        color = data.CellBackColor;
                    }
                    data.CellBackColor = color;
                    // x is reused from here on as scratch for each integer setting; every value is
                    // written back to data before the next read.
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87462))) != null) {
                        x = int.Parse(attr);
                    }
                    else {
                        x = data.CellBackOpacity;
                    }
                    data.CellBackOpacity = x;
                    // CellBackBrush is built from CellBackColor alone; CellBackOpacity is kept as
                    // a separate number.
                    data.CellBackBrush = new SolidBrush(data.CellBackColor);
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87496))) != null) {
                        x = int.Parse(attr);
                    }
                    else {
                        x = data.RowPadding;
                    }
                    data.RowPadding = x;
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87520))) != null) {
                        x = int.Parse(attr);
                    }
                    else {
                        x = data.ColPaddingOriginal;
                    }
                    // Column padding and columns each set their Original twin and their current
                    // value to the same number.
                    data.ColPaddingOriginal = x;
                    data.ColPadding = x;
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87544))) != null) {
                        x = int.Parse(attr);
                    }
                    else {
                        x = data.BorderWidth;
                    }
                    data.BorderWidth = x;
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87570))) != null) {
                        color = ColorTranslator.FromHtml(attr);
                    }
                    else {
                        color = data.BorderColor;
                    }
                    data.BorderColor = color;
                    if ((attr = xml.GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87596))) != null) {
                        x = int.Parse(attr);
                    }
                    else {
                        x = data.ColumnsOriginal;
                    }
                    data.ColumnsOriginal = x;
                    data.Columns = x;
                }
            }
            catch (Exception e) {
                // Any exception, such as int.Parse or bool.Parse on malformed text, is shown in a
                // message box, and the partly filled object is returned. The exception never
                // reaches the caller.
                string msg = e.Message;
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87620) + msg);
                return data;
            }
            
            return data;
        }

        /// <summary>
        /// Writes every WinPlayerInfo value into the file's three nodes, creating a node where the
        /// lookup finds none, then saves the file. Returns true on success. Any exception is shown
        /// in a message box and false is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Save(WinPlayerInfo info) {
            try {
                XmlPro xml = new XmlPro(filepath);

                // General node; when the lookup fails, a new node is added and written into
                // instead.
                System.Xml.XmlNode node = xml.XmlDoc.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87650));
                if (node == null) {
                    node = xml.AddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87158));
                }
                // Stored without IntervalBase, which LoadConfig adds back.
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28458), info.Interval - info.IntervalBase);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87170), info.IntervalPix);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87196), info.AutoPlay);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87216), info.PrizeOrderAsc);
                // The enum is stored as its integer, which LoadConfig casts back to PlayerShowWay.
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87246), (int)info.PrizeShowWay);
                // Window bounds are written as four separate attributes, matching the four that
                // LoadConfig reads one by one.
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1088), info.FormRect.X);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1094), info.FormRect.Y);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1100), info.FormRect.Width);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1114), info.FormRect.Height);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87332), info.LocationOffset.X);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87350), info.LocationOffset.Y);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87274), info.WidthPercent);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87302), info.HeightPercent);

                // The title and text nodes are obtained through GetOrAddNode rather than the
                // explicit lookup-then-add used for the general node.
                node = xml.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87368));
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87390), info.TitleType);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130), info.TitleFont.FontFamily.GetName(16));
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150), info.TitleFont.Size);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1192), info.TitleFont.Bold);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1198), info.TitleFont.Italic);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1204), info.TitleFont.Underline);
                // ColorTranslator.ToHtml writes a text form that FromHtml parses back.
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1590), ColorTranslator.ToHtml(info.TitleColor));
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1210), ColorTranslator.ToHtml(info.TitleBackColor));

                node = xml.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87412));
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130), info.TextFont.FontFamily.Name);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150), info.TextFont.Size);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1192), info.TextFont.Bold);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1198), info.TextFont.Italic);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1204), info.TextFont.Underline);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1590), ColorTranslator.ToHtml(info.TextColor));
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87432), ColorTranslator.ToHtml(info.CellBackColor));
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87462), info.CellBackOpacity);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87496), info.RowPadding);
                // The current ColPadding and Columns are written. On load, LoadConfig sets both
                // these and their Original values from the saved numbers.
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87520), info.ColPadding);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87544), info.BorderWidth);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87570), ColorTranslator.ToHtml(info.BorderColor));
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87596), info.Columns);

                // Called once, after every attribute has been set.
                xml.SaveXmlFile();
                return true;
            }
            catch (Exception ex) {
                string message = ex.Message;
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(55206) + message);
                return false;
            }
        }

        /// <summary>
        /// Touches only five attributes of the general node: the rectangle's X and Y, its width,
        /// its height, and the autoplay flag. It then saves the file, and this method leaves other
        /// settings as they are. Returns true on success, or shows the exception's message and
        /// returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SavePlayerFormLocation(Rectangle formRect, bool autoPlay) {
            try {
                XmlPro xml = new XmlPro(filepath);
                // Same node lookup, with the same fallback creation, as in Save.
                System.Xml.XmlNode node = xml.XmlDoc.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87650));
                if (node == null) {
                    node = xml.AddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87158));
                }
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87332), formRect.X);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87350), formRect.Y);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1100), formRect.Width);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1114), formRect.Height);
                xml.ModifyAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87196), autoPlay);
                xml.SaveXmlFile();
                return true;
            }
            catch (Exception ex) {
                string message = ex.Message;
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87666) + message);
                return false;
            }
        }
    }
}
