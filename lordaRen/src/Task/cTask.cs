/*
 * Loads, saves and deletes a task stored as an XML .task file in the task folder under a work
 * directory. A task is a named, ordered list of typed steps such as opening a URL, collecting
 * URLs, gathering data, operating page elements, logging in, pausing, scrolling, merging data and
 * saving to a database, plus variables and run-plan settings. The two-argument constructor reads
 * the file through cXmlIO, rejects it if its version node does not match the version resource, and
 * builds a cStep for each step item whose type it recognizes. Save writes the same node names back
 * with a StringBuilder and adds the task to the cIndex list the first time it is saved. DelTask
 * removes the index entry and then the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SoukeyCommon.Tool;
using SoukeyCommon;
using System.IO;
using System.Data;

namespace lordaRen.Task
{
    /// <summary>
    /// Holds one task's settings and steps in memory; the constructor's reading code and Save's
    /// writing code share node names, so a field added to one must be added to the other or it will
    /// not survive a save and reload.
    /// </summary>
    public class cTask
    {
        /// <summary>
        /// This is the work directory, not the task file; file names are built as taskPath + \task\
        /// + name + .task, so a work directory C:\w and task name News give C:\w\task\News.task.
        /// </summary>
        private string taskPath;
        /// <summary>
        /// Written as the first node of every saved file and compared as a float against that node
        /// when a file is loaded.
        /// </summary>
        private string taskVersion = global::lordaRen.Properties.Resources.CONFIG;
        /// <summary>
        /// Add means the task has not yet been written to the task index; Save registers it and
        /// then switches the state to Edit.
        /// </summary>
        private cGlobal.EditState eState_Value;
        private int Index_Value;
        private string TaskName_Value;
        private int ThreadCount_Value;
        private string SavePath_Value;
        /// <summary>
        /// Step order in this list is the order Save writes them and the order the loader rebuilds
        /// them.
        /// </summary>
        private List<cStep> steps_Value;
        private List<cVariable> Variable_Value;
        private cGlobal.RunType rType_Value;
        private DateTime LastRunTime_Value;
        /// <summary>
        /// The plan fields below are filled from the file only when the run type is Plan; otherwise
        /// they keep their default values, yet Save still writes them.
        /// </summary>
        private cGlobal.PlanType planType_Value;
        private int RunInterval_Value;
        private string RunDayTime_Value;
        private int RunWeekly_Value;
        private string RunWeeklyTime_Value;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="workPath">工作目录</param>
        public cTask(string workPath)
        {

            taskPath = string.Empty;


            //创建任务时，其文件为空
            taskPath = workPath;

            //构造一个空的任务
            steps = new List<cStep>();
            // Both lists start empty so Save and GetStepByIndex can loop over a new task without
            // null checks.
            Variable = new List<cVariable>();

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="workPath">工作目录</param>
        /// <param name="tName">任务名</param>
        public cTask(string workPath, string tName)
        {

            taskPath = string.Empty;

            //创建任务时，其文件为空
            taskPath = workPath;
            // The task name goes into the path unchanged.
            string fileName = taskPath + @"\task\" + tName + ".task";
            // The whole file is read as one string, which cXmlIO then parses.
            string content = cFile.ReadFileBinary(fileName);//读取已存在的任务
            //读取文件
            cXmlIO c = new cXmlIO();
            c.LoadXML(content);

            //判断task文件格式是否符合task格式
            string version = c.GetNodeValue("/root/version");
            // Both versions are parsed as float, so text such as 1.0 and 1 count as equal; version
            // text that is not a number makes float.Parse throw a FormatException instead of the
            // SoukeyException below.
            if (float.Parse(version) != float.Parse(taskVersion))
                throw new SoukeyException("当前文档不属于Task任务文件类型，请确定选择的文件是Task文件");


            // TaskName comes from the file's Name node, not from the tName argument, and Save
            // later builds the file name from TaskName.
            this.TaskName = c.GetNodeValue("/root/Name");
            this.ThreadCount = int.Parse(c.GetNodeValue("/root/ThreadCount"));
            this.SavePath = c.GetNodeValue("/root/SavePath");
            // The list is replaced here, so the variables always match the loaded file.
            this.Variable = new List<cVariable>();

            // Each variable item becomes one row of this view; the null check lets a file with no
            // variable section load with an empty list.
            DataView dv = c.GetData("/root/variable");
            if (dv != null)
            {
                for (int ii = 0; ii < dv.Count; ii++)
                {
                    //提取当前变量
                    cVariable v = new cVariable();
                    // The type is stored as the int value of the VariableType enum and cast back.
                    v.vType = (cGlobal.VariableType)int.Parse(dv[ii].Row["type"].ToString());
                    v.vName = dv[ii].Row["name"].ToString();
                    v.vValue = dv[ii].Row["value"].ToString();

                    // This tests the table's relations rather than this row, so it is true as soon
                    // as any variable item in the file has nested field rules.
                    if(dv[ii].DataView.Table.ChildRelations.Count!=0)
                    {
                        // Two levels are walked to mirror Save's layout: the first FieldRules
                        // element of this item, then each FieldRule row inside it.
                        DataView dvv = dv[ii].CreateChildView("FieldRules")[0].CreateChildView("FieldRule");
                        for (int iii = 0; iii < dvv.Count; iii++)
                        {
                            Soukey.Task.cFieldRule g = new Soukey.Task.cFieldRule();
                            g.Field = dvv[iii].Row["name"].ToString();
                            // The field rule type is kept as a plain int, matching how Save writes
                            // it.
                            g.FieldRuleType = int.Parse(dvv[iii].Row["FieldType"].ToString());
                            g.FieldRule = dvv[iii].Row["FieldRule"].ToString();
                            v.varRule.Add(g);
                        }
                    }

                    // The variable is added whether or not it had field rules.
                    this.Variable.Add(v);
                }
            }

            //读取计划任务
            this.rType = (cGlobal.RunType)int.Parse(c.GetNodeValue("/root/RunType"));
            // Save writes DateTime.Now here rather than this property, so after a reload this
            // holds the time of the last save, in the current culture's text format.
            this.LastRunTime = DateTime.Parse(c.GetNodeValue("/root/LastRunTime"));

            // Plan details are read only for planned tasks; for other run types the plan block in
            // the file is ignored.
            if (rType == lordaRen.cGlobal.RunType.Plan)
            {
                dv = c.GetData("/root/Plan");
                //读取计划属性
                if (dv != null)
                {
                    // Only the first Plan row is used, since Save writes exactly one Plan element.
                    planType_Value = (cGlobal.PlanType)int.Parse(dv[0].Row["PlanType"].ToString());
                    RunInterval_Value = int.Parse(dv[0].Row["RunInterval"].ToString());
                    RunDayTime_Value = dv[0].Row["RunDayTime"].ToString();
                    RunWeekly_Value = int.Parse(dv[0].Row["RunWeekly"].ToString());
                    RunWeeklyTime_Value = dv[0].Row["RunWeeklyTime"].ToString();
                }
            }
            //读取Steps
            dv = c.GetData("/root/steps");
            // The step list is rebuilt from the file, replacing anything set before.
            steps = new List<cStep>();
            // Each item under steps is one step; its common fields are read first and its
            // type-specific fields below.
            for (int i = 0; i < dv.Count; i++)
            {
                //提取当前步骤
                cStep s = new cStep();
                s.StepName = dv[i].Row["Name"].ToString();
                // The step index is a float, and GetStepByIndex matches it by exact equality.
                s.StepIndex = float.Parse(dv[i].Row["Index"].ToString());
                // The stored int is cast to the Step enum, and that value picks the branch of the
                // switch below.
                s.StepType = (cGlobal.Step)int.Parse(dv[i].Row["StepType"].ToString());

                // A step is only added inside a matching case below, so an item with no nested
                // Step element, or with a type that no case handles, is dropped from the list and
                // is gone after the next Save.
                if (dv[i].DataView.Table.ChildRelations.Count > 0)
                {
                    // The item's single Step element; each case reads its settings from row 0 of
                    // this view.
                    DataView mstep = dv[i].CreateChildView("Step");
                    switch (s.StepType)
                    {
                        case cGlobal.Step.OpenUrl:
                            // Open-URL step: the URL to open, its rUrl value, and the OverType and
                            // OverFlag pair also used by the get-URLs step.
                            cStepOpenUrl op = new cStepOpenUrl();
                            op.Url = mstep[0].Row["Url"].ToString();
                            op.rUrl = mstep[0].Row["rUrl"].ToString();
                            op.OverType = (cGlobal.PageOverType)int.Parse(mstep[0].Row["OverType"].ToString());
                            op.OverFlag = mstep[0].Row["OverFlag"].ToString();
                            // The typed settings object is stored in the step's Step property;
                            // Save casts it back by StepType.
                            s.Step = op;
                            steps.Add(s);
                            break;

                        case cGlobal.Step.GetUrls:
                            cStepGetUrls gu = new cStepGetUrls();
                            gu.gUrlType = (cGlobal.GetUrlType)int.Parse(mstep[0].Row["gType"].ToString());

                            // For Custom, UrlRule holds every URL joined by '@' and is split back
                            // into UrlList, so "a@b" gives [a, b]; an empty UrlRule yields one
                            // empty entry. Other types keep only the UrlRule text.
                            if (gu.gUrlType == lordaRen.cGlobal.GetUrlType.Custom)
                            {gu.UrlRule = mstep[0].Row["UrlRule"].ToString();
                                string Urls = mstep[0].Row["UrlRule"].ToString();
                                string[] ss = Urls.Split('@');
                                for (int ii = 0; ii < ss.Length; ii++)
                                {
                                    gu.UrlList.Add(ss[ii]);
                                }                               

                            }

                             else
                            {gu.UrlRule = mstep[0].Row["UrlRule"].ToString();}

                            // IncludeUrl, the start and end markers and the regex are read for
                            // every get-URLs type, not only Custom.
                            gu.IncludeUrl = mstep[0].Row["IncludeUrl"].ToString();
                            gu.GetUrlStart = mstep[0].Row["GetUrlStart"].ToString();
                            gu.GetUrlEnd = mstep[0].Row["GetUrlEnd"].ToString();
                            gu.GetUrlRegex = mstep[0].Row["GetUrlRegex"].ToString();
                            gu.OverType = (cGlobal.PageOverType)int.Parse(mstep[0].Row["OverType"].ToString());
                            gu.OverFlag = mstep[0].Row["OverFlag"].ToString();
                            s.Step = gu;
                            steps.Add(s);
                            break;
                        case cGlobal.Step.GetData:
                            cStepGetData gt = new cStepGetData();
                            DataRowView ms3 = mstep[0];
                            // The gDataRules relation exists only if some GetData step in the file
                            // has that element; otherwise the step loads with an empty rule list.
                            if(ms3.DataView.Table.ChildRelations.Contains("gDataRules"))
                            {
                            // Same two-level layout as Save: the gDataRules wrapper, then one
                            // gDataRule row per rule, read in file order.
                            DataView gDataRules = ms3.CreateChildView("gDataRules")[0].CreateChildView("gDataRule");
                            int count = gDataRules.Count;
                            for (int ii = 0; ii < count; ii++)
                            {
                                gDataRule gDataRule = new gDataRule();
                                gDataRule.ruleName = gDataRules[ii].Row["name"].ToString();
                                gDataRule.DataRule = gDataRules[ii].Row["DataRule"].ToString();
                                // The rule's data type is stored as the int value of
                                // GatherDataType.
                                gDataRule.dType = (cGlobal.GatherDataType)int.Parse(gDataRules[ii].Row["type"].ToString());
                                gt.gDataRules.Add(gDataRule);
                            }
                            }
                            s.Step = gt;
                            steps.Add(s);

                            break;
                        case cGlobal.Step.ElementOP:
                            cStepOpElem cOp = new cStepOpElem();
                            // Element-operation step: the operation type, value, XPath and iframe
                            // of one element, plus an optional list of inputs.
                            DataRowView op_v = mstep[0];                            
                            cOp.opType = (cGlobal.ElemOpType)int.Parse(op_v.Row["Type"].ToString());
                            cOp.elemValue = op_v.Row["Value"].ToString();
                            cOp.elemXPath = op_v.Row["xPath"].ToString();
                            cOp.elemIframe=op_v.Row["IFrame"].ToString();
                            // The InputList relation exists only when the file has InputList
                            // elements; without it the step has no extra inputs.
                            if(op_v.DataView.Table.ChildRelations.Contains("InputList"))
                            {
                                // Each Input row gives an XPath, a value, an input value type and
                                // an iframe, added to InputElem in file order.
                                DataView op_vv = op_v.CreateChildView("InputList")[0].CreateChildView("Input");
                                int count = op_vv.Count;
                                for(int ii=0;ii<count;ii++)
                                {
                                    InputElem v = new InputElem();
                                    v.xPath = op_vv[ii].Row["xPath"].ToString();
                                    v.Value = op_vv[ii].Row["Value"].ToString();
                                    v.inputType = (cGlobal.InputValueType)int.Parse(op_vv[ii].Row["inputType"].ToString());
                                    v.iFrame = op_vv[ii].Row["IFrame"].ToString();
                                    cOp.InputElem.Add(v);
                                }
                            }
                            s.Step = cOp;
                            steps.Add(s);
                            break;
                        case cGlobal.Step.JumpStep:
                            // Jump step: StartStep, EndStep and OpStep are read as ints even
                            // though step indexes are floats, along with the element operation,
                            // condition and count that go with the jump.
                            cStepJump gj = new cStepJump();
                            gj.jType = (cGlobal.StepJumpType)int.Parse(mstep[0].Row["jType"].ToString());
                            gj.StartStep = int.Parse(mstep[0].Row["StartStep"].ToString());
                            gj.EndStep = int.Parse(mstep[0].Row["EndStep"].ToString());
                            gj.OpStep = int.Parse(mstep[0].Row["OpStep"].ToString());
                            gj.oType = (cGlobal.ElemOpType)int.Parse(mstep[0].Row["oType"].ToString());
                            gj.elemXPath = mstep[0].Row["xPath"].ToString();
                            gj.elemValue = mstep[0].Row["Value"].ToString();
                            gj.inputType = (cGlobal.InputValueType)int.Parse(mstep[0].Row["inputType"].ToString());
                            // The jump condition and SpecifyCount are stored as ints and read back
                            // the same way.
                            gj.jCondition = (cGlobal.JumpCondition)int.Parse(mstep[0].Row["jCondition"].ToString());
                            gj.SpecifyCount = int.Parse(mstep[0].Row["SpecifyCount"].ToString());
                            s.Step = gj;
                            steps.Add(s);
                            break;

                        
                        case cGlobal.Step.SaveDB:
                            // Save-to-database step: database type, connection string, table name,
                            // SQL text and file name, all read as text except the type.
                            cStepSaveDB save = new cStepSaveDB();
                            save.dbType = (cGlobal.SaveDBType)int.Parse(mstep[0].Row["dbType"].ToString());
                            save.dbConn = mstep[0].Row["dbConn"].ToString();
                            save.tableName = mstep[0].Row["tableName"].ToString();
                            save.Sql = mstep[0].Row["Sql"].ToString();
                            save.fileName = mstep[0].Row["fileName"].ToString();
                            s.Step = save;
                            steps.Add(s);
                            break;
                        case cGlobal.Step.Pause:
                            // Pause step: the minimum and maximum intervals are floats parsed with
                            // the current culture, the same culture Save used to write them.
                            cStepPause pa = new cStepPause();
                            pa.PauseMinInterval = float.Parse(mstep[0].Row["PauseMinInterval"].ToString());
                            pa.PauseMaxInterval = float.Parse(mstep[0].Row["PauseMaxInterval"].ToString());
                            s.Step = pa;
                            steps.Add(s);

                            break;
                        case cGlobal.Step.Login:
                            // Login step: login URL, XPaths and values for user name, password,
                            // verification code and login button, and the URL used after login.
                            cStepLogin login = new cStepLogin();
                            login.LoginUrl = mstep[0].Row["LoginUrl"].ToString();
                            login.xPathUser = mstep[0].Row["xPathUser"].ToString();
                            login.UserValue = mstep[0].Row["UserValue"].ToString();
                            login.xPathPwd = mstep[0].Row["xPathPwd"].ToString();
                            login.PwdValue = mstep[0].Row["PwdValue"].ToString();
                            login.gVCodeType = (cGlobal.GetVCodeType)int.Parse(mstep[0].Row["gVCodeType"].ToString());
                            // The flag is true only when the text equals the True resource string
                            // exactly; any other text, including the False resource written by
                            // Save, gives false.
                            login.isClickVCode = mstep[0].Row["isvCodeClick"].ToString()==global::lordaRen.Properties.Resources.True?true:false;
                            login.ClickVCodeXPath = mstep[0].Row["xPathvCodeClick"].ToString();
                            login.xPathVCode = mstep[0].Row["xPathVCode"].ToString();
                            login.xPathVCodeImg = mstep[0].Row["xPathVCodeimg"].ToString();
                            login.LoginButXPath = mstep[0].Row["xPathLoginBut"].ToString();
                            login.LoginGotoUrl = mstep[0].Row["LoginGotoUrl"].ToString();
                            s.Step = login;
                            steps.Add(s);
                            break;
                        case cGlobal.Step.ClearCookie:
                            // The clear-cookie step carries no settings, only its type.
                            cStepClearCookie cle = new cStepClearCookie();
                            s.Step = cle;
                            steps.Add(s);

                            break;
                        case cGlobal.Step.PageScroll:
                            // Page-scroll step: scroll type, number of scrolls and a float
                            // interval between them.
                            cStepPageScroll cs = new cStepPageScroll();
                            cs.pScrollType = (cGlobal.ScollType)int.Parse(mstep[0].Row["pScrollType"].ToString());
                            cs.pScrollCount = int.Parse(mstep[0].Row["pScrollCount"].ToString());
                            cs.pScrollInterval = float.Parse(mstep[0].Row["pScrollInterval"].ToString());
                            s.Step = cs;
                            steps.Add(s);

                            break;
                        case cGlobal.Step.MergeData:
                            // Merge-data step: merge type, two int data references and a PK
                            // string.
                            cStepMergeData cm = new cStepMergeData();
                            cm.MergeDataType = (cGlobal.MergeType)int.Parse(mstep[0].Row["MergeDataType"].ToString());
                            // Save wraps Data1 and Data2 in CDATA, and int.Parse reads that text
                            // back as numbers.
                            cm.Data1 = int.Parse(mstep[0].Row["Data1"].ToString());
                            cm.Data2 = int.Parse(mstep[0].Row["Data2"].ToString());
                            cm.PK = mstep[0].Row["PK"].ToString();
                            s.Step = cm;
                            steps.Add(s);
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// 析构函数，释放steps
        /// </summary>
        ~cTask()
        {

                // The finalizer only clears the step list reference; it does not touch the files.
                steps = null;
        }

        public cGlobal.EditState eState
        {
            get { return eState_Value; }
            set { eState_Value = value; }
        }
        public int Index
        {
            get { return Index_Value; }
            set { Index_Value = value; }
        }

        public string TaskName
        {
            get { return TaskName_Value; }
            set { TaskName_Value = value; }
        }

        public int ThreadCount
        {
            get { return ThreadCount_Value; }
            set { ThreadCount_Value = value; }
        }

        public string SavePath
        {
            get { return SavePath_Value; }
            set { SavePath_Value = value; }
        }

        /// <summary>
        /// The getter returns the list itself, so callers add, remove and reorder steps in place,
        /// and Save writes whatever order the list has.
        /// </summary>
        public List<cStep> steps
        {
            get { return steps_Value; }
            set { steps_Value = value; }
        }

        public List<cVariable> Variable
        {
            get { return Variable_Value; }
            set { Variable_Value = value; }
        }

        public cGlobal.RunType rType
        {
            get { return rType_Value; }
            set { rType_Value = value; }
        }

        public DateTime LastRunTime
        {
            get { return LastRunTime_Value; }
            set { LastRunTime_Value = value; }
        }

        public cGlobal.PlanType planType
        {
            get { return planType_Value; }
            set { planType_Value = value; }
        }

        public int RunInterval
        {
            get { return RunInterval_Value; }
            set { RunInterval_Value = value; }
        }

        public string RunDayTime
        {
            get { return RunDayTime_Value; }
            set { RunDayTime_Value = value; }
        }

        public int RunWeekly
        {
            get { return RunWeekly_Value; }
            set { RunWeekly_Value = value; }
        }

        public string RunWeeklyTime
        {
            get { return RunWeeklyTime_Value; }
            set { RunWeeklyTime_Value = value; }
        }

        /// <summary>
        /// 按序号得到步骤数据
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public cStep GetStepByIndex(float index)
        {
            // Linear search returning the first step whose float index equals the argument
            // exactly; for indexes 1, 2, 2.5 a call with 2.5 returns the third step, and a call
            // with 3 returns null.
            for (int i = 0; i < steps.Count; i++)
            {
                if (steps[i].StepIndex == index)
                    return steps[i];
            }
            return null;
        }

        /// <summary>
        /// 保存操作
        /// </summary>
        public void Save()
        {
            // The file name is built from the current TaskName, so a renamed task is written under
            // its new name.
            string fileName = taskPath + @"\task\" + TaskName + ".task";
            // Only a task still marked Add is inserted into the index, so repeated saves do not
            // insert it again.
            if (this.eState == cGlobal.EditState.Add)
            {
                //添加任务，则添加当前任务索引
                cIndex tIndex = new cIndex(this.taskPath);
                tIndex.InsertTaskIndex(this.TaskName);
                tIndex = null;

                // From here on the task counts as existing, and later saves only rewrite its file.
                this.eState = cGlobal.EditState.Edit;
            }

            //开始写入数据
            StringBuilder s = new StringBuilder();
            //加入版本标识
            s.Append(@"<?xml version=""1.0""?>");
            // Text values go in CDATA, so characters such as '<' or '&' in them keep the file
            // loadable.
            s.Append(@"<root>");
            // The version node comes first; the loader rejects any file whose version does not
            // match.
            s.Append(@"<version>" + this.taskVersion + @"</version>");//加入文件版本
            // Text values are wrapped in CDATA, while numbers and enum ints below are written
            // bare.
            s.Append(@"<Name>" + @"<![CDATA[" + this.TaskName + @"]]>" + @"</Name>");
            s.Append(@"<ThreadCount>" + this.ThreadCount + @"</ThreadCount>");
            s.Append(@"<SavePath>" + @"<![CDATA[" + this.SavePath + @"]]>" + @"</SavePath>");
            s.Append(@"<RunType>" + (int)rType + @"</RunType>");
            // The current time is written instead of the LastRunTime property, so each save
            // records the save time.
            s.Append(@"<LastRunTime>" + DateTime.Now.ToString() + @"</LastRunTime>");

            //加入计划
            s.Append(@"<Plan>");
            s.Append(@"<PlanType>" + ((int)planType).ToString() + @"</PlanType>");
            s.Append(@"<RunInterval>" + this.RunInterval.ToString() + @"</RunInterval>");
            // RunDayTime and RunWeeklyTime are written as bare text, without CDATA.
            s.Append(@"<RunDayTime>" + this.RunDayTime + @"</RunDayTime>");
            s.Append(@"<RunWeekly>" + this.RunWeekly.ToString() + @"</RunWeekly>");
            s.Append(@"<RunWeeklyTime>" + this.RunWeeklyTime + @"</RunWeeklyTime>");
            s.Append(@"</Plan>");

            //加入变量配置
            s.Append(@"<variable>");
            // Each variable becomes one item with its type as an int, name and value, and a
            // FieldRules wrapper that is written even when it has no rules.
            for (int i = 0; i < Variable.Count; i++)
            {
                s.Append(@"<item>");
                s.Append(@"<type>" + (int)Variable[i].vType + @"</type>");
                s.Append(@"<name>" + @"<![CDATA[" + Variable[i].vName + @"]]>" + @"</name>");
                s.Append(@"<value>" + @"<![CDATA[" + Variable[i].vValue + @"]]>" + @"</value>");
                s.Append(@"<FieldRules>");
                for(int j=0;j< Variable[i].varRule.Count;j++)
                {
                    s.Append(@"<FieldRule>");
                    // Each field rule writes its field name, its rule type and its rule text, the
                    // three values the loader reads back.
                    s.Append(@"<name>" + @"<![CDATA[" + Variable[i].varRule[j].Field + @"]]>" + @"</name>"); ;
                    s.Append(@"<FieldType>" + Variable[i].varRule[j].FieldRuleType+ @"</FieldType>");
                    s.Append(@"<FieldRule>" + @"<![CDATA[" + Variable[i].varRule[j].FieldRule + @"]]>" + @"</FieldRule>");                   
                    s.Append(@"</FieldRule>");
                }
                s.Append(@"</FieldRules>");
                s.Append(@"</item>");
            }
            s.Append(@"</variable>");



            //添加所有步骤
            s.Append(@"<steps>");
            // Each step becomes one item holding its name, float index, type as an int, and a Step
            // element with the type-specific fields.
            for (int i = 0; i < steps.Count; i++)
            {
                s.Append(@"<item>");
                s.Append(@"<Name>" + @"<![CDATA[" + steps[i].StepName + @"]]>" + @"</Name>");
                s.Append(@"<Index>" + steps[i].StepIndex + @"</Index>");
                s.Append(@"<StepType>" + (int)steps[i].StepType + @"</StepType>");
                // The Step wrapper is written for every step; types with no case below, such as
                // ClearCookie, get an empty Step element.
                s.Append(@"<Step>");
                //分析取得具体步骤
                switch (steps[i].StepType)
                {
                    case cGlobal.Step.OpenUrl:
                        s.Append(@"<Url>" + @"<![CDATA[" + ((cStepOpenUrl)steps[i].Step).Url + @"]]>" + @"</Url>");
                        s.Append(@"<rUrl>" + @"<![CDATA[" + ((cStepOpenUrl)steps[i].Step).rUrl + @"]]>" + @"</rUrl>");
                        s.Append(@"<OverType>" + (int)((cStepOpenUrl)steps[i].Step).OverType + @"</OverType>");
                        s.Append(@"<OverFlag>" + @"<![CDATA[" + ((cStepOpenUrl)steps[i].Step).OverFlag + @"]]>" + @"</OverFlag>");
                        break;
                    case cGlobal.Step.GetUrls:
                        s.Append(@"<gType>" + (int)((cStepGetUrls)steps[i].Step).gUrlType + @"</gType>");
                        // For Custom the URLs are joined with '@' and the trailing '@' is cut, so
                        // [a, b] becomes "a@b@" and then "a@b"; an empty list writes an empty
                        // UrlRule.
                        if (((cStepGetUrls)steps[i].Step).gUrlType == cGlobal.GetUrlType.Custom)
                        {
                            string urls = string.Empty;
                            for (int ii = 0; ii < ((cStepGetUrls)steps[i].Step).UrlList.Count; ii++)
                            {
                                urls = urls + ((cStepGetUrls)steps[i].Step).UrlList[ii].ToString() + "@";
                            }
                            if (urls.Length > 0)
                                urls=urls.Substring(0,urls.Length - 1);
                            s.Append(@"<UrlRule>" +  @"<![CDATA[" + urls + @"]]>" + @"</UrlRule>");
                        }
                        else
                        {
                            // For other types the stored UrlRule text is written as it is.
                            s.Append(@"<UrlRule>" + @"<![CDATA[" + ((cStepGetUrls)steps[i].Step).UrlRule + @"]]>" + @"</UrlRule>");
                        }
                        // The filter, markers, regex and OverType and OverFlag are written for
                        // every get-URLs type, matching what the loader reads.
                        s.Append(@"<IncludeUrl>" + @"<![CDATA[" + ((cStepGetUrls)steps[i].Step).IncludeUrl + @"]]>" + @"</IncludeUrl>");
                        s.Append(@"<GetUrlStart>" + @"<![CDATA[" + ((cStepGetUrls)steps[i].Step).GetUrlStart + @"]]>" + @"</GetUrlStart>");
                        s.Append(@"<GetUrlEnd>" + @"<![CDATA[" + ((cStepGetUrls)steps[i].Step).GetUrlEnd + @"]]>" + @"</GetUrlEnd>");
                        s.Append(@"<GetUrlRegex>" + @"<![CDATA[" + ((cStepGetUrls)steps[i].Step).GetUrlRegex + @"]]>" + @"</GetUrlRegex>");
                        s.Append(@"<OverType>" + (int)((cStepGetUrls)steps[i].Step).OverType + @"</OverType>");
                        s.Append(@"<OverFlag>" + @"<![CDATA[" + ((cStepGetUrls)steps[i].Step).OverFlag + @"]]>" + @"</OverFlag>");

                        break;
                    case cGlobal.Step.GetData:
                        // The rules are counted once and each is written as a gDataRule inside one
                        // gDataRules wrapper, which the loader reads back as a nested relation.
                        int count = ((cStepGetData)steps[i].Step).gDataRules.Count;
                        s.Append(@"<gDataRules>");
                        for (int ii = 0; ii < count; ii++)
                        {
                            s.Append(@"<gDataRule>");
                            s.Append(@"<name>" + @"<![CDATA[" + ((cStepGetData)steps[i].Step).gDataRules[ii].ruleName + @"]]>" + @"</name>");
                            s.Append(@"<DataRule>" + @"<![CDATA[" + ((cStepGetData)steps[i].Step).gDataRules[ii].DataRule + @"]]>" + @"</DataRule>");
                            s.Append(@"<type>" + (int)((cStepGetData)steps[i].Step).gDataRules[ii].dType + @"</type>");
                            s.Append(@"</gDataRule>");
                        }
                        s.Append(@"</gDataRules>");
                        break;
                    case cGlobal.Step.JumpStep:
                        // The jump step's fields are written in the same names the loader reads,
                        // with enums as ints and target steps as ints.
                        s.Append(@"<jType>" + (int)((cStepJump)steps[i].Step).jType + @"</jType>");
                        s.Append(@"<StartStep>" + ((cStepJump)steps[i].Step).StartStep + @"</StartStep>");
                        s.Append(@"<EndStep>" + ((cStepJump)steps[i].Step).EndStep + @"</EndStep>");
                        s.Append(@"<OpStep>" + ((cStepJump)steps[i].Step).OpStep + @"</OpStep>");
                        s.Append(@"<oType>" + (int)((cStepJump)steps[i].Step).oType + @"</oType>");
                        s.Append(@"<xPath>" + @"<![CDATA[" + ((cStepJump)steps[i].Step).elemXPath + @"]]>" + @"</xPath>");
                        s.Append(@"<Value>" + @"<![CDATA[" + ((cStepJump)steps[i].Step).elemValue + @"]]>" + @"</Value>");
                        s.Append(@"<inputType>" + (int)((cStepJump)steps[i].Step).inputType + @"</inputType>");
                        s.Append(@"<jCondition>" + (int)((cStepJump)steps[i].Step).jCondition + @"</jCondition>");
                        s.Append(@"<SpecifyCount>" + ((cStepJump)steps[i].Step).SpecifyCount + @"</SpecifyCount>");
                        break;

                    case cGlobal.Step.ElementOP:
                        // The element operation is written first, then an InputList wrapper
                        // holding one Input per extra input, even when the list is empty.
                        s.Append(@"<Type>" + (int)((cStepOpElem)steps[i].Step).opType + @"</Type>");
                        s.Append(@"<xPath>" + @"<![CDATA[" + ((cStepOpElem)steps[i].Step).elemXPath + @"]]>" + @"</xPath>");
                        s.Append(@"<Value>" +@"<![CDATA[" +((cStepOpElem)steps[i].Step).elemValue +@"]]>" +@"</Value>");
                        s.Append(@"<IFrame>" + @"<![CDATA["+((cStepOpElem)steps[i].Step).elemIframe+ @"]]>" +@"</IFrame>");
                        s.Append(@"<InputList>");
                        foreach (InputElem oo in ((cStepOpElem)steps[i].Step).InputElem)
                        {
                            s.Append(@"<Input>");
                            s.Append(@"<xPath>" + @"<![CDATA["+oo.xPath+@"]]>"+@"</xPath>");
                            s.Append(@"<Value>" + @"<![CDATA["+oo.Value +@"]]>"+@"</Value>");
                            s.Append(@"<inputType>" + (int)oo.inputType + @"</inputType>");
                            s.Append(@"<IFrame>"+@"<![CDATA["+oo.iFrame+@"]]>"+@"</IFrame>");
                            s.Append(@"</Input>");
                        }
                        s.Append(@"</InputList>");
                        break;

                    case cGlobal.Step.SaveDB:
                        // Database settings are written as text in CDATA, with only the database
                        // type as an int.
                        s.Append(@"<dbType>" + (int)((cStepSaveDB)steps[i].Step).dbType + @"</dbType>");
                        s.Append(@"<dbConn>" + @"<![CDATA[" + ((cStepSaveDB)steps[i].Step).dbConn + @"]]>" + @"</dbConn>");
                        s.Append(@"<tableName>" + @"<![CDATA["+((cStepSaveDB)steps[i].Step).tableName + @"]]>" + @"</tableName>");
                        s.Append(@"<Sql>" + @"<![CDATA[" + ((cStepSaveDB)steps[i].Step).Sql + @"]]>" + @"</Sql>");
                        s.Append(@"<fileName>" + @"<![CDATA[" + ((cStepSaveDB)steps[i].Step).fileName + @"]]>" + @"</fileName>");
                        break;


                    case cGlobal.Step.Pause:
                        // The pause intervals are floats written with the current culture's number
                        // format, which the loader parses with that same culture.
                        s.Append(@"<PauseMinInterval>" + ((cStepPause)steps[i].Step).PauseMinInterval + @"</PauseMinInterval>");
                        s.Append(@"<PauseMaxInterval>" + ((cStepPause)steps[i].Step).PauseMaxInterval + @"</PauseMaxInterval>");
                        break;

                    case cGlobal.Step.Login:
                        s.Append(@"<LoginUrl>" + @"<![CDATA[" + ((cStepLogin)steps[i].Step).LoginUrl + @"]]>" + @"</LoginUrl>");
                        s.Append(@"<xPathUser>" + @"<![CDATA[" + ((cStepLogin)steps[i].Step).xPathUser + @"]]>" + @"</xPathUser>");
                        s.Append(@"<UserValue>" + @"<![CDATA[" + ((cStepLogin)steps[i].Step).UserValue + @"]]>" + @"</UserValue>");
                        s.Append(@"<xPathPwd>" + @"<![CDATA["+((cStepLogin)steps[i].Step).xPathPwd + @"]]>" + @"</xPathPwd>");
                        s.Append(@"<PwdValue>" + @"<![CDATA["+((cStepLogin)steps[i].Step).PwdValue + @"]]>" + @"</PwdValue>");
                        s.Append(@"<gVCodeType>" + (int)((cStepLogin)steps[i].Step).gVCodeType + @"</gVCodeType>");
                        // The flag is written as the True or False resource string, and the loader
                        // compares it only against True.
                        s.Append(@"<isvCodeClick>"+@"<![CDATA["+ (((cStepLogin)steps[i].Step).isClickVCode == true ? global::lordaRen.Properties.Resources.True : global::lordaRen.Properties.Resources.False)+"]]>" + @"</isvCodeClick>");
                        s.Append(@"<xPathvCodeClick>" + @"<![CDATA[" + ((cStepLogin)steps[i].Step).ClickVCodeXPath + @"]]>" + @"</xPathvCodeClick>");
                        s.Append(@"<xPathVCode>" + @"<![CDATA[" + ((cStepLogin)steps[i].Step).xPathVCode + @"]]>" + @"</xPathVCode>");
                        s.Append(@"<xPathVCodeimg>" +@"<![CDATA["+ ((cStepLogin)steps[i].Step).xPathVCodeImg +@"]]>" + @"</xPathVCodeimg>");
                        s.Append(@"<xPathLoginBut>" + @"<![CDATA[" + ((cStepLogin)steps[i].Step).LoginButXPath + @"]]>" + @"</xPathLoginBut>");
                        s.Append(@"<LoginGotoUrl>" + @"<![CDATA[" + ((cStepLogin)steps[i].Step).LoginGotoUrl + @"]]>" + @"</LoginGotoUrl>");
                        break;

                    case cGlobal.Step.PageScroll:
                        // The scroll settings are written bare: type as an int, then count and
                        // interval.
                        s.Append(@"<pScrollType>" + (int)((cStepPageScroll)steps[i].Step).pScrollType + @"</pScrollType>");
                        s.Append(@"<pScrollCount>" + ((cStepPageScroll)steps[i].Step).pScrollCount + @"</pScrollCount>");
                        s.Append(@"<pScrollInterval>" + ((cStepPageScroll)steps[i].Step).pScrollInterval + @"</pScrollInterval>");
                        break;
                    case cGlobal.Step.MergeData:
                        s.Append(@"<MergeDataType>" + (int)((cStepMergeData)steps[i].Step).MergeDataType + @"</MergeDataType>");
                        // Data1 and Data2 are ints but are wrapped in CDATA; the loader parses
                        // that text with int.Parse.
                        s.Append(@"<Data1>" + @"<![CDATA[" + ((cStepMergeData)steps[i].Step).Data1 + @"]]>" + @"</Data1>");
                        s.Append(@"<Data2>" + @"<![CDATA[" + ((cStepMergeData)steps[i].Step).Data2 + @"]]>" + @"</Data2>");
                        s.Append(@"<PK>" + @"<![CDATA[" + ((cStepMergeData)steps[i].Step).PK + @"]]>" + @"</PK>");
                        break;

                }

                s.Append(@"</Step>");
                s.Append(@"</item>");
            }
            s.Append(@"</steps>");
            // Nothing is written until this point; the whole document goes to the file in one
            // call, which replaces the previous content.
            s.Append(@"</root>");
            //保存
            cFile.SaveFileBinary(fileName, s.ToString(), true);
        }

        public void DelTask(string tName)
        {
            // Uses the name passed in, not TaskName, so any task in the work directory can be
            // deleted through this instance.
            string fileName = taskPath + @"\task\" + tName + ".task";

            cIndex tIndex = new cIndex(this.taskPath);
            // The index entry is removed before the file, so the index stops listing the task even
            // if the file delete then fails.
            tIndex.DeleTaskIndex(tName);
            tIndex = null;


            // File.Delete does not throw when the file itself is missing.
            File.Delete(fileName);
        }

        public void UpgradeTask(string tName)
        {
        }
    }
}
