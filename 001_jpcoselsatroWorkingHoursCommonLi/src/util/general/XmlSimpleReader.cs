/*
 * Parses an XML document from a file or a string and walks it by element name. Each load call
 * clears the stored document and root first, so IsParsed reports whether the most recent load
 * produced a root element. The path lookups split a slash-separated pattern and match one level at
 * a time through ReadChildElement, recursing for deeper segments. ReadChildText collects the
 * direct text of one element. None of the readers change the stored document, so they can be
 * called repeatedly after a load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace jp.co.selsatro.WorkingHours.CommonLib.util.general
{
    /// <summary>
    /// 簡易XML解析クラス
    /// </summary>
    public class XmlSimpleReader
    {
        /// <summary>
        /// 解析済みXmlDocument
        /// </summary>
        private XmlDocument xmlDocument;
        /// <summary>
        /// ルートタグ
        /// </summary>
        private XmlElement rootElement;

        /// <summary>
        /// XmlDocumentの取得
        /// </summary>
        public XmlDocument XmlDocument
        {
            get { return xmlDocument; }
        }
        /// <summary>
        /// ルートタグの取得
        /// </summary>
        public XmlElement RootElement
        {
            get { return rootElement; }
        }
        /// <summary>
        /// 解析済みか？
        /// </summary>
        public Boolean IsParsed
        {
            // True only after a load that produced a root element; a null or empty input, or a
            // load that threw, leaves it false.
            get { return (rootElement != null); }
        }

        /// <summary>
        /// 簡易XML解析クラス
        /// </summary>
        public XmlSimpleReader()
        {
        }

        /// <summary>
        /// XMLファイル解析
        /// </summary>
        /// <param name="filePath">XMLファイル</param>
        public void LoadXmlFile(String filePath)
        {
            // Both fields are cleared before loading, so if Load throws, the reader no longer
            // exposes the previous document's root.
            xmlDocument = null;
            rootElement = null;

            if (!String.IsNullOrEmpty(filePath))
            {
                xmlDocument = new XmlDocument();
                // Setting XmlResolver to null stops the parser from fetching external resources,
                // such as DTDs or external entities, that the document refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(filePath);
                rootElement = xmlDocument.DocumentElement;
            }
        }

        /// <summary>
        /// XML文字列解析
        /// </summary>
        /// <param name="xml">XML文字列</param>
        public void LoadXmlString(String xml)
        {
            xmlDocument = null;
            rootElement = null;

            // A null or empty string only clears the state, without throwing. Malformed XML makes
            // Load throw after the fields have been cleared.
            if (!String.IsNullOrEmpty(xml))
            {
                xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                String sr = xml;
                StringReader input = new StringReader(sr);
                xmlDocument.Load(input);
                rootElement = xmlDocument.DocumentElement;
            }
        }

        /// <summary>
        /// ルートタグより指定したパターンの子XmlElementを取得する。
        /// </summary>
        /// <param name="pattern">順序付きXML名リスト（"aaa/bbb/ccc")</param>
        /// <returns>パターンにマッチしたXmlElementのリスト</returns>
        public List<XmlElement> ReadAbsoluteChildElement(string pattern)
        {
            // Before any successful load the root is null, and the relative lookup then returns an
            // empty list.
            return ReadRelativeChildElement(rootElement, pattern);
        }

        /// <summary>
        /// 親XmlElementより指定したパターンの子XmlElementを取得する。
        /// </summary>
        /// <param name="parent">親XmlElement</param>
        /// <param name="pattern">順序付きXML名リスト（"aaa/bbb/ccc")</param>
        /// <returns>パターンにマッチしたXmlElementのリスト</returns>
        public List<XmlElement> ReadRelativeChildElement(XmlElement parent, String pattern)
        {
            List<XmlElement> elementList = new List<XmlElement>();
            if (parent != null && !String.IsNullOrEmpty(pattern))
            {
                // Empty segments, as in "a//b" or a pattern with a leading slash, become empty
                // names that ReadChildElement never matches, so such patterns return no elements.
                String[] patterns = pattern.Split('/');
                if (!StringUtil.IsEmpty(patterns))
                {
                    List<XmlElement> children = ReadChildElement(parent, patterns[0]);
                    foreach (XmlElement child in children)
                    {
                        // With one segment left, the matched children are the result. Otherwise
                        // the later segments are joined back into a path and resolved below each
                        // match, so "a/b" yields every b under every a directly beneath the
                        // parent, in document order.
                        if (1 == patterns.Length)
                        {
                            elementList.Add(child);
                        }
                        else
                        {
                            String[] sub = StringUtil.MidArray(patterns, 1, patterns.Length - 1);
                            String str = StringUtil.JoinArray(sub, "/");
                            List<XmlElement> subList = ReadRelativeChildElement(child, str);
                            foreach (XmlElement subChild in subList)
                            {
                                elementList.Add(subChild);
                            }
                        }
                    }
                }
            }
            return elementList;
        }

        /// <summary>
        /// 親XmlElementより指定したタグ名の子XmlElementをリストにして返す。
        /// </summary>
        /// <param name="parent">親XmlElement</param>
        /// <param name="name">{Node名}又は[{namespace}nameの形式の指定が可能]</param>
        /// <returns>タグ名にマッチしたXmlElementのリスト</returns>
        public List<XmlElement> ReadChildElement(XmlElement parent, String name)
        {
            List<XmlElement> elementList = new List<XmlElement>();
            if (parent != null && !String.IsNullOrEmpty(name))
            {
                //element pick.
                XmlNodeList nodeList = parent.ChildNodes;
                if (nodeList != null && 0 < nodeList.Count)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        if (XmlNodeType.Element == node.NodeType)
                        {
                            // Name is the qualified name, so a prefixed element such as x:item
                            // matches "x:item" but not "item".
                            XmlElement element = (XmlElement)node;
                            // Only direct children are read, and the name is compared
                            // case-insensitively.
                            if (0 == element.Name.ToLower().CompareTo(name.ToLower()))
                            {
                                elementList.Add(element);
                            }
                        }
                    }
                }
            }
            return elementList;
        }

        /// <summary>
        /// 親XmlElementより指定したタグ名で、索引番目に該当する子XmlElementを取得する。
        /// </summary>
        /// <param name="parent">親XmlElement</param>
        /// <param name="name">{Node名}又は[{namespace}nameの形式の指定が可能]</param>
        /// <param name="index">取得する順序(0～)</param>
        /// <returns>取得XmlElement</returns>
        public XmlElement ReadChildElement(XmlElement parent, String name, int index)
        {
            XmlElement item = null;

            List<XmlElement> list = ReadChildElement(parent, name);
            // A negative index still passes this check and reaches the list indexer, which throws
            // ArgumentOutOfRangeException; an index past the end returns null.
            if (list != null && index < list.Count)
            {
                item = list[index];
            }

            return item;
        }

        /// <summary>
        /// 親XmlElementから文字列取得
        /// </summary>
        /// <param name="parent">親XmlElement</param>
        /// <returns>XmlElementにテキストが存在しない場合は空白('')を返す</returns>
        public String ReadChildText(XmlElement parent)
        {
            StringBuilder readChild = new StringBuilder();
            if (parent != null)
            {
                XmlNodeList nodeList = parent.ChildNodes;
                if (nodeList != null && 0 < nodeList.Count)
                {
                    foreach (XmlNode node in nodeList)
                    {
                        String value = null;
                        // Only direct Text and CDATA children contribute; text inside child
                        // elements is ignored.
                        if (XmlNodeType.Text == node.NodeType)
                        {
                            XmlText text = node as XmlText;
                            value = text.Value;
                        }
                        else if (XmlNodeType.CDATA == node.NodeType)
                        {
                            XmlCDataSection text = node as XmlCDataSection;
                            value = text.InnerText;
                        }
                        if (value != null)
                        {
                            char[] tokens = { ' ', '\r', '\n', '\t' };
                            // Each piece is trimmed of spaces, tabs, CR and LF and appended
                            // without a separator. For example, an element holding " x ", then a
                            // child element, then " z " gives "xz".
                            String replaceValue = value.Trim(tokens);
                            readChild.Append(replaceValue);
                        }
                    }
                }
            }
            return readChild.ToString();
        }

    }
}
