namespace Assistant.ScanOrderHelper.Models
{

    /// <summary>
    /// 激活的请求实体
    /// </summary>
    public class ShopActiveModel
    {
        /// <summary>
        /// 机器码
        /// </summary>
        public string modn { get; set; }
        /// <summary>
        /// 公钥
        /// </summary>
        public string pubkey { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string shopid { get; set; }
    }



    /// <summary>
    /// 查询门店的返回对象
    /// </summary>
    public class UserResponseModel
    {
        /// <summary>
        /// 当前线上的api返回的值，客户端不需要留存，但是为了兼容他，所以需要多一个字段来进行处理
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// PassWord
        /// </summary>
        public string PassWord { get; set; }
        /// <summary>
        /// PhoneNo
        /// </summary>
        public string PhoneNo { get; set; }
        /// <summary>
        /// Shopid
        /// </summary>
        public string Shopid { get; set; }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 激活码
        /// </summary>
        public string AutoCode { get; set; }
        /// <summary>
        /// operdate
        /// </summary>
        public string operdate { get; set; }
    }


    /// <summary>
    /// 上传本地的桌台类型信息至远程数据库的route对象
    /// </summary>
    public class UpLoadTableTypeModel
    {
        /// <summary>
        /// 门店号
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 桌台类型号
        /// </summary>
        public string tabletypeno { get; set; }
        /// <summary>
        /// 桌台类型名称
        /// </summary>
        public string tabletypename { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string branchno { get; set; }
    }

    /// <summary>
    /// 上传本地的桌台信息至远程数据库的route对象
    /// </summary>
    public class UpLoadTableInfoModel
    {
        /// <summary>
        /// 门店号
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 桌台号
        /// </summary>
        public string tableno { get; set; }
        /// <summary>
        /// 桌台类型号
        /// </summary>
        public string typeno { get; set; }
        /// <summary>
        /// 桌台名称
        /// </summary>
        public string tablename { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string branchno { get; set; }
    }

    /// <summary>
    /// 上传本地的菜品类型信息至远程数据库的route对象
    /// </summary>
    public class UpLoadDishTypeModel
    {
        /// <summary>
        /// 门店号
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 菜品类型号
        /// </summary>
        public string type_no { get; set; }
        /// <summary>
        /// 菜品类型名称
        /// </summary>
        public string type_name { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string branch_no { get; set; }
        /// <summary>
        /// 是否启用预点，Y启用，N不启用
        /// </summary>
        public string useflag { get; set; }
    }

    /// <summary>
    /// 上传本地的菜品信息至远程数据库的route对象
    /// </summary>
    public class UpLoadDishInfoModel
    {
        /// <summary>
        /// 门店号
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 菜品号
        /// </summary>
        public string item_no { get; set; }
        /// <summary>
        /// 菜品名称
        /// </summary>
        public string item_name { get; set; }
        /// <summary>
        /// 菜品类型号
        /// </summary>
        public string type_no { get; set; }
        /// <summary>
        /// 菜品类型名称
        /// </summary>
        public string type_name { get; set; }
        /// <summary>
        /// 菜品价格
        /// </summary>
        public decimal item_price { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string item_spec { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string item_unit { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public decimal item_oldprice { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public decimal outprice { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string branch_no { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string outflag { get; set; }
        /// <summary>
        /// 是否启用预点，Y启用，N不启用该菜品
        /// </summary>
        public string useflag { get; set; }
    }

    /// <summary>
    /// 上传本地的套餐信息至远程数据库的route对象
    /// </summary>
    public class UpLoadSetmealInfoModel
    {
        /// <summary>
        /// 门店号
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string item_no { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string ch_suitno { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string int_suititem { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string item_name { get; set; }

        /// <summary>
        /// 套餐分类号
        /// </summary>
        public string type_no { get; set; }
        /// <summary>
        /// 套餐分类名称
        /// </summary>
        public string type_name { get; set; }
        /// <summary>
        /// 套餐价格
        /// </summary>
        public decimal item_price { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string item_spec { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string item_unit { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public decimal item_oldprice { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public decimal outprice { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string branch_no { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string outflag { get; set; }
        /// <summary>
        /// 是否启用预点，Y启用，N不启用该菜品
        /// </summary>
        public string useflag { get; set; }
    }

    /// <summary>
    /// 上传本地的机构信息至远程数据库的route对象
    /// </summary>
    public class UpLoadBranchInfoModel
    {
        /// <summary>
        /// 门店号
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 暂无
        /// </summary>
        public string branch_no { get; set; }
        /// <summary>
        /// 暂无
        /// </summary>
        public string branch_name { get; set; }
        /// <summary>
        /// 暂无
        /// </summary>
        public string operatingstatus { get; set; }
        /// <summary>
        /// 暂无
        /// </summary>
        public string stop_flag { get; set; }
    }


    /// <summary>
    /// 扫码订单主对象体
    /// </summary>
    public class ScanCodeOrderMasterModel
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 机构号
        /// </summary>
        public string branchno { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string card_id { get; set; }
        /// <summary>
        /// 会员卡积分
        /// </summary>
        public decimal? card_remain { get; set; }
        /// <summary>
        /// 辅助字段,暂时为空
        /// </summary>
        public string deliverdate { get; set; }
        /// <summary>
        /// 订单菜品基数
        /// </summary>
        public string dishinfo { get; set; }
        /// <summary>
        /// 辅助字段,是否下载状态0-未下载，1-已下载
        /// </summary>
        public string isdownload { get; set; }
        /// <summary>
        /// 公司暂无
        /// </summary>
        public string memo { get; set; }
        /// <summary>
        /// 用户的微信唯一号
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 订单创建日期
        /// </summary>
        
        public System.DateTime? operdate { get; set; }

        /// <summary>
        /// 辅助字段,订单菜品名称字符串
        /// </summary>
        public string orderdish_name_list { get; set; }
        /// <summary>
        /// 辅助字段,订单菜品openid字符串
        /// </summary>
        public string orderdish_openid_list { get; set; }

        /// <summary>
        /// 订单号
        /// </summary>
        public string orderno { get; set; }

        /// <summary>
        /// 目前是直接设置为N，暂无查询接口
        /// </summary>
        public string payflag { get; set; }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string paymode { get; set; }
        /// <summary>
        /// 就餐人数
        /// </summary>
        public int? personnum { get; set; }
        /// <summary>
        /// 门店号
        /// </summary>
        public string shopid { get; set; }
        /// <summary>
        /// 辅助字段,订单状态。N-订单未生成，Y-订单已生成
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// 桌台号
        /// </summary>
        public string tableno { get; set; }
        /// <summary>
        /// 辅助字段,桌台用
        /// </summary>
        public string tableorderno { get; set; }
        /// <summary>
        /// 订单总金额
        /// </summary>
        public decimal? total_cost { get; set; }
        /// <summary>
        /// 辅助字段,同步状态
        /// </summary>
        public string upflag { get; set; }
        /// <summary>
        /// 暂时不知
        /// </summary>
        public string waiterno { get; set; }
        /// <summary>
        /// 暂时不知
        /// </summary>
        public string wxpayno { get; set; }
    }
    /// <summary>
    /// 订单菜品描述实体
    /// </summary>
    public class ScanCodeOrderDetailModel {

        /// <summary>
        /// Id
        /// </summary>
        public   string Id { get; set; }
        /// <summary>
        /// 附加条件
        /// </summary>
        public decimal? add_suit { get; set; }
        /// <summary>
        /// 机构
        /// </summary>
        public  string branch_no { get; set; }
        /// <summary>
        /// 套餐明细菜品0-为菜品，大于0-为套餐的内部菜品
        /// </summary>
        public  string int_suititem { get; set; }
        /// <summary>
        /// 辅助字段,是否下载状态0-未下载，1-已下载
        /// </summary>
        public string isdownload { get; set; }
        /// <summary>
        /// 是否是赠送
        /// </summary>
        public  bool isitemvoucher { get; set; }
        /// <summary>
        /// 是否推荐
        /// </summary>
        public  bool isrecommend { get; set; }
        /// <summary>
        /// 暂时无用
        /// </summary>
        public  string item_en_name { get; set; }
        /// <summary>
        /// 商品名
        /// </summary>
        public  string item_name { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public  string item_spec { get; set; }
        /// <summary>
        /// 单位 例如杯
        /// </summary>
        public  string item_unit { get; set; }
        /// <summary>
        /// 商品id
        /// </summary>
        public  string itemid { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        public  string itemno { get; set; }
        /// <summary>
        /// 暂时无用
        /// </summary>
        public  string openid { get; set; }
        /// <summary>
        /// 订单日期
        /// </summary>
        
        public System.DateTime? operdate { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public  string orderno { get; set; }
        /// <summary>
        /// 商品份数
        /// </summary>
        public decimal? ordernum { get; set; }
        /// <summary>
        /// 商品价格
        /// </summary>
        public decimal? saleprice { get; set; }
        /// <summary>
        /// 商品原价
        /// </summary>
        public decimal? saleprice_org { get; set; }
        /// <summary>
        /// 门店号
        /// </summary>
        public  string shopid { get; set; }
        /// <summary>
        /// 暂时无用
        /// </summary>
        public  string special { get; set; }
        /// <summary>
        /// 是否是套餐 suitflag=M - 主套餐，suitflag=S - 套餐配菜，suitflag=I - 单点菜品
        /// </summary>
        public  string suitflag { get; set; }
        /// <summary>
        /// 套餐编号
        /// </summary>
        public  string suitno { get; set; }
        /// <summary>
        /// 暂时无用
        /// </summary>
        public  string type { get; set; }
        /// <summary>
        /// 菜品备注
        /// </summary>
        public  string vch_dish_memo { get; set; }
    }
}
