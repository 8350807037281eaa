/*
 * cGlobal holds the numeric codes used across tasks: step types, parameter kinds, save targets,
 * loop and jump modes, and more. ConvertName maps some of these codes to display text, mostly
 * through ResourceLoader keys, and ConvertID maps three of those texts back to their codes. Enum
 * members carry explicit values. Some values repeat between enums, so a bare int only has meaning
 * together with its enum.
 */
using SoukeyResource;
using System;
using System.Text;

namespace lordaRen
{
    public static class cGlobal
    {
        /// <summary>
        /// The switch matches on the int alone. A value from another enum that shares a number is
        /// therefore named as the Step member with that number: GetUrlType.SingleUrl (1021), for
        /// example, returns the ClearCookie text. Codes with no case, such as Step.EMPTY,
        /// VariableType.System or InputValueType.常数, return "".
        /// </summary>
        public static string ConvertName(int code)
        {
            switch (code)
            {
                case (int)Step.OpenUrl: return ResourceLoader.GetString("cGlobal_OpenUrl");
                case (int)Step.GetUrls: return ResourceLoader.GetString("cGlobal_WaKaUrl");
                case (int)Step.Login: return ResourceLoader.GetString("cGlobal_Login");
                case (int)Step.GetData: return ResourceLoader.GetString("cGlobal_WaKaData");
                case (int)Step.ElementOP: return ResourceLoader.GetString("cGlobal_OperatorElem");
                case (int)Step.JumpStep: return ResourceLoader.GetString("cGlobal_ControlFlow");
                case (int)Step.JumpOP: return ResourceLoader.GetString("cGlobal_JumpSetting");
                case (int)Step.SaveDB: return ResourceLoader.GetString("cGlobal_SaveDB");
                case (int)Step.PublishData: return ResourceLoader.GetString("cGlobal_PublishData");
                case (int)Step.Pause: return ResourceLoader.GetString("cGlobal_Pause");
                case (int)Step.ClearCookie: return ResourceLoader.GetString("cGlobal_ClearCookie");
                case (int)Step.PageScroll: return ResourceLoader.GetString("cGlobal_PageScroll");
                case (int)Step.MergeData:return ResourceLoader.GetString("cGlobal_MergeData");

                case (int)VariableType.Gather: return ResourceLoader.GetString("cGlobal_CollectData");
                case (int)VariableType.Custom: return ResourceLoader.GetString("cGlobal_CustomData");
                case (int)VariableType.Dict: return ResourceLoader.GetString("cGlobal_DictoryData");

                // These three InputValueType codes return literal strings, not resource strings.
                // ConvertID matches exactly these literals, so for example
                // ConvertID(ConvertName(2052)) gives back 2052.
                case (int)InputValueType.Value: return "联合查询";
                case (int)InputValueType.InnerHtml: return "以指定主键作为关联条件";
                case (int)InputValueType.TextContent: return "仅采集数据合并";

                default: return "";
            }
        }
        /// <summary>
        /// Only the three InputValueType texts are recognised; any other name returns -1. Calling
        /// ToLower on a null name throws, and the lowercasing does not change these Chinese
        /// strings.
        /// </summary>
        public static int ConvertID(string name)
        {
            switch (name.ToLower())
            {
                case "联合查询": return (int)InputValueType.Value;
                case "以指定主键作为关联条件": return (int)InputValueType.InnerHtml;
                case "仅采集数据合并": return (int)InputValueType.TextContent;
                default: return -1;
            }
        }
        /// <summary>
        /// 采集步骤类型
        /// </summary>
        public enum Step
        {
            /// <summary>
            /// cStep.StepType holds these values. ConvertName covers 1011 to 1023, and EMPTY (1024)
            /// falls through to the empty-string default.
            /// </summary>
            OpenUrl = 1011,
            GetUrls = 1012,
            Login = 1013,
            GetData = 1014,
            ElementOP = 1015,
            JumpStep = 1016,
            JumpOP = 1017,
            SaveDB = 1018,
            PublishData = 1019,
            Pause = 1020,
            ClearCookie = 1021,
            PageScroll = 1022,
            MergeData=1023,
            EMPTY=1024          //无设置页的步骤
        }

        /// <summary>
        /// 合并类型
        /// </summary>
        public enum MergeType
        {
            Default=2091,       //默认（采集数据及最后一次采集内容）
            ByPK=2092,          //自定义主键
            GatherData=2093     //仅采集数据合并
        }

        /// <summary>
        /// 网址生成方式
        /// </summary>
        public enum GetUrlType
        {
            /// <summary>
            /// These share 1021 to 1024 with Step.ClearCookie through Step.EMPTY, so the numbers
            /// alone do not say which enum they belong to.
            /// </summary>
            SingleUrl = 1021,     //单网址模式
            MultiUrl = 1022,      //批量固定间隔网址模式
            Custom = 1023,        //自定义批量网址
            Rule=1024             //自定义规则网址
        }

        /// <summary>
        /// 采集数据类型
        /// </summary>
        public enum GatherDataType
        {
            /// <summary>
            /// gDataRule.dType holds one of these values for each extracted field.
            /// </summary>
            Text = 1101,      //文本
            Image = 1102,     //图片
            Link = 1103,       //链接
            ChildTable=1104,  //连接表
            TextAndImg=1105,  //文字和图片
            DownLoad=1106,    //文件下载
            Fixed=1107,       //固定值
            JScript=1108,     //脚本
            Plugin=1109       //插件
        }

        /// <summary>
        /// 元素操作类型
        /// </summary>
        public enum ElemOpType
        {
            /// <summary>
            /// No member uses 1044; LoopClick follows Select at 1045.
            /// </summary>
            Click = 1041,
            Input = 1042,
            Select = 1043,
            LoopClick=1045,
            LoopInputVariable=1046,
            Direct=1047,        //跳转时直接执行操作步骤
            Scroll=1048,        //跳转时滚动页面
            Top=1049,
            Bottom=1050
        }

        public enum SelectXpath
        {
            normal=2061,
            input=2062,
            Null=2063           //未选择
        }

        /// <summary>
        /// 数据库保存方式
        /// </summary>
        public enum SaveDBType
        {
            SaveTxt = 1061,
            SaveCSV = 1062,
            SaveExcel = 1063,
            SaveWord = 1064,
            SaveSqlite = 1065,
            SaveMySql = 1066,
            SaveSqlServer = 1067,
            SaveOracle=1068,
            /// <summary>
            /// SavePlugin is 1009, outside the 1061 to 1070 run of the other members. XML and HTML
            /// come after Oracle at 1069 and 1070.
            /// </summary>
            SavePlugin=1009,
            XML=1069,
            HTML=1070
        }


        /// <summary>
        /// 循环方式
        /// </summary>
        public enum LoopType
        {
            Once = 1071,        //单条执行
            Loop = 1072,        //批量执行
            /// <summary>
            /// Gather is 1053: it sits below Once and Loop, and it has the same number as
            /// StepJumpType's third member.
            /// </summary>
            Gather=1053,        //循环数据表循环执行
            ByCondition=1073,   //按条件循环
            ByCount=1074        //按次数跳转
        }

        /// <summary>
        /// 循环间跳转设置
        /// </summary>
        public enum StepJumpType
        {
            Loop = 1051,        //循环标记到指定步骤 
            Jump = 1052,       //无条件跳转到指定步骤
            /// <summary>
            /// This member has a non-ASCII identifier, and its value 1053 equals LoopType.Gather.
            /// </summary>
            为常数时相等则跳转 = 1053
        }

        /// <summary>
        /// 跳转条件
        /// </summary>
        public enum JumpCondition
        {
            IgnoreErr = 2041,       //错误不跳转
            ErrorJump = 2042,       //只有错误才跳转
            SpecifyCount = 2043     //循环到指定次数跳转
        }

        /// <summary>
        /// 参数传递类型
        /// </summary>
        public enum ParaType
        { 
            /// <summary>
            /// cBaseStep.inputType and outType hold these values; cStepGetData declares Urls in and
            /// DataTable out.
            /// </summary>
            None=1081,          //无
            Urls=1082,          //网址
            WebSource=1083,     //网页源码
            DataTable=1084,     //数据表
            UrlAndSource=1085,   //网址和源码
            Cookie=1086          //Cookie
        }

        /// <summary>
        /// 验证码类型
        /// </summary>
        public enum GetVCodeType
        {
            NoneVCode=1091,     //无需验证码
            Custom=1092,        //自定义验证码
            Plugin=1093,        //插件获取验证码
            LoadFromDatabase=1094
        }

        public enum InputValueType
        { 
            /// <summary>
            /// ConvertName shows the first three of these codes with the literal texts listed in
            /// its switch; 常数 has no entry there.
            /// </summary>
            Value=2051,
            InnerHtml=2052,
            TextContent=2053,
            常数=2054
        }

        public enum GatherType
        { 
            xPath=2010,
            Common=2011,
            Regex=2012
        }

        public enum EditState
        { 
            Add=1031,
            Edit=1032
        }

        public enum VariableType
        { 
            /// <summary>
            /// ConvertName gives resource text for Gather, Custom and Dict; System falls through to
            /// "".
            /// </summary>
            Gather=2031,
            Custom =2032,
            Dict=2033,
            System=2034
        }

        public enum DownloadState
        {
            Start = 2101,
            Download = 2102,
            Completed = 2103,
            Error = 2104
        }

        public enum PageOverType
        { 
            Normal=2021,
            FlagCheck=2022
        }

        public enum RunType
        { 
            Normal=2071,
            Plan=2072,
            Single=2073,        //从任务树运行一次
            StepTest=2074       //在任务编辑中测试
        }

        public enum PlanType
        { 
            Interval=2081,
            Day=2082,
            Weekly=2083
        }

        public enum ScollType
        {
            ScollMiddle = 2001,
            ScollBottom = 2002,
            ScollCustom = 2003
        }

    }
}
