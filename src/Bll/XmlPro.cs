/*
 * Keeps one XML configuration file from the Config folder under the application startup path in an
 * in-memory XmlDocument. The constructor reads it at once, and a missing file gives an empty
 * document with an XML declaration and a Configuration root. Callers then find, create and edit
 * elements and attributes, and SaveXmlFile writes the document back to the same path. Lookups go
 * through SelectSingleNode, so node names are XPath expressions taken relative to the root or to
 * the given parent. Edits stay in memory until SaveXmlFile; several methods assume DocumentElement
 * exists, which a successful ReadXmlFile ensures.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// XML配置文件操作类
    /// </summary>
    public class XmlPro
    {
        /// <summary>
        /// File name relative to the Config folder; changing it does not reload, it only moves the
        /// path used by the next read or save.
        /// </summary>
        private string _FileName;
        /// <summary>
        /// Name of the root element, used only when the document has no root yet.
        /// </summary>
        private string cfgRootName = string.Empty;
        /// <summary>
        /// Replaced by each ReadXmlFile call, so nodes taken before a reread belong to the old
        /// document.
        /// </summary>
        private XmlDocument _XmlDoc;

        public XmlPro(string fileName)
        {
            // Must be set before ReadXmlFile, which may create the root with this name.
            cfgRootName = "Configuration";
            this._FileName = fileName;
            // The result is ignored, so a failed read still leaves a usable object whose document
            // may lack a root.
            ReadXmlFile();
        }

        /// <summary>
        /// XML文档对象
        /// </summary>
        public XmlDocument XmlDoc
        {
            get { return _XmlDoc; }
            // The document assigned here is what SaveXmlFile writes.
            set { this._XmlDoc = value; }
        }
        /// <summary>
        /// XML文件名
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { this._FileName = value; }
        }

        #region 处理配置文件

        /// <summary>
        /// 读取XML配置文件
        /// </summary>
        /// <param name="_fileName">文件名</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool ReadXmlFile(string _fileName)
        {
            // The new name is kept, so later saves go to this file too.
            this._FileName = _fileName;
            return this.ReadXmlFile();
        }

        /// <summary>
        /// 读取Xml配置文件
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool ReadXmlFile()
        {
            try
            {
                string fileName = GetXmlFilePath();
                this._XmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities that the file
                // refers to.
                this._XmlDoc.XmlResolver = null;

                if (File.Exists(fileName))
                {
                    try
                    {
                        // On a load error the method logs and returns false before the root check,
                        // so the document may be left without a root.
                        this._XmlDoc.Load(fileName);
                    }
                    catch (Exception ex)
                    {
                        LogFile.WriteLog(ex);
                        return false;
                    }
                }
                else
                {
                    // A missing file is not created here; it appears on disk only when SaveXmlFile
                    // runs.
                    XmlDeclaration xmldecl = this._XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    this._XmlDoc.AppendChild(xmldecl);
                }

                // Only the freshly created document can lack a root here, because a successful
                // Load requires one.
                XmlElement root = this._XmlDoc.DocumentElement;
                if (root == null)
                {
                    root = this._XmlDoc.CreateElement(cfgRootName);
                    this._XmlDoc.AppendChild(root);
                }

                return true;
            }
            catch (Exception ex)
            {
                // This outer failure goes to the console, not to LogFile as the other failures do.
                Console.WriteLine(ex);
                return false;
            }
        }

        /// <summary>
        /// 保存XML配置文件
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool SaveXmlFile()
        {
            try
            {
                string fileName = GetXmlFilePath();
                // Overwrites the file; if the Config folder does not exist, Save throws and false
                // is returned.
                this._XmlDoc.Save(fileName);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取XML文件绝对路径
        /// </summary>
        /// <returns>文件的绝对路径</returns>
        public string GetXmlFilePath()
        {
            // For a FileName of "Prize.xml" this gives the startup path followed by
            // \Config\Prize.xml.
            return Application.StartupPath + @"\Config\" + this._FileName;
        }

        #endregion

        #region 添加节点
        /// <summary>
        /// 增加一个节点，以根节点为父节点
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        /// <returns>返回Xmlnode新节点</returns>
        public XmlNode AddNode(string nodeName)
        {
            // Appends under the root without checking for a same-named child, so repeated calls
            // create duplicates; GetOrAddNode avoids this.
            XmlNode newNode = this._XmlDoc.CreateElement(nodeName);
            this._XmlDoc.DocumentElement.AppendChild(newNode);
            return newNode;
        }

        /// <summary>
        /// 增加一个节点
        /// </summary>
        /// <param name="parentNode">新增节点所在的父节点</param>
        /// <param name="nodeName">要增加的节点名称</param>
        /// <returns>返回Xmlnode新节点</returns>
        public XmlNode AddNode(XmlNode parentNode, string nodeName)
        {
            XmlNode newNode = this._XmlDoc.CreateElement(nodeName);
            parentNode.AppendChild(newNode);
            return newNode;
        }

        public XmlNode AddNode(XmlNode parentNode, string nodeName, object nodeVal)
        {
            XmlNode xmlNode;

            xmlNode = this._XmlDoc.CreateElement(nodeName);
            // A null value gives an empty element rather than an exception.
            xmlNode.InnerText = (nodeVal == null) ? string.Empty : nodeVal.ToString();
            parentNode.AppendChild(xmlNode);

            return xmlNode;
        }
        #endregion

        #region 增加元素
        /// <summary>
        /// 增加元素性节点
        /// </summary>
        /// <param name="doc">要增加节点的XmlDocument对象</param>
        /// <param name="name">节点名称</param>
        /// <param name="text">节点值</param>
        /// <returns>返回新增加的Xml节点</returns>
        public XmlNode AppNode(XmlDocument doc, string name, object text)
        {
            // The element is created but not attached; the caller must append it. A null text
            // throws on ToString.
            XmlNode newNode = doc.CreateElement(name);
            newNode.InnerText = text.ToString();

            return newNode;
        }

        #endregion

        #region 增加属性
        /// <summary>
        /// 增加属性
        /// </summary>
        /// <param name="doc">要增加节点的XmlDocument对象</param>
        /// <param name="name">属性名称</param>
        /// <param name="val">属性值</param>
        /// <returns>返回新增加Xml属性</returns>
        public XmlAttribute AppAttr(XmlDocument doc, string name, object val)
        {
            // The attribute is not attached to any element; the caller must append it. A null
            // value throws.
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = val.ToString();

            return attr;
        }
        #endregion

        #region 修改属性
        /// <summary>
        /// 修改属性值
        /// </summary>
        /// <param name="node">要修改属性的XmlNode对象</param>
        /// <param name="attrName">属性名称</param>
        /// <param name="attrVal">属性值</param>
        public void ModifyAttr(XmlNode node, string attrName, object attrVal)
        {
            XmlAttribute attr;

            // Null becomes an empty string, then an existing attribute is overwritten or a missing
            // one is created and appended.
            attrVal = (attrVal == null) ? string.Empty : attrVal;
            if (node.Attributes[attrName] == null)
            {
                attr = this._XmlDoc.CreateAttribute(attrName);
                attr.Value = attrVal.ToString();
                node.Attributes.Append(attr);
                return;
            }

            node.Attributes[attrName].Value = attrVal.ToString();
        }
        #endregion

        #region 修改属性值
        /// <summary>
        /// 修改属性值，若没有，则创建并赋值
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="nodeName">节点名称</param>
        /// <param name="attrName">属性名称</param>
        /// <param name="attrVal">属性值</param>
        public void ModifyAttr(XmlNode parentNode, string nodeName, string attrName, object attrVal)
        {
            // Only the first match is edited; with no match, a new element carrying the attribute
            // is appended to the parent.
            XmlNode node = parentNode.SelectSingleNode(nodeName);
            XmlElement xmlElement;

            if (node != null)
            {
                ModifyAttr(node, attrName, attrVal);
                return;
            }

            xmlElement = this._XmlDoc.CreateElement(nodeName);
            xmlElement.SetAttribute(attrName, attrVal == null ? "" : attrVal.ToString());
            parentNode.AppendChild(xmlElement);
        }
        #endregion

        #region 修改值
        /// <summary>
        /// 修改节点的Text
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="nodeName">节点名称</param>
        /// <param name="innerText">要修改的text</param>
        public void ModifyInnerText(XmlNode parentNode, string nodeName, string innerText)
        {
            XmlNode xmlNode = parentNode.SelectSingleNode(nodeName);
            XmlElement xmlElement;

            // An existing first match gets the new text; otherwise a new child element with that
            // text is appended to the parent.
            if (xmlNode != null) { xmlNode.InnerText = (innerText); return; }
            xmlElement = this._XmlDoc.CreateElement(nodeName);
            xmlElement.InnerText = (innerText);
            parentNode.AppendChild(xmlElement);
        }
        #endregion

        #region 取节点

        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="eleId">节点ID</param>
        /// <returns>节点XmlNode</returns>
        public XmlNode GetNode(string eleId)
        {
            // The path is evaluated against the document itself, not the root, so it must begin
            // with the root element's name, unlike the name-based GetAttr and GetOrAddNode.
            return this._XmlDoc.SelectSingleNode(eleId);
        }

        /// <summary>
        /// 取属性值
        /// </summary>
        /// <param name="node">节点XmlNode对象</param>
        /// <param name="key">属性名称</param>
        /// <returns>属性值</returns>
        public string GetAttr(XmlNode node, string key)
        {
            // A null node and a missing attribute both return null, so the caller cannot tell them
            // apart.
            if (node == null) return null;
            var attr = node.Attributes[key];
            if (attr != null) return attr.Value;
            return null;
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        /// <param name="key">属性名称</param>
        /// <returns>属性值</returns>
        public string GetAttr(string nodeName, string key)
        {
            // The node name is taken relative to the root element.
            XmlNode node = this._XmlDoc.DocumentElement.SelectSingleNode(nodeName);
            if (node == null) return null;
            return GetAttr(node, key);
        }

        /// <summary>
        /// 取节点
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        public XmlNode GetOrAddNode(string nodeName)
        {
            XmlNode node;
            // For a plain element name, repeated calls return the same element instead of adding
            // another; a name that is an XPath expression is passed to CreateElement as is when
            // nothing matches.
            node = this._XmlDoc.DocumentElement.SelectSingleNode(nodeName);
            if (node == null)
            {
                node = this.AddNode(nodeName);
            }
            return node;
        }

        /// <summary>
        /// 取节点
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="nodeName">节点名称</param>
        public XmlNode GetOrAddNode(XmlNode parentNode, string nodeName)
        {
            XmlNode node;
            node = parentNode.SelectSingleNode(nodeName);
            if (node == null)
            {
                node = AddNode(parentNode, nodeName);
            }
            return node;
        }

        /// <summary>
        /// Walks only the direct children and compares LocalName exactly, case-sensitive and
        /// ignoring any prefix, without XPath. It returns the InnerText of the first match, or null
        /// when none matches.
        /// </summary>
        internal string GetChildText(XmlNode parentNode, string localName)
        {
            for (int index = 0; index < parentNode.ChildNodes.Count; index++)
            {
                XmlNode child = parentNode.ChildNodes[index];
                if (child.LocalName.Equals(localName))
                {
                    return child.InnerText;
                }
            }
            return null;
        }
        #endregion
        /// <summary>
        /// 节点是否存在
        /// </summary>
        /// <param name="nodeName">节点名称</param>
        /// <returns>存在返回true</returns>
        public bool ExistNode(string nodeName)
        {
            // Evaluated relative to the root element, so a missing root makes this throw rather
            // than return false.
            XmlNode node = this.XmlDoc.DocumentElement.SelectSingleNode(nodeName);
            return (node != null);
        }
    }
}
