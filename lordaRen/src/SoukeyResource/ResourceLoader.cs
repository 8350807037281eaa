/*
 * Maps fixed interface keys to their Chinese display text. An unknown key comes back unchanged, so
 * a missing entry shows the key instead of failing.
 */
namespace SoukeyResource
{
    /// <summary>
    /// 界面文字
    /// </summary>
    public static class ResourceLoader
    {
        public static string GetString(string key)
        {
            switch (key)
            {
                case "cGlobal_OpenUrl": return "打开网页";
                case "cGlobal_WaKaUrl": return "识别列表";
                case "cGlobal_Login": return "登录步骤";
                // cGlobal_WaKaData and cGlobal_CollectData both map to the same text.
                case "cGlobal_WaKaData": return "采集数据";
                case "cGlobal_OperatorElem": return "元素操作";
                case "cGlobal_ControlFlow": return "跳转步骤";
                case "cGlobal_JumpSetting": return "跳转设置";
                case "cGlobal_SaveDB": return "保存数据";
                case "cGlobal_PublishData": return "发布数据";
                case "cGlobal_Pause": return "暂停";
                case "cGlobal_ClearCookie": return "清除Cookie";
                case "cGlobal_PageScroll": return "页面滚动";
                case "cGlobal_MergeData": return "数据合并";
                case "cGlobal_CollectData": return "采集数据";
                case "cGlobal_CustomData": return "自定义数据";
                case "cGlobal_DictoryData": return "字典数据";
                default: return key;
            }
        }
    }
}
