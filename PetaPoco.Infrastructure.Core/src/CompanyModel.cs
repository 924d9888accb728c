/*
 * Returns the company telephone through one lazily created, lock-guarded CompanyModel that
 * delegates to its own CompanyRepository; the repository substitutes a fixed message when no phone
 * is stored, so the result is never null or empty.
 */
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class CompanyModel
    {
        static volatile CompanyModel _instance = null;
        static readonly object LockHelper = new object();

        public static CompanyModel GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new CompanyModel();
                        }
                    }
                }
                return _instance;
            }
        }


        private readonly CompanyRepository _CompanyRepository = new CompanyRepository();

        /// <summary>
        /// 公司电话
        /// </summary>
        /// <returns></returns>
        public string GetCompanyTel()
        {
            // Whitespace-only phone values pass through unchanged, since only null or empty
            // triggers the fallback message.
            return _CompanyRepository.GetCompanyTel();
        }
    }
}
