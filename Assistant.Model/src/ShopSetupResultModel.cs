namespace Assistant.Model
{
    /// <summary>
    /// 店铺服务端到云端返回对象。
    /// </summary>
   public  class ShopSetupResultModel
    {
       /// <summary>
       ///  编码
       /// </summary>
       public int Code { set; get; }

       /// <summary>
       /// 信息
       /// </summary>
       public string Message { set; get; }

       /// <summary>
       /// 数据
       /// </summary>
       public int Data { get; set; }

       /// <summary>
       /// ID
       /// </summary>
       public string Id { get; set; }
    }
}
