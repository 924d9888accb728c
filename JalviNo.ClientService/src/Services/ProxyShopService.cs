/*
 * Serves store data: a paged, keyword-filtered store list with its total count, one store's
 * details with some fields replaced by fixed values, the payment partner IDs of all stores, and
 * the company service phone, each read from a model singleton through GetInstance.
 */
using PetaPoco.Framework.Common;
using PetaPoco.Infrastructure;
using PetaPoco.Infrastructure.Core;
using JalviNo.ProxyMiddleWare.Interfaces;
using JalviNo.ProxyMiddleWare.Model;
using JALVINO.BCP;
using System;
using System.Collections.Generic;

namespace JalviNo.ClientService.Services
{
    public class ProxyShopService:IProxyShopService, ISocketServiceBase
    {
        /// <summary>
        /// 门店查询
        /// </summary>
        /// <returns></returns>
        public APIResult GetBranchLog(string keyWord, int startIndex, int endIndex)
        {
            APIResult ret = new APIResult();
            // Only the paging bounds are checked; keyWord may be empty and is passed as is to both
            // the list query and the count query.
            if (startIndex.Equals(0) || endIndex.Equals(0))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }
            List<Branch> result = BranchModel.GetInstance.GetBranchLog(keyWord, startIndex, endIndex);
            var temp = new { Branchs = result, recordCount = BranchModel.GetInstance.GetRecordCount(keyWord) };
            ret.Success(temp);

            return ret;
        }

        /// <summary>
        /// 门店详情
        /// </summary>
        /// <returns></returns>
        public APIResult GetBranchInfo(string branchId)
        {
            APIResult ret = new APIResult();
            if (string.IsNullOrEmpty(branchId))
            {
                ret.ErrorToCode(EnumCode.传入参数不能为空);
                return ret;
            }

            BranchInfo result = BranchInfoModel.GetInstance.GetBranchInfo(branchId);
            // Opening hours, icon and images are always overwritten with fixed values here; a null
            // result is still passed to Success.
            if (result != null)
            {
                result.businessHours = "11:00-21:00";
                result.ico = "";
                result.images = new string[0];
            }
            ret.Success(result);

            return ret;
        }

        /// <summary>
        /// 获取所有门店的支付合作方ID
        /// </summary>
        /// <returns></returns>
        public List<string> GetEvmetorPayId()
        {
            // Returns the raw list rather than an APIResult.
            List<string> result = BranchModel.GetInstance.GetEvmetorPayId();

            return result;
        }

        /// <summary>
        /// 获取公司客服电话
        /// </summary>
        /// <returns></returns>
        public APIResult GetCompanyTel()
        {
            APIResult ret = new APIResult();
            var tel = CompanyModel.GetInstance.GetCompanyTel();
            ret.Success(tel);
            return ret;
        }
    }
}
