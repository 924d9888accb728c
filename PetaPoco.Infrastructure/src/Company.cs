using PetaPoco.Framework.Data.PetaPoco;

namespace PetaPoco.Infrastructure
{
    /// <summary>
    /// 企业
    /// </summary>
    public class Company
    {

    }
}
