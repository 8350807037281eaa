/*
 * Event argument types that the task tree raises: a double-clicked node, a named function request
 * with a loose argument array, and a task state for the toolbar. Two further types carry no data.
 * Each stores its values once in the constructor and exposes them read-only.
 */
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
        private TreeNode _Node;

        public TreeNodeDoubleClick(TreeNode node)
        {
            this._Node = node;
        }

        public TreeNode Node
        {
            get
            {
                return this._Node;
            }
        }
    }

    /// <summary>
    /// 请求执行的功能及其参数
    /// </summary>
    public class ExcuteFunctionEvent : EventArgs
    {
        private string _FunctionName;
        /// <summary>
        /// The arguments are untyped. Program reads Args[0] as a node name and, for RunTask,
        /// Args[1] as a run type, so senders must put them in that order.
        /// </summary>
        private object[] _Args;

        public ExcuteFunctionEvent(string functionName, object[] args)
        {
            this._FunctionName = functionName;
            this._Args = args;
        }

        public string FunctionName
        {
            get
            {
                return this._FunctionName;
            }
        }

        public object[] Args
        {
            get
            {
                // Returns the same array that was passed in, so a handler can change its elements.
                return this._Args;
            }
        }
    }

    /// <summary>
    /// 按任务状态设置工具栏
    /// </summary>
    public class SetToolbarStateEvent : EventArgs
    {
        private cGlobalParas.TaskState _State;

        public SetToolbarStateEvent(cGlobalParas.TaskState state)
        {
            this._State = state;
        }

        public cGlobalParas.TaskState State
        {
            get
            {
                return this._State;
            }
        }
    }

    public class SetControlPropertyEvent : EventArgs
    {
    }

    public class TreeNodeMouseClickEvent : EventArgs
    {
    }
}
