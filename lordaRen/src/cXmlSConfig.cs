/*
 * cXmlSConfig reads and writes user login settings in pelriVan.config, inside the given work path,
 * through cXmlIO. Each setter edits its node and saves the file at once while IsInstantSave is
 * true. When IsInstantSave is false, edits stay in the cXmlIO object, and no member of this class
 * saves them later. The password is kept encrypted with Windows DPAPI for the current user and
 * stored as Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using SoukeyCommon;

namespace lordaRen
{
    public class cXmlSConfig
    {
        private cXmlIO xmlFile;
        bool isInstantSave;

        public bool IsInstantSave
        {
            get { return isInstantSave; }
            set { isInstantSave = value; }
        }

        public cXmlSConfig(string workPath)
        {
            // A backslash is put before the file name, so workPath should not end in one. A
            // trailing backslash gives a doubled separator.
            xmlFile = new cXmlIO(workPath+@"\pelriVan.config");
            isInstantSave = true;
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
                return xmlFile.GetNodeValue("user");
            }
            set
            {
                xmlFile.EditNodeValue("user", value);
                if (isInstantSave) xmlFile.Save();
            }
        }

        public string Password //用户登入口令，以当前用户的数据保护（DPAPI）加密后存为Base64
        {
            get
            {
                string value = xmlFile.GetNodeValue("pwd");
                // An empty stored value is returned as is, without being decoded.
                if (value == "")
                    return value;
                // The value is decrypted with DataProtectionScope.CurrentUser and no extra
                // entropy. Only the same Windows user can decrypt it, and decrypting fails for any
                // other user.
                value = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
                return value;
            }
            set
            {
                // Even an empty password gives a non-empty protected blob, and the getter decodes
                // that blob back to "". A null value throws in GetBytes before anything is
                // written.
                string val = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
                xmlFile.EditNodeValue("pwd", val);
                if (isInstantSave) xmlFile.Save();
            }
        }
        #endregion
    }
}
