/*
 * Looks up a directory account over LDAP by its sAMAccountName and copies a fixed set of its
 * attributes into DoMain objects. AdUserInfo binds with the same name and password it searches
 * for. It escapes the name through EscapeLdapFilter before building the filter and reads each
 * attribute through GetPropertyValue. Errors while searching come back as a list item whose ErrMsg
 * holds the exception message, so callers must check ErrMsg as well as the count.
 */
using System; using System.Collections.Generic;using System.Linq;using System.Text;using System.DirectoryServices;namespace PetaPoco.Framework.Common
{
    /// <summary>
    /// Ldap认证
    /// </summary>
    public static class LdapAuthentication
    {
        /// <summary>
        /// Ad用户信息
        /// </summary>
        /// <param name="ADUsername">AD用户</param>
        /// <param name="ADPassword">AD密码</param>
        /// <param name="domainPath">域路径</param>
        /// <returns></returns>
        public static List<DoMain> AdUserInfo(string ADUsername, string ADPassword,string domainPath)
        {
            string path = "LDAP://" + domainPath;
          
            List<DoMain> list = new List<DoMain>();
                // The entry binds lazily with the caller's credentials, so a bad password only
                // surfaces when FindAll runs inside the try below, and the search sees only what
                // that account may read.
                using (DirectoryEntry entry = new DirectoryEntry(path,ADUsername, ADPassword))
                using (DirectorySearcher search = new DirectorySearcher(entry))
                {
                // Escaping keeps characters such as * or ) in the name from widening or breaking
                // the filter; e.g. "a*" becomes "a\2a" and matches only that literal name.
                search.Filter = "(SAMAccountName=" + EscapeLdapFilter(ADUsername) + ")";
                // A nonzero PageSize turns on paged results, so FindAll is not cut off at the
                // server's single-page size limit.
                search.PageSize = 10000;
                search.SearchScope = SearchScope.Subtree;
            try
            {  
                using (SearchResultCollection results = search.FindAll())
                foreach (SearchResult result in results)
                using (DirectoryEntry de = result.GetDirectoryEntry())
                {
                    // One DoMain per match; no matches leaves the list empty with no ErrMsg item.
                    DoMain model = new DoMain();
                    model.Cn = GetPropertyValue(de, "cn");
                    model.Sn = GetPropertyValue(de, "sn");
                    model.Description = GetPropertyValue(de, "description");
                    model.GivenName = GetPropertyValue(de, "givenName");
                    model.DistinguishedName = GetPropertyValue(de, "distinguishedName");
                    model.DisplayName = GetPropertyValue(de, "displayName");
                    model.Department = GetPropertyValue(de, "department");
                    model.Company = GetPropertyValue(de, "company");
                    model.EmployeeID = GetPropertyValue(de, "employeeID");
                    list.Add(model);
                }
            }
            catch(Exception e)
            {
                // Models added before the failure stay in the list, and this error item is
                // appended after them.
                DoMain model = new DoMain();
                model.ErrMsg = e.Message;
                list.Add(model);
                return list;
            }
                }
            
            return list;
        }

        /// <summary>
        /// Value is null when the attribute is absent, the object itself when it has one value, and
        /// an array when it has several; the result is that object's ToString text.
        /// </summary>
        private static string GetPropertyValue(DirectoryEntry de, string name)
        {
            object value = de.Properties[name].Value;
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// 转义LDAP过滤条件中的特殊字符
        /// </summary>
        private static string EscapeLdapFilter(string value)
        {
            // Null or empty passes through, so a null name yields the filter text
            // (SAMAccountName=).
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                // Each filter-special character becomes a backslash plus its two-digit hex code;
                // e.g. "a(b)" becomes "a\28b\29". Each input character is visited once, so added
                // backslashes are never escaped again.
                switch (ch)
                {
                    case '\\':
                        sb.Append("\\5c");
                        break;
                    case '*':
                        sb.Append("\\2a");
                        break;
                    case '(':
                        sb.Append("\\28");
                        break;
                    case ')':
                        sb.Append("\\29");
                        break;
                    case '\0':
                        sb.Append("\\00");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

    }
    /// <summary>
    /// Ldap信息
    /// </summary>
    public class DoMain
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Cn
        {
            get;
            set;
        }

        /// <summary>
        /// 姓
        /// </summary>
        public string Sn
        {
            get;
            set;
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// 名
        /// </summary>
        public string GivenName
        {
            get;
            set;
        }

        /// <summary>
        /// 可分辨名称
        /// </summary>
        public string DistinguishedName
        {
            get;
            set;
        }

        /// <summary>
        /// 姓名
        /// </summary>
        public string DisplayName
        {
            get;
            set;
        }

        /// <summary>
        /// 部门
        /// </summary>
        public string Department
        {
            get;
            set;
        }
        
        /// <summary>
        /// 公司
        /// </summary>
        public string Company
        {
            get;
            set;
        }
        /// <summary>
        /// 员工ID
        /// </summary>
        public string EmployeeID
        {
            get;
            set;
        }
        
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrMsg
        {
            get;
            set;
        }
    }
}
