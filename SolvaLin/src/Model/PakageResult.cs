/*
 * Describes a package: its validity window, prestored amount and sales amount, plus a list of
 * PackageSubInfoModel items that each carry their own window, code, use type, goods data and
 * prices. Times and the prestored amount are strings, while the sales amount, item value and item
 * price are long integers that start at 0. The item list is created with the object, so a new
 * PakageResult yields an empty list rather than null, and items can be added right away.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SolvaLin.Model
{
    public class PakageResult
    {
        private string _fEffectStartTime = string.Empty;
        public string fEffectStartTime
        {
            get { return _fEffectStartTime; }
            set { _fEffectStartTime = value; }
        }
        private string _fEffectEndTime = string.Empty;
        public string fEffectEndTime
        {
            get { return _fEffectEndTime; }
            set { _fEffectEndTime = value; }
        }
        private string _fPrestoreMoney = string.Empty;
        public string fPrestoreMoney
        {
            get { return _fPrestoreMoney; }
            set { _fPrestoreMoney = value; }
        }
        /// <summary>
        /// Unlike fPrestoreMoney, this amount is a long, so it holds whole numbers only and needs
        /// no parsing.
        /// </summary>
        private long _fPackageSalesMoney = 0;
        public long fPackageSalesMoney
        {
            get { return _fPackageSalesMoney; }
            set { _fPackageSalesMoney = value; }
        }
        /// <summary>
        /// If the setter is given null, the list is no longer there, and enumerating it would then
        /// throw.
        /// </summary>
        private List<PackageSubInfoModel> _packageSubInfoList = new List<PackageSubInfoModel>();
        public List<PackageSubInfoModel> packageSubInfoList
        {
            get { return _packageSubInfoList; }
            set { _packageSubInfoList = value; }
        }
    }

    public class PackageSubInfoModel
    {
        private string _fEffectStartTime = string.Empty;
        public string fEffectStartTime
        {
            get { return _fEffectStartTime; }
            set { _fEffectStartTime = value; }
        }
        private string _fEffectEndTime = string.Empty;
        public string fEffectEndTime
        {
            get { return _fEffectEndTime; }
            set { _fEffectEndTime = value; }
        }
        private string _fPackageCode = string.Empty;
        public string fPackageCode
        {
            get { return _fPackageCode; }
            set { _fPackageCode = value; }
        }

        private string _fUseType = string.Empty;
        public string fUseType
        {
            get { return _fUseType; }
            set { _fUseType = value; }
        }

        private string _fGoodNum = string.Empty;
        public string fGoodNum
        {
            get { return _fGoodNum; }
            set { _fGoodNum = value; }
        }

        private string _fGoodName = string.Empty;
        public string fGoodName
        {
            get { return _fGoodName; }
            set { _fGoodName = value; }
        }

        private long _fValue = 0;
        public long fValue
        {
            get { return _fValue; }
            set { _fValue = value; }
        }

        private long _fItemPrice = 0;
        public long fItemPrice
        {
            get { return _fItemPrice; }
            set { _fItemPrice = value; }
        }

        /// <summary>
        /// The price starts as "0" instead of the empty string used by the other text fields, so an
        /// unset item still parses as zero. It is a separate string, and this class does not tie it
        /// to fItemPrice.
        /// </summary>
        private string _price = "0";
        public string price
        {
            get { return _price; }
            set { _price = value; }
        }
    }
}
