namespace PubConsole
{
    /// <summary>
    /// 数据库访问: 与 HqDBHelper 同一连接与方法
    /// </summary>
    public class DBHelper : HqDBHelper
    {
    }
}
