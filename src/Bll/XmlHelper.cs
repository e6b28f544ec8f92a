/*
 * Keeps one XML document in static state, loaded from a file under the application's startup
 * folder, and offers helpers to read and write elements, attributes and element text in it. The
 * static constructor sets the file and root names and calls Load, so the document exists before
 * any other member runs. Load can be called again, with or without a new file name, to replace it,
 * and Save writes it back to the current path. Loading logs failures and still leaves a root
 * element when the file is missing or does not parse. Writers create missing children on demand,
 * and the typed getters fall back to a default only when the node or attribute is absent.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace LuckyDraw.Bll
{
    internal class XmlHelper
    {
        /// <summary>
        /// Name of the file under the startup folder. Load(string) and the FileName setter change
        /// it and GetFilePath reads it, so Save targets whichever name was set last.
        /// </summary>
        private static string fileName;
        /// <summary>
        /// Element name used when a root has to be created, for a missing file or one that fails to
        /// parse.
        /// </summary>
        private static string rootName;
        /// <summary>
        /// The single shared document every helper reads and writes. Each Load call replaces it, so
        /// nodes obtained before a reload still belong to the old document.
        /// </summary>
        private static XmlDocument document;

        static XmlHelper()
        {
            fileName = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(86966);
            rootName = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(86986);
            document = null;
            // Loading here means the first use of any member already sees a document. Failures are
            // logged inside Load, not thrown.
            Load();
        }

        public static XmlDocument Document
        {
            get { return document; }
            set { document = value; }
        }

        public static string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public static bool Load(string name)
        {
            // The new name is kept even if loading fails, so a later Save writes to this file.
            fileName = name;
            return Load();
        }

        public static bool Load()
        {
            try
            {
                string path = GetFilePath();
                document = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities
                // that the file references.
                document.XmlResolver = null;
                if (File.Exists(path))
                {
                    try
                    {
                        document.Load(path);
                    }
                    catch (Exception ex)
                    {
                        LogFile.WriteLog(ex);
                        // On a parse failure a fresh XmlDocument with only an empty root element
                        // is used, so the other members still find a root.
                        document = new XmlDocument();
                        document.XmlResolver = null;
                        document.AppendChild(document.CreateElement(rootName));
                        return false;
                    }
                }
                else
                {
                    // A missing file gets an XML declaration built from two looked-up strings. The
                    // root is added below, and nothing is written to disk until Save.
                    XmlDeclaration declaration = document.CreateXmlDeclaration(
                        jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(86900),
                        jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87002),
                        null);
                    document.AppendChild(declaration);
                }
                XmlElement root = document.DocumentElement;
                // A null root arises only in the missing-file branch, because XmlDocument.Load
                // throws on a file without a root element.
                if (root == null)
                {
                    root = document.CreateElement(rootName);
                    document.AppendChild(root);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return false;
            }
        }

        public static bool Save()
        {
            try
            {
                string path = GetFilePath();
                // XmlDocument.Save overwrites any existing file. Errors such as a missing folder
                // or denied access are logged and reported as false.
                document.Save(path);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return false;
            }
        }

        public static string GetFilePath()
        {
            // Plain concatenation of the startup folder, a fixed string and fileName, so fileName
            // is taken relative to that folder.
            return Application.StartupPath + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(50048) + fileName;
        }

        public static XmlNode AddNode(string name)
        {
            // The element is always appended as the root's last child, even when one with the same
            // name exists. GetOrAddNode avoids such duplicates.
            XmlNode node = document.CreateElement(name);
            document.DocumentElement.AppendChild(node);
            return node;
        }

        public static XmlNode AddNode(XmlNode parent, string name)
        {
            XmlNode node = document.CreateElement(name);
            // The element is created from the shared document, so parent must belong to it or
            // AppendChild throws ArgumentException.
            parent.AppendChild(node);
            return node;
        }

        public static XmlNode AddNode(XmlNode parent, string name, object value)
        {
            XmlNode node = document.CreateElement(name);
            // value.ToString() throws on null, unlike SetAttribute, which turns null into an empty
            // string.
            node.InnerText = value.ToString();
            parent.AppendChild(node);
            return node;
        }

        /// <summary>
        /// Unlike AddNode, this makes the element in the given document and leaves it unattached
        /// for the caller to append.
        /// </summary>
        public static XmlNode CreateNode(XmlDocument doc, string name, object value)
        {
            XmlNode node = doc.CreateElement(name);
            node.InnerText = value.ToString();
            return node;
        }

        public static XmlAttribute CreateAttribute(XmlDocument doc, string name, object value)
        {
            XmlAttribute attribute = doc.CreateAttribute(name);
            attribute.Value = value.ToString();
            return attribute;
        }

        public static void SetAttribute(XmlNode node, string name, object value)
        {
            if (value == null)
            {
                value = string.Empty;
            }
            // An empty name stands for the element's text.
            if (name.Length == 0)
            {
                node.InnerText = value.ToString();
                return;
            }
            // An existing attribute is overwritten in place, so two calls with one name leave a
            // single attribute.
            XmlAttribute attribute = node.Attributes[name];
            if (attribute != null)
            {
                attribute.Value = value.ToString();
                return;
            }
            // The attribute comes from the shared document, so node must belong to it or the
            // append throws.
            attribute = document.CreateAttribute(name);
            attribute.Value = value.ToString();
            node.Attributes.Append(attribute);
        }

        public static void SetNodeAttribute(XmlNode parent, string name, string attributeName, object value)
        {
            // name is used both as the XPath lookup, relative to parent, and as the new element's
            // name, so it should be a plain element name. Only the first match is updated.
            XmlNode node = parent.SelectSingleNode(name);
            if (node != null)
            {
                SetAttribute(node, attributeName, value);
                return;
            }
            XmlElement element = document.CreateElement(name);
            parent.AppendChild(element);
            SetAttribute(element, attributeName, value);
        }

        public static void SetNodeText(XmlNode parent, string name, string text)
        {
            XmlNode node = parent.SelectSingleNode(name);
            if (node != null)
            {
                node.InnerText = text;
                return;
            }
            XmlElement element = document.CreateElement(name);
            element.InnerText = text;
            parent.AppendChild(element);
        }

        public static XmlNode SelectNode(string xpath)
        {
            // This is evaluated against the document itself, while GetAttribute, GetOrAddNode and
            // Exists start at the root. With a root named Settings, SelectNode("Settings") finds
            // the root, but Exists("Settings") looks for a child of it.
            return document.SelectSingleNode(xpath);
        }

        public static string GetAttribute(string xpath, string name)
        {
            // A missing node and a missing attribute both give null, which the GetString, GetInt
            // and GetBool overloads turn into their default.
            XmlNode node = document.DocumentElement.SelectSingleNode(xpath);
            if (node == null)
            {
                return null;
            }
            XmlAttribute attribute = node.Attributes[name];
            if (attribute == null)
            {
                return null;
            }
            return attribute.Value;
        }

        public static string GetAttribute(XmlNode node, string name)
        {
            if (node == null)
            {
                return null;
            }
            if (name.Length == 0)
            {
                return node.InnerText;
            }
            XmlAttribute attribute = node.Attributes[name];
            if (attribute != null)
            {
                return attribute.Value;
            }
            return null;
        }

        public static string GetString(XmlNode node, string name)
        {
            return GetString(node, name, string.Empty);
        }

        public static string GetString(XmlNode node, string name, string defaultValue)
        {
            // An attribute that is present but empty returns an empty string, not the default.
            string value = GetAttribute(node, name);
            if (value != null)
            {
                return value;
            }
            return defaultValue;
        }

        public static string GetString(string xpath, string name)
        {
            return GetString(xpath, name, string.Empty);
        }

        public static string GetString(string xpath, string name, string defaultValue)
        {
            string value = GetAttribute(xpath, name);
            if (value != null)
            {
                return value;
            }
            return defaultValue;
        }

        public static int GetInt(XmlNode node, string name)
        {
            return GetInt(node, name, 0);
        }

        public static int GetInt(XmlNode node, string name, int defaultValue)
        {
            string value = GetAttribute(node, name);
            if (value != null)
            {
                // The default applies only when the value is absent. Text that is not an integer,
                // such as "12a" or an empty attribute, makes int.Parse throw FormatException.
                return int.Parse(value);
            }
            return defaultValue;
        }

        public static int GetInt(string xpath, string name)
        {
            return GetInt(xpath, name, 0);
        }

        public static int GetInt(string xpath, string name, int defaultValue)
        {
            string value = GetAttribute(xpath, name);
            if (value != null)
            {
                return int.Parse(value);
            }
            return defaultValue;
        }

        public static bool GetBool(XmlNode node, string name)
        {
            return GetBool(node, name, false);
        }

        public static bool GetBool(XmlNode node, string name, bool defaultValue)
        {
            string value = GetAttribute(node, name);
            if (value != null)
            {
                // bool.Parse accepts "true" or "false" in any letter case, ignoring surrounding
                // whitespace. "1" or "yes" throw FormatException.
                return bool.Parse(value);
            }
            return defaultValue;
        }

        public static bool GetBool(string xpath, string name)
        {
            return GetBool(xpath, name, false);
        }

        public static bool GetBool(string xpath, string name, bool defaultValue)
        {
            string value = GetAttribute(xpath, name);
            if (value != null)
            {
                return bool.Parse(value);
            }
            return defaultValue;
        }

        public static XmlNode GetOrAddNode(string name)
        {
            // The lookup searches only beneath the root. With no match, a new child of the root
            // named name is appended and returned.
            XmlNode node = document.DocumentElement.SelectSingleNode(name);
            if (node == null)
            {
                node = AddNode(name);
            }
            return node;
        }

        public static XmlNode GetOrAddNode(XmlNode parent, string name)
        {
            XmlNode node = parent.SelectSingleNode(name);
            if (node == null)
            {
                node = AddNode(parent, name);
            }
            return node;
        }

        internal static string GetChildText(XmlNode node, string localName)
        {
            // Scans direct children in order and returns the text of the first whose local name
            // matches exactly and case-sensitively, ignoring any prefix. With children a:Item then
            // Item, "Item" returns the first one's text, and null comes back when none match.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlNode child = node.ChildNodes[i];
                if (child.LocalName.Equals(localName))
                {
                    return child.InnerText;
                }
            }
            return null;
        }

        public static bool Exists(string xpath)
        {
            // The xpath is evaluated relative to the root element, not the document.
            return Document.DocumentElement.SelectSingleNode(xpath) != null;
        }
    }
}
