using System;
using System.Windows.Forms;
using SoukeyResource;

namespace pelriVan
{
    /// <summary>
    /// 双击任务树结点
    /// </summary>
    public class TreeNodeDoubleClick : EventArgs
    {
        public TreeNodeDoubleClick(TreeNode node)
        {
            Node = node;
        }

        public TreeNode Node { get; private set; }
    }

    /// <summary>
    /// 请求执行的功能及其参数
    /// </summary>
    public class ExcuteFunctionEvent : EventArgs
    {
        public ExcuteFunctionEvent(string functionName, object[] args)
        {
            FunctionName = functionName;
            Args = args;
        }

        public string FunctionName { get; private set; }
        public object[] Args { get; private set; }
    }

    /// <summary>
    /// 按任务状态设置工具栏
    /// </summary>
    public class SetToolbarStateEvent : EventArgs
    {
        public SetToolbarStateEvent(cGlobalParas.TaskState state)
        {
            State = state;
        }

        public cGlobalParas.TaskState State { get; private set; }
    }

    public class SetControlPropertyEvent : EventArgs
    {
    }

    public class TreeNodeMouseClickEvent : EventArgs
    {
    }
}
