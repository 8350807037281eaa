/*
 * Wraps one XmlDocument, loaded from a UTF-8 file or from a string. It reads and writes single
 * nodes by XPath and saves back to the same file. GetData flattens a subtree into a DataSet:
 * elements that have element children become table rows and leaf children become string columns.
 * Nested rows link to their parents through _Id, _ParentId and a DataRelation. The parameterless
 * constructor needs LoadXML before any other call, and Save works only after the file constructor.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace SoukeyCommon
{
    /// <summary>
    /// XML文件读写
    /// </summary>
    public class cXmlIO
    {
        private XmlDocument m_Doc = new XmlDocument();
        private string m_FileName;

        public cXmlIO()
        {
        }

        public cXmlIO(string xmlFile)
        {
            m_FileName = xmlFile;
            LoadXML(File.ReadAllText(xmlFile, Encoding.UTF8));
        }

        public void LoadXML(string xml)
        {
            m_Doc.LoadXml(xml);
        }

        public string GetNodeValue(string xpath)
        {
            // The search is relative to the root element, and a missing node reads as an empty
            // string.
            XmlNode node = m_Doc.DocumentElement.SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText;
        }

        public void EditNodeValue(string xpath, string value)
        {
            XmlNode node = m_Doc.DocumentElement.SelectSingleNode(xpath);
            // A missing node is created as a direct child of the root, named by the xpath text
            // itself. This works only when xpath is a plain element name; otherwise CreateElement
            // throws.
            if (node == null)
                node = m_Doc.DocumentElement.AppendChild(m_Doc.CreateElement(xpath));
            node.InnerText = value;
        }

        public void Save()
        {
            StreamWriter w = new StreamWriter(m_FileName, false, Encoding.UTF8);
            m_Doc.Save(w);
            w.Close();
        }

        /// <summary>
        /// 返回节点下的数据行：有子元素的元素成为表的行，其余子元素成为列；
        /// 子表与父表的关系以子表名称命名；节点不存在时为null，节点下无行时为空视图
        /// </summary>
        public DataView GetData(string xpath)
        {
            XmlNode node = m_Doc.SelectSingleNode(xpath);
            if (node == null)
                return null;
            HashSet<string> tables = new HashSet<string>();
            // Collects each element that has element children, the node included, keyed as
            // parent/name. Example: for
            // <tasks><task><n>a</n><rules><rule><x>1</x></rule></rules></task></tasks> at tasks,
            // the keys include tasks/task, task/rules and rules/rule.
            foreach (XmlNode e in node.SelectNodes("descendant-or-self::*[*]"))
                tables.Add(e.ParentNode.Name + "/" + e.Name);
            DataSet ds = new DataSet();
            foreach (XmlNode child in node.ChildNodes)
                if (tables.Contains(node.Name + "/" + child.Name))
                    AddRow(ds, child, null, tables);
            // When the node has element children but none of them holds elements, the node itself
            // becomes the single row.
            if (ds.Tables.Count == 0 && node.SelectSingleNode("*") != null)
                AddRow(ds, node, null, tables);
            // Only the first table added is returned, and its rows reach the nested tables through
            // the relations. With no rows, the view is over an empty table named after the node.
            return ds.Tables.Count == 0 ? new DataTable(node.Name).DefaultView : ds.Tables[0].DefaultView;
        }

        private static void AddRow(DataSet ds, XmlNode e, DataRow parent, HashSet<string> tables)
        {
            // Tables are keyed by element name alone, so elements with the same name at different
            // depths share one table.
            DataTable t = ds.Tables.Contains(e.Name) ? ds.Tables[e.Name] : ds.Tables.Add(e.Name);
            if (!t.Columns.Contains("_Id"))
                t.Columns.Add("_Id", typeof(int));
            DataRow row = t.NewRow();
            // _Id is the row count before adding, so ids run 0, 1, 2 within each table.
            row["_Id"] = t.Rows.Count;
            t.Rows.Add(row);
            if (parent != null)
            {
                // The first time a child table appears under a parent, it gets a _ParentId column
                // and a relation named after the child table, created without constraints.
                if (!ds.Relations.Contains(e.Name))
                {
                    t.Columns.Add("_ParentId", typeof(int));
                    ds.Relations.Add(e.Name, parent.Table.Columns["_Id"], t.Columns["_ParentId"], false);
                }
                row["_ParentId"] = parent["_Id"];
            }
            foreach (XmlNode c in e.ChildNodes)
            {
                if (!(c is XmlElement))
                    continue;
                if (tables.Contains(e.Name + "/" + c.Name))
                {
                    // Row children recurse with this row as their parent; in the example, rules
                    // becomes a child row of task, and rule a child row of rules.
                    AddRow(ds, c, row, tables);
                }
                else
                {
                    if (!t.Columns.Contains(c.Name))
                        t.Columns.Add(c.Name);
                    // Leaf children become string columns, added the first time each name appears.
                    // A repeated leaf name overwrites the earlier value in the same row.
                    row[c.Name] = c.InnerText;
                }
            }
        }
    }
}
