using SoukeyCommon;

namespace lordaRen
{
    public class cXmlSConfig
    {
        private cXmlIO xmlFile;
        bool ISInstantSave;

        public bool IsInstantSave
        {
            get { return ISInstantSave; }
            set { ISInstantSave = value; }
        }

        public cXmlSConfig(string workPath)
        {
            xmlFile = new cXmlIO(workPath+@"\pelriVan.config");
            ISInstantSave = true;
        }

        ~cXmlSConfig()
        {
            xmlFile = null;
        }
        #region 数据动态属性
        public string UserName
        {
            get
            {
                string value = xmlFile.GetNodeValue("user");
                return value;
            }
            set
            {
                string key = "user";
                string val = value;
                xmlFile.EditNodeValue(key, val);
                if (ISInstantSave) xmlFile.Save();
            }
        }

        public string Password //用户登入口令
        {
            get
            {
                string value = SoukeyCommon.cTool.Base64Decoding(xmlFile.GetNodeValue("pwd"));
                return value;
            }
            set
            {
                string key = "pwd";
                string val = SoukeyCommon.cTool.Base64Encoding(value);
                xmlFile.EditNodeValue(key, val);
                if (ISInstantSave) xmlFile.Save();
            }
        }
        #endregion
    }
}
