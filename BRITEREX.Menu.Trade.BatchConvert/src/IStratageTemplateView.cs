namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// View that displays a strategy template.
    /// </summary>
    public interface IStratageTemplateView
    {

        /// <summary>
        /// 模板设置
        /// </summary>
        /// <param name="entity"></param>
        void SetValue(StratageTemplateEntity entity);
    }
}
