using System.Collections.Generic;

namespace SoukeyResource
{
    /// <summary>
    /// 界面文字
    /// </summary>
    public static class ResourceLoader
    {
        private static readonly Dictionary<string, string> m_Strings = new Dictionary<string, string>
        {
            { "cGlobal_OpenUrl", "打开网页" },
            { "cGlobal_WaKaUrl", "识别列表" },
            { "cGlobal_Login", "登录步骤" },
            { "cGlobal_WaKaData", "采集数据" },
            { "cGlobal_OperatorElem", "元素操作" },
            { "cGlobal_ControlFlow", "跳转步骤" },
            { "cGlobal_JumpSetting", "跳转设置" },
            { "cGlobal_SaveDB", "保存数据" },
            { "cGlobal_PublishData", "发布数据" },
            { "cGlobal_Pause", "暂停" },
            { "cGlobal_ClearCookie", "清除Cookie" },
            { "cGlobal_PageScroll", "页面滚动" },
            { "cGlobal_MergeData", "数据合并" },
            { "cGlobal_CollectData", "采集数据" },
            { "cGlobal_CustomData", "自定义数据" },
            { "cGlobal_DictoryData", "字典数据" },
        };

        public static string GetString(string key)
        {
            string value;
            return m_Strings.TryGetValue(key, out value) ? value : key;
        }
    }
}
