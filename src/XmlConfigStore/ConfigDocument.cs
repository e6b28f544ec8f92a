/*
 * Keeps one XML configuration document in static state, loads it from a file beside the
 * executable, and provides get-or-create helpers for elements and attributes plus typed readers
 * for attribute values. The static constructor reads the file name and calls LoadDocument, so the
 * document exists before any member is first used. OpenFile switches files and reloads, and
 * SaveDocument writes the in-memory tree back to the current path. Most helpers work below the
 * root element: callers fetch or add a child of the root with SelectOrAddRootElement, set
 * attributes or text on it, then call SaveDocument. A file that exists but fails to parse is
 * marked, and saving over it is refused until another load clears the mark.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace XmlConfigStore
{
    /// <summary>
    /// All members are static and share XmlDoc, so a change made by one caller is seen by every
    /// other caller. Changes reach disk only through SaveDocument.
    /// </summary>
    internal class ConfigDocument
    {
        private static string GongNengKaiGuanFieName;                       //配置文件名称
        /// <summary>
        /// Static field initializers run before the static constructor body, so this name is ready
        /// when the constructor calls LoadDocument. It names the root element created for a missing
        /// or unparsable file.
        /// </summary>
        private static string GaoJiXMLKeyName = hcxWtx1P3NqKgrq9Ou.xN27iEP6xhIp4Msa3s.sNXPxIwuO0(6314); //键名称
        /// <summary>
        /// The single document that every helper reads and edits; each LoadDocument call and
        /// SetDocument replace it.
        /// </summary>
        private static XmlDocument XmlDoc = null;
        /// <summary>
        /// Path of the file whose last load failed to parse, compared case-insensitively in
        /// SaveDocument; null when the last load hit no parse error.
        /// </summary>
        private static string UnreadableFilePath = null;

        /// <summary>
        /// Runs once, before the first use of any member. The status returned by LoadDocument is
        /// dropped here, so a failed first load is visible only in the log.
        /// </summary>
        static ConfigDocument()
        {
            GongNengKaiGuanFieName = hcxWtx1P3NqKgrq9Ou.xN27iEP6xhIp4Msa3s.sNXPxIwuO0(6294);
            LoadDocument();
        }

        /// <summary>
        /// xml的文档文件
        /// </summary>
        public static XmlDocument GetDocument()
        {
            return ConfigDocument.XmlDoc;
        }

        /// <summary>
        /// xml的文档文件
        /// </summary>
        public static void SetDocument(XmlDocument value)
        {
            // Does not reset UnreadableFilePath, so a document set here still cannot be saved over
            // a file that failed to parse.
            ConfigDocument.XmlDoc = value;
        }

        /// <summary>
        /// 功能开关配置文件
        /// </summary>
        public static string GetFileName()
        {
            return ConfigDocument.GongNengKaiGuanFieName;
        }

        /// <summary>
        /// 功能开关配置文件
        /// </summary>
        public static void SetFileName(string value)
        {
            // Only changes the name used by GetFilePath; XmlDoc keeps the old contents, so a
            // SaveDocument after this writes them to the new file. OpenFile sets the name and also
            // reloads.
            ConfigDocument.GongNengKaiGuanFieName = value;
        }

        /// <summary>
        /// 打开配置文件
        /// </summary>
        public static bool OpenFile(string gongNengKaiGuanFieName)
        {
            GongNengKaiGuanFieName = gongNengKaiGuanFieName;
            // True for a parsed or missing file; false when the file exists but cannot be parsed,
            // or when another error occurs.
            return LoadDocument();
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        public static bool LoadDocument()
        {
            //加载XML配置文件
            try
            {
                string fileName = GetFilePath();
                // Cleared before every load, so a load that succeeds lifts the save block set by
                // an earlier parse failure.
                UnreadableFilePath = null;
                XmlDoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                XmlDoc.XmlResolver = null;

                if (File.Exists(fileName))
                {
                    try
                    {
                        XmlDoc.Load(fileName);
                    }
                    catch (Exception ex)
                    {
                        // A file that exists but cannot be parsed makes the load return false.
                        // XmlDoc then holds an empty document with a root element, and SaveDocument
                        // does not overwrite that file.
                        LogFile.WriteLog(ex);
                        XmlDoc = new XmlDocument();
                        XmlDoc.XmlResolver = null;
                        XmlDoc.AppendChild(XmlDoc.CreateElement(GaoJiXMLKeyName));
                        UnreadableFilePath = fileName;
                        return false;
                    }
                }
                else
                {
                    // A missing file is not an error: the new document gets only a declaration
                    // here and a root below, and it is written on the first SaveDocument.
                    XmlDeclaration dec = XmlDoc.CreateXmlDeclaration(hcxWtx1P3NqKgrq9Ou.xN27iEP6xhIp4Msa3s.sNXPxIwuO0(6330), hcxWtx1P3NqKgrq9Ou.xN27iEP6xhIp4Msa3s.sNXPxIwuO0(6340), null);
                    XmlDoc.AppendChild(dec);
                }

                //如果文件为空，则建立一个DocumentElement对象
                if (XmlDoc.DocumentElement == null)
                {
                    //没有，建立根节点
                    XmlElement root = XmlDoc.CreateElement(GaoJiXMLKeyName);
                    // Reached only on the missing-file path, because XmlDocument.Load throws for a
                    // file without a root element.
                    XmlDoc.AppendChild(root);
                }

                return true;
            }
            catch (System.Exception ex)
            {
                // Any other exception is logged and reported as false without setting
                // UnreadableFilePath, so saving stays allowed.
                LogFile.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public static bool SaveDocument()
        {
            //保存xml文件
            try
            {
                string fileName = GetFilePath();
                // The path is rebuilt from the current file name, so the block holds only while
                // that name still points at the unreadable file; after SetFileName to another
                // name, saving goes through.
                if (string.Equals(fileName, UnreadableFilePath, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                // Save replaces the whole file with the in-memory tree. Write errors, such as a
                // read-only file, are logged and return false.
                XmlDoc.Save(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 取Config文件名
        /// </summary>
        public static string GetFilePath()
        {
            // StartupPath, then a fixed separator string, then the file name, so the file sits
            // beside the executable whatever the current directory is.
            return Application.StartupPath + hcxWtx1P3NqKgrq9Ou.xN27iEP6xhIp4Msa3s.sNXPxIwuO0(6356) + GongNengKaiGuanFieName;
        }

        /// <summary>
        /// 增加一个节点
        /// </summary>
        public static XmlNode AppendRootElement(string rootName)
        {
            // The new element goes under the document element, since the document itself can hold
            // only one root. It is appended even when a sibling of the same name already exists,
            // so repeated calls create duplicates; SelectOrAddRootElement checks first.
            XmlNode root = XmlDoc.CreateElement(rootName);
            XmlNode lastChild = XmlDoc.DocumentElement;
            lastChild.AppendChild(root);
            return root;
        }

        /// <summary>
        /// 增加一个子节点
        /// </summary>
        public static XmlNode AppendElement(XmlNode root, string childName)
        {
            // The element is created by XmlDoc, so root must belong to XmlDoc; appending it to a
            // node of another document throws ArgumentException.
            XmlNode child = XmlDoc.CreateElement(childName);
            root.AppendChild(child);
            return child;
        }

        /// <summary>
        /// 增加一个子节点并设置值
        /// </summary>
        public static XmlNode AppendElement(XmlNode root, string childName, object childValue)
        {
            XmlNode child = XmlDoc.CreateElement(childName);
            // A null value leaves the element empty instead of throwing.
            if (childValue != null)
            {
                child.InnerText = childValue.ToString();
            }

            root.AppendChild(child);
            return child;
        }

        /// <summary>
        /// 创建一个带值的节点
        /// </summary>
        public static XmlNode SetElementValue(XmlDocument xmlDoc, string childName, object childValue)
        {
            // Creates the element in the given document but does not attach it; the caller appends
            // it. Unlike AppendElement, there is no null check on childValue here.
            XmlNode child = xmlDoc.CreateElement(childName);
            child.InnerText = childValue.ToString();
            return child;
        }

        /// <summary>
        /// 创建一个带值的属性
        /// </summary>
        public static XmlAttribute CreateAttributeWithValue(XmlDocument xmlDoc, string childName, object childValue)
        {
            XmlAttribute child = xmlDoc.CreateAttribute(childName);
            // Also unattached; the caller adds it to a node's Attributes, and childValue must not
            // be null.
            child.Value = childValue.ToString();
            return child;
        }

        /// <summary>
        /// 增加或修改属性的值
        /// </summary>
        public static void SetAttributeValue(XmlNode root, string childName, object childValue)
        {
            // Null is stored as an empty attribute, so a later GetNodeAttribute returns "" rather
            // than null.
            if (childValue == null)
            {
                childValue = string.Empty;
            }

            // Updating in place keeps the attribute's position and avoids a second attribute of
            // the same name.
            XmlAttribute existing = root.Attributes[childName];
            if (existing != null)
            {
                existing.Value = childValue.ToString();
                return;
            }

            XmlAttribute child = XmlDoc.CreateAttribute(childName);
            child.Value = childValue.ToString();
            root.Attributes.Append(child);
        }

        /// <summary>
        /// 设置子节点的属性，不存在时添加一个
        /// </summary>
        public static void SetNodeAttribute(XmlNode root, string xmlName, string attributeName, object xmlValue)
        {
            // xmlName is an XPath expression here but an element name in the creation branch
            // below, so only a plain child name works in both; for example "a/b" can be found, but
            // CreateElement rejects it.
            XmlNode xmlNode = root.SelectSingleNode(xmlName);
            if (xmlNode != null)
            {
                SetAttributeValue(xmlNode, attributeName, xmlValue);
                return;
            }

            XmlElement element = XmlDoc.CreateElement(xmlName);
            // Null is written as an empty string, matching SetAttributeValue.
            element.SetAttribute(attributeName, xmlValue == null ? "" : xmlValue.ToString());
            root.AppendChild(element);
        }

        /// <summary>
        /// 增加或修改节点的值
        /// </summary>
        public static void SetNodeText(XmlNode root, string xmlName, string xmlValue)
        {
            // Only the first matching node is updated; setting InnerText replaces all of its
            // children with one text node.
            XmlNode xmlNode = root.SelectSingleNode(xmlName);
            if (xmlNode != null)
            {
                xmlNode.InnerText = xmlValue;
                return;
            }

            XmlElement element = XmlDoc.CreateElement(xmlName);
            element.InnerText = xmlValue;
            root.AppendChild(element);
        }

        /// <summary>
        /// 通过节点名称获取XmlNode
        /// </summary>
        public static XmlNode SelectDocumentNode(string nodeName)
        {
            // The XPath is evaluated from the document node, not from the root element, so a bare
            // name matches only the root itself; reaching a child needs a path that starts with
            // the root's name.
            return XmlDoc.SelectSingleNode(nodeName);
        }

        /// <summary>
        /// 通过键名称获取配置文件的值
        /// </summary>
        public static string GetDocumentAttribute(string docRootName, string keyName)
        {
            // Returns null both when the child is missing and when it lacks the attribute. An
            // attribute that is present with empty text returns "", which the OrDefault variants
            // keep.
            XmlNode nodeValue = XmlDoc.DocumentElement.SelectSingleNode(docRootName);
            if (nodeValue == null)
            {
                return null;
            }
            XmlAttribute att = nodeValue.Attributes[keyName];
            if (att == null)
            {
                return null;
            }
            return att.Value;
        }

        /// <summary>
        /// 通过节点的键值获取配置文件的字节点的值
        /// </summary>
        public static string GetNodeAttribute(XmlNode node, string keyName)
        {
            // Accepting null lets callers pass the result of SelectSingleNode straight in.
            if (node == null)
            {
                return null;
            }
            XmlAttribute att = node.Attributes[keyName];
            if (att != null)
            {
                return att.Value;
            }
            return null;
        }

        /// <summary>
        /// 通过节点的键值获取配置文件的字节点的值
        /// </summary>
        public static string GetNodeAttributeOrEmpty(XmlNode root, string childName)
        {
            return GetNodeAttributeOrDefault(root, childName, string.Empty);
        }

        /// <summary>
        /// 通过节点的键值获取配置文件的字节点的值
        /// </summary>
        public static string GetNodeAttributeOrDefault(XmlNode node, string keyName, string defaultValue)
        {
            string value;
            // Only absence yields the default: an attribute written as key="" returns "" here, not
            // defaultValue.
            if ((value = GetNodeAttribute(node, keyName)) != null)
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// 通过节点的键值获取配置文件的字节点的值
        /// </summary>
        public static string GetDocumentAttributeOrEmpty(string docRootName, string keyName)
        {
            return GetDocumentAttributeOrDefault(docRootName, keyName, string.Empty);
        }

        /// <summary>
        /// 通过节点的键值获取配置文件的字节点的值
        /// </summary>
        public static string GetDocumentAttributeOrDefault(string docRootName, string keyName, string defaultValue)
        {
            string value = GetDocumentAttribute(docRootName, keyName);
            if (value != null)
            {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// 获取一个int类型
        /// </summary>
        public static int GetNodeIntAttribute(XmlNode xmlNode, string keyName)
        {
            // Missing attribute gives 0, so 0 cannot be told apart from an absent key.
            return GetNodeIntAttributeOrDefault(xmlNode, keyName, 0);
        }

        /// <summary>
        /// 获取一个int类型
        /// </summary>
        public static int GetNodeIntAttributeOrDefault(XmlNode xmlNode, string keyName, int defaultValue)
        {
            string value = GetNodeAttribute(xmlNode, keyName);
            if (value != null)
            {
                // int.Parse uses the current culture and throws FormatException for text such as
                // "abc" and OverflowException beyond the int range; only an absent attribute falls
                // back, e.g. missing gives defaultValue and "12" gives 12.
                return int.Parse(value);
            }
            return defaultValue;
        }

        /// <summary>
        /// 获取一个int类型的
        /// </summary>
        public static int GetDocumentIntAttribute(string docRootName, string keyName)
        {
            return GetDocumentIntAttributeOrDefault(docRootName, keyName, 0);
        }

        /// <summary>
        /// 获取一个int类型的
        /// </summary>
        public static int GetDocumentIntAttributeOrDefault(string docRootName, string keyName, int defaultValue)
        {
            string value = GetDocumentAttribute(docRootName, keyName);
            if (value != null)
            {
                // Same parsing as the node version; an empty attribute, as stored by
                // SetAttributeValue for a null value, makes int.Parse throw rather than return the
                // default.
                return int.Parse(value);
            }
            return defaultValue;
        }

        /// <summary>
        /// 获取一个bool类型
        /// </summary>
        public static bool GetNodeBoolAttribute(XmlNode xmlNode, string keyName)
        {
            return GetNodeBoolAttributeOrDefault(xmlNode, keyName, false);
        }

        /// <summary>
        /// 获取一个bool 类型的
        /// </summary>
        public static bool GetNodeBoolAttributeOrDefault(XmlNode xmlNode, string keyName, bool defaultValue)
        {
            string value = GetNodeAttribute(xmlNode, keyName);
            if (value != null)
            {
                // bool.Parse accepts True or False in any case with surrounding whitespace, and
                // throws for other text such as "1" or an empty value.
                return bool.Parse(value);
            }
            return defaultValue;
        }

        /// <summary>
        /// 获取一个bool 类型的
        /// </summary>
        public static bool GetDocumentBoolAttribute(string docRootName, string keyName)
        {
            return GetDocumentBoolAttributeOrDefault(docRootName, keyName, false);
        }

        /// <summary>
        /// 获取一个bool 类型的
        /// </summary>
        public static bool GetDocumentBoolAttributeOrDefault(string docRootName, string keyName, bool defaultValue)
        {
            string value = GetDocumentAttribute(docRootName, keyName);
            if (value != null)
            {
                // Same rules as GetNodeBoolAttributeOrDefault, applied to a child of the root
                // element.
                return bool.Parse(value);
            }
            return defaultValue;
        }

        /// <summary>
        /// 通过节点的名称获取节点，不存在时添加一个
        /// </summary>
        public static XmlNode SelectOrAddRootElement(string docRootName)
        {
            // Get-or-create: finds the first child of the root matching docRootName, else appends
            // a new one; the creation branch needs a plain element name.
            XmlNode node = XmlDoc.DocumentElement.SelectSingleNode(docRootName);
            if (node == null)
            {
                node = AppendRootElement(docRootName);
            }
            return node;
        }

        /// <summary>
        /// 通过子节点的名称获取子节点，不存在时添加一个
        /// </summary>
        public static XmlNode SelectOrAppendElement(XmlNode root, string childName)
        {
            // Same get-or-create pattern below any node; root must belong to XmlDoc, since
            // AppendElement creates the child there.
            XmlNode node = root.SelectSingleNode(childName);
            if (node == null)
            {
                node = AppendElement(root, childName);
            }
            return node;
        }

        /// <summary>
        /// 获取指定名称的子节点的文本
        /// </summary>
        internal static string GetChildNodeText(XmlNode root, string childName)
        {
            // Scans only direct children and compares LocalName with ordinal, case-sensitive
            // equality, so prefixes are ignored and no XPath is evaluated; text and comment nodes
            // never match, because their LocalName starts with #.
            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                XmlNode child = root.ChildNodes[i];
                if (child.LocalName.Equals(childName))
                {
                    // InnerText joins the text of every descendant of the first match.
                    return child.InnerText;
                }
            }
            // Null means no direct child has that name; an existing but empty child returns "".
            return null;
        }

        /// <summary>
        /// 测试是否存在一个key
        /// </summary>
        public static bool HasNode(string key)
        {
            // Goes through GetDocument, so it sees a document set by SetDocument; key is an XPath
            // evaluated from the root element, and any match returns true.
            return GetDocument().DocumentElement.SelectSingleNode(key) != null;
        }
    }
}
