using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using LuckyDraw.Bll;

/// <summary>
/// 监听规则XML操作
/// </summary>
class ListenerFieldRule
{

    #region xml文件使用API方法

    /// <summary>
    /// xml文件名称
    /// </summary>
    static string XMLFile = "ListenerFieldRule.xml";

    /// <summary>
    /// xml节点
    /// </summary>
    static string XMLNode = "Root";

    /// <summary>
    /// 监听规则xml文档
    /// </summary>
    private static XmlDocument _document = null;

    /// <summary>
    /// 监听规则xml文档
    /// </summary>
    public static XmlDocument Document { get => _document; set => _document = value; }

    /// <summary>
    /// xml文件名称，为了其他系统类使用
    /// </summary>
    public static string XmlFileName { get => XMLFile; set => XMLFile = value; }

    /// <summary>
    /// 首次使用时加载监听规则xml
    /// </summary>
    static ListenerFieldRule()
    {
        // Runs on the first use of any static member. The result is dropped, so a load failure
        // shows only in the log.
        SetReadWriterXml();
    }

    #region //方法

    /// <summary>
    /// 设置监听规则xml
    /// </summary>
    /// <returns></returns>
    public static bool SetReadWriterXml(string xmlname)
    {
        // Replaces the in-memory document with one read from the new file, so unsaved changes to
        // the old one are lost.
        XMLFile = xmlname;
        return SetReadWriterXml();
    }

    /// <summary>
    /// 设置监听规则xml
    /// </summary>
    /// <returns></returns>
    public static bool SetReadWriterXml()
    {
        // _document is always replaced here, even when loading then fails.
        try
        {
            //文件名路径
            string filename = GetXmlPath();

            //初始化一个 XmlDocument 类的新实例。
            _document = new XmlDocument();

            //打开文件
            if (File.Exists(filename))
            {
                // If an existing file fails to load, the document is replaced by an empty one with
                // just a root element before returning.
                try
                {
                    //加载 XML 文档
                    _document.Load(filename);
                }
                catch (Exception ex)
                {
                    LogFile.WriteLog(ex);
                    _document = new XmlDocument();
                    _document.AppendChild(_document.CreateXmlDeclaration("1.0", "UTF-8", null));
                    _document.AppendChild(_document.CreateElement(XMLNode));
                    return false;
                }
            }
            else
            {
                //增加XML声明
                XmlDeclaration xmldecl;
                // Only a new document gets a UTF-8 declaration. A loaded file keeps whatever
                // declaration it had.
                xmldecl = _document.CreateXmlDeclaration("1.0", "UTF-8", null);
                _document.AppendChild(xmldecl);
            }

            //建立文档顶级元素
            XmlElement xn = _document.DocumentElement;
            // This is null only for a newly created document, because a file with no root element
            // fails to load above.
            if (xn == null)
            {
                xn = _document.CreateElement(XMLNode);
                _document.AppendChild(xn);
            }
            
            //返回成功
            return true;
        }
        catch (Exception ex)
        {
            LogFile.WriteLog(ex);
            //返回失败
            return false;
        }
    }

    /// <summary>
    /// 保存监听规则xml。
    /// </summary>
    /// <returns></returns>
    public static bool SaveXml()
    {
        // The path is rebuilt from the current file name. Setting XmlFileName does not reload, so
        // the current document is written under the new name.
        try
        {
            //文件名路径
            string filename = GetXmlPath();

            //保存文件。
            _document.Save(filename);

            //返回成功
            return true;
        }
        catch (Exception ex)
        {
            LogFile.WriteLog(ex);
            //返回失败
            return false;
        }
    }

    /// <summary>
    /// 取路径名。
    /// </summary>
    /// <returns></returns>
    public static string GetXmlPath()
    {
        //取当前程序所在完整路径
        return Application.StartupPath + "\\" + XMLFile;
    }

    #endregion

    #region //节点ADD

    /// <summary>
    /// 增加xml根节点子元素
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static XmlNode AddXmlElement(string name)
    {
        //创建节点
        XmlNode xn = _document.CreateElement(name);
        //添加到xml文件根节点下
        _document.DocumentElement.AppendChild(xn);
        // The element is always appended, so repeated calls make duplicates. Later lookups by name
        // find only the first one.
        return xn;
    }

    /// <summary>
    /// 增加xml自定义节点及其子元素
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static XmlNode AddXmlElement(XmlNode PNode, string name)
    {
        //创建节点
        XmlNode xn = _document.CreateElement(name);
        //添加到xml文件自定义节点
        PNode.AppendChild(xn);

        return xn;
    }

    /// <summary>
    /// 增加xml样式1：自定义节点的子元素;样式：子元素节点名称与内在相同）
    /// </summary>
    /// <param name="PNode">父节点</param>
    /// <param name="name">子节点名称</param>
    /// <param name="content">子节点内容</param>
    /// <returns></returns>
    public static XmlNode AddXmlElement(XmlNode PNode, string name, object content)
    {
        // <子节点名称 > 子节点名称 </子节点名称>
        XmlNode xml = _document.CreateElement(name);
        xml.InnerText = name.ToString();
        PNode.AppendChild(xml);
        return xml;
    }

    /// <summary>
    /// 增加xml样式2：子元素<name>value</name>
    /// </summary>
    /// <param name="doc">xml文档</param>
    /// <param name="name">子元素名称</param>
    /// <param name="content">子元素内容</param>
    /// <returns></returns>
    public static XmlNode AddXmlElement(XmlDocument doc, string name, object content)
    {
        // <子节点名称 > 内容 </子节点名称>
        XmlElement ele = doc.CreateElement(name);
        // The element is not attached to any parent, so the caller must append it. A null content
        // throws here.
        ele.InnerText = content.ToString();
        return ele;
    }

    /// <summary>
    /// 增加xml样式3：子元素的属性<name="value">
    /// </summary>
    /// <param name="doc">xml文档</param>
    /// <param name="name">属性名称</param>
    /// <param name="content">属性内容</param>
    /// <returns></returns>
    public static XmlAttribute AddXmlAttribute(XmlDocument doc, string name, object content)
    {
        // The attribute is not attached to any node, so the caller must append it.
        XmlAttribute attribute = doc.CreateAttribute(name);
        //创建内容
        attribute.Value = content.ToString();
        return attribute;
    }

    #endregion

    #region //节点SetValue

    /// <summary>
    /// 根加属性
    /// </summary>
    /// <param name="PNode"></param>
    public static void SetAttribute(XmlNode PNode, string attribute, object content)
    {
        // Null is stored as an empty attribute, name="". A string content never gets here: it
        // binds to the (XmlNode, string, string) overload, which writes element text instead.
        content = content == null ? string.Empty : content;
        if (PNode.Attributes[attribute] == null)
        {
            //创建属性
            XmlAttribute xmlAttribute = _document.CreateAttribute(attribute);
            //创建内容
            xmlAttribute.Value = content.ToString();
            //添加到节点的属性中
            PNode.Attributes.Append(xmlAttribute);
        }
        else
        {
            PNode.Attributes[attribute].Value = content.ToString();
        }
    }

    /// <summary>
    /// 根据节点增加属性
    /// </summary>
    /// <param name="PNode">节点路径</param>
    /// <param name="attribute"></param>
    /// <param name="content"></param>
    public static void SetAttribute(XmlNode PNode, string node, string attribute, object content)
    {
        //获取xml的样式节点
        XmlNode xn = PNode.SelectSingleNode(node);
        // node is used both as an XPath query and as an element name, so it must be a plain
        // element name. A missing child is created holding just this attribute.
        if (xn == null)
        {
            //创建节点
            XmlElement xmlElement = _document.CreateElement(node);
            //创建内容
            xmlElement.SetAttribute(attribute, content == null ? "" : content.ToString());
            //添加到节点的属性中
            PNode.AppendChild(xmlElement);
        }
        else
        {
            // Only the first matching child is updated.
            SetAttribute(xn, attribute, content);
        }
    }

    /// <summary>
    /// 增加xml样式1：子元素<name>value</name>
    /// </summary>
    /// <param name="PNode">父节点</param>
    /// <param name="name">节点名称</param>
    /// <param name="content">子节点内容</param>
    public static void SetAttribute(XmlNode PNode, string name, string content)
    {
        // This writes child element text, not an attribute. A call like SetAttribute(node, "x",
        // "5") gives <x>5</x>, while the int 5 goes to the object overload and gives an attribute.
        XmlNode xn = PNode.SelectSingleNode(name);
        if (xn == null)
        {
            //创建属性
            XmlElement xmlElement = _document.CreateElement(name);
            xmlElement.InnerText = content;
            //添加到节点的属性中
            PNode.AppendChild(xmlElement);
        }
        else
        {
            //存在
            xn.InnerText = content;
        }
    }

    #endregion

    #region //节点GetValue

    /// <summary>
    /// 根节点取内容
    /// </summary>
    /// <param name="node"></param>
    /// <returns></returns>
    public static XmlNode GetNodeByRootNode(string node)
    {
        // The XPath is evaluated relative to the root element. It returns the first match, or
        // null.
        return _document.DocumentElement.SelectSingleNode(node);
    }

    /// <summary>
    /// 获取指定节点属性的值
    /// </summary>
    /// <param name="PNode">指定节点</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static string GetAttribute(XmlNode PNode, string name)
    {
        // A null node gives null, so the typed getters below fall back to their default.
        if (PNode == null)
        {
            return null;
        }

        //获取某属性
        XmlAttribute xa = PNode.Attributes[name];

        // A present but empty attribute returns "" rather than null, so callers do not use their
        // default for it.
        if (xa != null)
        {
            //返回节点属性的值
            return xa.Value;
        }
        return null;
    }

    /// <summary>
    /// 获取指定节点的属性 的值
    /// </summary>
    /// <param name="node">节点名称</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static string GetAttribute(string node, string name)
    {
        //获取某节点
        XmlNode PNode = _document.DocumentElement.SelectSingleNode(node);

        // A missing node and a missing attribute both give null.
        if (PNode == null)
        {
            return null;
        }

        //获取某属性
        XmlAttribute xa = PNode.Attributes[name];

        if (xa != null)
        {
            //返回节点属性的值
            return xa.Value;
        }
        return null;
    }

    /// <summary>
    /// 获取指定节点属性的值
    /// </summary>
    /// <param name="PNode">指定节点</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static string GetAttributeString(XmlNode PNode, string name)
    {
        return GetAttributeString(PNode, name, string.Empty);
    }

    /// <summary>
    /// 获取指定节点属性的值
    /// </summary>
    /// <param name="PNode">指定节点</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static string GetAttributeString(XmlNode PNode, string name, string defaultstring)
    {
        string S;
        // The default is used only when the node or attribute is missing. An empty value is
        // returned as "".
        if ((S = GetAttribute(PNode, name)) != null)
        {
            return S; //返回节点属性的值
        }
        else
        {
            return defaultstring;
        }
    }

    /// <summary>
    /// 获取指定节点的属性 的值
    /// </summary>
    /// <param name="node">节点名称</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static string GetAttributeString(string node, string name)
    {
        return GetAttributeString(node, name, string.Empty);
    }

    /// <summary>
    /// 获取指定节点的属性 的值
    /// </summary>
    /// <param name="node">节点名称</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static string GetAttributeString(string node, string name, string defaultstring)
    {
        string s;
        if ((s = GetAttribute(node, name)) != null)
        {
            //返回节点属性的值
            return s;
        }
        return defaultstring;
    }

    /// <summary>
    /// 获取指定节点属性的值
    /// </summary>
    /// <param name="PNode">指定节点</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static int GetAttributeInt(XmlNode PNode, string name)
    {
        return GetAttributeInt(PNode, name, 0);
    }

    /// <summary>
    /// 获取指定节点属性的值
    /// </summary>
    /// <param name="PNode">指定节点</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static int GetAttributeInt(XmlNode PNode, string name, int defaultint)
    {
        string attrstr;
        if ((attrstr = GetAttribute(PNode, name)) != null)
        {
            // The default covers only a missing attribute. "12" gives 12, but "", "abc" or a value
            // outside Int32 throws.
            return int.Parse(attrstr); //返回节点属性的值
        }
        else
        {
            return defaultint;
        }
    }

    /// <summary>
    /// 获取指定节点的属性 的值
    /// </summary>
    /// <param name="node">节点名称</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static int GetAttributeInt(string node, string name)
    {
        return GetAttributeInt(node, name, 0);
    }

    /// <summary>
    /// 获取指定节点的属性 的值
    /// </summary>
    /// <param name="node">节点名称</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static int GetAttributeInt(string node, string name, int defaultint)
    {
        string attrstr;
        if ((attrstr = GetAttribute(node, name)) != null)
        {
            // As with the node overload, text that is present but not numeric throws instead of
            // returning the default.
            return int.Parse(attrstr); //返回节点属性的值
        }
        else
        {
            return defaultint;
        }
    }

    /// <summary>
    /// 获取指定节点属性的值
    /// </summary>
    /// <param name="PNode">指定节点</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static bool GetAttributeBool(XmlNode PNode, string name)
    {
        return GetAttributeBool(PNode, name, false);
    }

    /// <summary>
    /// 获取指定节点属性的值
    /// </summary>
    /// <param name="PNode">指定节点</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static bool GetAttributeBool(XmlNode PNode, string name, bool defaultbool)
    {
        string attrstr;
        if ((attrstr = GetAttribute(PNode, name)) != null)
        {
            // Accepts "true" or "false" in any letter case. Values such as "1", "yes" or "" throw
            // instead of returning the default.
            return bool.Parse(attrstr); //返回节点属性的值
        }
        else
        {
            return defaultbool;
        }
    }

    /// <summary>
    /// 获取指定节点的属性 的值
    /// </summary>
    /// <param name="node">节点名称</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static bool GetAttributeBool(string node, string name)
    {
        return GetAttributeBool(node, name, false);
    }

    /// <summary>
    /// 获取指定节点的属性 的值
    /// </summary>
    /// <param name="node">节点名称</param>
    /// <param name="name">属性名称</param>
    /// <returns></returns>
    public static bool GetAttributeBool(string node, string name, bool defaultbool)
    {
        string attrstr;
        if ((attrstr = GetAttribute(node, name)) != null)
        {
            // Text that is present but not a boolean throws instead of returning the default.
            return bool.Parse(attrstr); //返回节点属性的值
        }
        else
        {
            return defaultbool;
        }
    }

    #endregion

    #region //节点新增

    /// <summary>
    /// 返回代码节点，节点不存在则增加
    /// </summary>
    public static XmlNode GetOrSetRootNode(string node)
    {
        // The first match is reused, so calling this again never adds a second node with the same
        // name.
        XmlNode RootNode = _document.DocumentElement.SelectSingleNode(node);
        if (RootNode == null)
        {
            // The name has to work both as an XPath expression and as an element name.
            RootNode = AddXmlElement(node);
        }
        return RootNode;
    }

    /// <summary>
    /// 返回代码节点，节点不存在则增加
    /// </summary>
    public static XmlNode GetOrSetRootNode(XmlNode PNode, string node)
    {
        XmlNode RootNode = PNode.SelectSingleNode(node);
        if (RootNode == null)
        {
            RootNode = AddXmlElement(PNode, node);
        }
        return RootNode;
    }

    #endregion

    #region //取值

    /// <summary>
    /// 按名称取子节点的内容
    /// </summary>
    /// <param name="RootNode">父节点</param>
    /// <param name="name">子节点名称</param>
    /// <returns></returns>
    internal static string getNodeTextByName(XmlNode RootNode, string name)
    {
        // Only direct children are checked, and the first match wins.
        for (int i = 0; i < RootNode.ChildNodes.Count; i++)
        {
            XmlNode node = RootNode.ChildNodes[i];
            // LocalName ignores any prefix, and the comparison is case-sensitive.
            if (node.LocalName.Equals(name))
            {
                //返回指定节点。
                return node.InnerText;
            }
        }
        // Null means no direct child has this name. An existing empty element returns "".
        return null;
    }

    #endregion

    //判断应用程序配置文件中是否存在代码节点信息节点
    public static bool IsExitsNodeByDOC(string Str)
    {
        // Str is an XPath expression relative to the root, so any match counts.
        if (_document.DocumentElement.SelectSingleNode(Str) != null)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    #endregion
}
