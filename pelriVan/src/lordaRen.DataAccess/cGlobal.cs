/*
 * Holds the default names for new steps, one per step type, each read once from ResourceLoader
 * when the class is first used. Later changes to the resources are not picked up.
 */
using SoukeyResource;

namespace lordaRen.DataAccess
{
    /// <summary>
    /// 新建步骤的默认名称，即各步骤类型的界面名称
    /// </summary>
    public static class cGlobal
    {
        public static string openUrlStepName = ResourceLoader.GetString("cGlobal_OpenUrl");
        public static string getUrlsStepName = ResourceLoader.GetString("cGlobal_WaKaUrl");
        public static string getDataStepName = ResourceLoader.GetString("cGlobal_WaKaData");
        public static string loginStepName = ResourceLoader.GetString("cGlobal_Login");
        public static string elementOpStepName = ResourceLoader.GetString("cGlobal_OperatorElem");
        public static string jumpStepName = ResourceLoader.GetString("cGlobal_ControlFlow");
        public static string saveDBStepName = ResourceLoader.GetString("cGlobal_SaveDB");
        public static string pauseStepName = ResourceLoader.GetString("cGlobal_Pause");
        public static string clearCookieStepName = ResourceLoader.GetString("cGlobal_ClearCookie");
        public static string pageScrollStepName = ResourceLoader.GetString("cGlobal_PageScroll");
        public static string mergeDataStepName = ResourceLoader.GetString("cGlobal_MergeData");
        /// <summary>
        /// Unlike the others, this is a fixed literal and is not looked up.
        /// </summary>
        public static string constStepName = "步骤";
    }
}
