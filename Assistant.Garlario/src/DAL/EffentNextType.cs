namespace Assistant.Garlario.DAL
{
    /// <summary>
    /// 用于表示SQL的执行结果需要进一步检查的方式。
    /// </summary>
    public enum EffentNextType
    {
        /// <summary>
        /// 不进行任何检查。
        /// </summary>
        None,
        /// <summary>
        /// 当SQL查询结果为有数据时执行。
        /// </summary>
        WhenHaveContine,
        /// <summary>
        /// 当SQL查询结果为没有数据时执行。
        /// </summary>
        WhenNoHaveContine,
        /// <summary>
        /// 当SQL执行受影响的行大于0时执行。
        /// </summary>
        ExcuteEffectRows,
        /// <summary>
        /// 通过事件由外部检查来决定是否继续。
        /// </summary>
        SolicitationEvent
    }
}
