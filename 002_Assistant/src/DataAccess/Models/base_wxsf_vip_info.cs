using System;
using System.Runtime.Serialization;

namespace DataAccess.Models
{
    /// <summary>The member base that the member requests and answers derive from; their own fields carry the data.</summary>
    [Serializable]
    [DataContract]
    public class base_wxsf_vip_info
    {
    }
}
