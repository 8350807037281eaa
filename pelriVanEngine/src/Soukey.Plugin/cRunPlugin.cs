/*
 * Runs a data-processing plugin from plugins/<name>.dll under the application base directory: the
 * first exported type with a public DealData(DataTable) method is invoked on the table, and its
 * returned table is the result.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace Soukey.Plugin
{
    /// <summary>
    /// 调用数据处理插件：插件是plugins目录下的程序集，其公共类含有 DataTable DealData(DataTable) 方法
    /// </summary>
    public class cRunPlugin
    {
        public DataTable CallDealData(DataTable data, string pluginName)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins", pluginName + ".dll");
            foreach (Type t in Assembly.LoadFrom(file).GetExportedTypes())
            {
                MethodInfo m = t.GetMethod("DealData", new Type[] { typeof(DataTable) });
                if (m != null)
                    return (DataTable)m.Invoke(m.IsStatic ? null : Activator.CreateInstance(t), new object[] { data });
            }
            // Reached when no exported type has a matching DealData.
            throw new SoukeyCommon.SoukeyException("插件中没有DealData方法：" + pluginName);
        }
    }
}
