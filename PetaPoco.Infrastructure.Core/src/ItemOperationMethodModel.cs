/*
 * Lists dish memo rows, one per dish and memo pairing, through one lazily created
 * ItemOperationMethodModel that hands the shop id to ItemOperationMethodRepository; a dish with no
 * memo rows does not appear at all.
 */
using System.Collections.Generic;
using PetaPoco.Infrastructure.Core.Repositories;

namespace PetaPoco.Infrastructure.Core
{
    public class ItemOperationMethodModel
    {
        static volatile ItemOperationMethodModel _instance = null;
        static readonly object LockHelper = new object();

        public static ItemOperationMethodModel GetInstance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockHelper)
                    {
                        if (_instance == null)
                        {
                            _instance = new ItemOperationMethodModel();
                        }
                    }
                }
                return _instance;
            }
        }


        private readonly ItemOperationMethodRepository _ItemOperationMethodRepository = new ItemOperationMethodRepository();
        /// <param name="shopId">门店id</param>
        /// <returns></returns>
        public List<ItemOperationMethod> GetItemOperationMethod(string shopId)
        {
            return _ItemOperationMethodRepository.GetItemOperationMethod(shopId);
        }
    }
}
