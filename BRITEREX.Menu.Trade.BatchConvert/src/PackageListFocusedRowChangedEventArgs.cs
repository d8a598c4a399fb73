using BRITEREX.Menu.Trade.BatchConvert.Model;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 套餐列表获取焦点后触发事件的协助类。
    /// </summary>
    public class PackageListFocusedRowChangedEventArgs
    {
        /// <summary>
        /// Defaults to false, so a listener treats the row as unusable unless the sender sets this.
        /// </summary>
        public bool CanOperate { get; set; }
        /// <summary>
        /// Kept apart from CanOperate so the buttons can be switched off while the row itself stays
        /// usable, or the reverse.
        /// </summary>
        public bool BtnCanOperator { get; set; }
        /// <summary>
        /// The focused package. It is null unless the sender sets it, so listeners should check it
        /// before reading its fields.
        /// </summary>
        public PackageListInsModel PacakageListViewMode { get; set; }
    }

    /// <summary>
    /// 套餐列表失去焦点前触发事件的协助类。
    /// </summary>
    public class PackageListCancelingEventArgs
    {
        /// <summary>
        /// 套餐信息实体。
        /// </summary>
        public PackageListInsModel InsModel;
        /// <summary>
        /// 是否是鼠标选中。
        /// true：表示是鼠标选中行；
        /// false：表示 键盘上下箭头方向键选中行。
        /// </summary>
        public bool IsFocusedRow;
    }

    /// <summary>
    /// 套餐列表失去焦点后触发事件的协助类。
    /// </summary>
    public class PackageListCanceledEventArgs
    {
        /// <summary>
        /// 套餐信息实体。
        /// </summary>
        public PackageListInsModel InsModel;
        /// <summary>
        /// 是否是鼠标选中。
        /// true：表示是鼠标选中行；
        /// false：表示 键盘上下箭头方向键选中行。
        /// </summary>
        public bool IsFocusedRow;
    }
}
