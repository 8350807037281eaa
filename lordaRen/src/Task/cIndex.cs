/*
 * Keeps the task list in index.xml under the work path's task folder: a root element with one task
 * child per task, each holding a name and a numeric state. The document loads once in the
 * constructor, or starts as an empty root when the file is missing. Every insert or delete
 * rewrites the whole file at once. Reads go by position in the child list or by name.
 */
using System.IO;
using System.Text;
using System.Xml;
using SoukeyCommon.Tool;
using SoukeyResource;

namespace lordaRen.Task
{
    /// <summary>
    /// 任务索引，保存在任务目录下的index.xml中
    /// </summary>
    public class cIndex
    {
        private string m_FileName;
        private XmlDocument m_Doc = new XmlDocument();

        public cIndex(string workPath)
        {
            m_FileName = workPath + @"\task\index.xml";
            if (File.Exists(m_FileName))
                m_Doc.LoadXml(cFile.ReadFileBinary(m_FileName));
            else
                m_Doc.LoadXml("<root></root>");
        }

        public int GetCount()
        {
            return m_Doc.DocumentElement.ChildNodes.Count;
        }

        public string GetTaskName(int index)
        {
            // Positions follow insertion order. An index out of range, or a task without a name
            // child, throws.
            return m_Doc.DocumentElement.ChildNodes[index].SelectSingleNode("name").InnerText;
        }

        public cGlobalParas.TaskState GetTaskState(int index)
        {
            // The state text is parsed as an int and cast without a range check; non-numeric text
            // throws FormatException.
            return (cGlobalParas.TaskState)int.Parse(m_Doc.DocumentElement.ChildNodes[index].SelectSingleNode("state").InnerText);
        }

        public bool IsExist(string taskName)
        {
            return FindTask(taskName) != null;
        }

        public void InsertTaskIndex(string taskName)
        {
            // There is no check for an existing name, so a duplicate name adds a second entry.
            XmlElement task = m_Doc.CreateElement("task");
            task.AppendChild(m_Doc.CreateElement("name")).InnerText = taskName;
            task.AppendChild(m_Doc.CreateElement("state")).InnerText = ((int)cGlobalParas.TaskState.New).ToString();
            m_Doc.DocumentElement.AppendChild(task);
            Save();
        }

        public void DeleTaskIndex(string taskName)
        {
            XmlNode task = FindTask(taskName);
            if (task != null)
                m_Doc.DocumentElement.RemoveChild(task);
            // Saves even when nothing matched; with duplicates, only the first match is removed.
            Save();
        }

        private XmlNode FindTask(string taskName)
        {
            foreach (XmlNode task in m_Doc.DocumentElement.ChildNodes)
                if (task.SelectSingleNode("name").InnerText == taskName)
                    return task;
            return null;
        }

        private void Save()
        {
            // Overwrite is true, and cFile creates the task folder if it does not exist yet.
            cFile.SaveFileBinary(m_FileName, m_Doc.OuterXml, true);
        }
    }
}
