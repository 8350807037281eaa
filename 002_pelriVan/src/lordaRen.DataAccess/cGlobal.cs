namespace lordaRen.DataAccess
{
    /// <summary>
    /// 新建步骤的默认名称
    /// </summary>
    public static class cGlobal
    {
        public static string openUrlStepName = "打开网页";
        public static string getUrlsStepName = "识别列表";
        public static string getDataStepName = "采集数据";
        public static string loginStepName = "登录步骤";
        public static string elementOpStepName = "元素操作";
        public static string jumpStepName = "跳转步骤";
        public static string saveDBStepName = "保存数据";
        public static string pauseStepName = "暂停";
        public static string clearCookieStepName = "清除Cookie";
        public static string pageScrollStepName = "页面滚动";
        public static string mergeDataStepName = "数据合并";
        public static string constStepName = "步骤";
    }
}
