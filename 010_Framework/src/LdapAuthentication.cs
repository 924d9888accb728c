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
            string path = "LDAP:// " + domainPath;
          
            List<DoMain> list = new List<DoMain>();
            string username =ADUsername;
                DirectoryEntry entry = new DirectoryEntry(path,username, ADPassword);

                DirectorySearcher search = new DirectorySearcher(entry);
                search.Filter = "(SAMAccountName=" + EscapeLdapFilter(ADUsername) + ")";
                search.PageSize = 10000;
                search.SearchScope = SearchScope.Subtree;
            try
            {  
                foreach (SearchResult result in search.FindAll())
                {
                    DoMain model = new DoMain();
                    model.Cn = result.GetDirectoryEntry().Properties["cn"].Value.ToString();
                    model.Sn = result.GetDirectoryEntry().Properties["sn"].Value.ToString();
                    model.Description = result.GetDirectoryEntry().Properties["description"].Value.ToString();
                    model.GivenName = result.GetDirectoryEntry().Properties["givenName"].Value.ToString();
                    model.DistinguishedName = result.GetDirectoryEntry().Properties["distinguishedName"].Value.ToString();
                    model.DisplayName = result.GetDirectoryEntry().Properties["displayName"].Value.ToString();
                    model.Department = result.GetDirectoryEntry().Properties["department"].Value.ToString();
                    model.Company = result.GetDirectoryEntry().Properties["company"].Value.ToString();
                    model.EmployeeID = result.GetDirectoryEntry().Properties["employeeID"].Value.ToString();
                    list.Add(model);
                }
            }
            catch(Exception e)
            {
                DoMain model = new DoMain();
                model.ErrMsg = e.Message;
                list.Add(model);
                return list;
            }
            
            return list;
        }

        /// <summary>
        /// 转义LDAP过滤条件中的特殊字符
        /// </summary>
        private static string EscapeLdapFilter(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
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
