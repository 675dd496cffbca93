namespace ModbusStorage.Models
{
    /// <summary>
    /// 线圈实体
    /// </summary>
    public class Coil
    {
        #region 构造函数

        /// <summary>
        /// Defaults are off, address 0 and empty remarks. CoilManager overrides all three through
        /// its initializer.
        /// </summary>
        public Coil()
        {
            this.RValue = false;
            this.RAddress = 0;
            this.Remarks = "";
        }

        /// <summary>
        /// 用一组值来初始化线圈
        /// </summary>
        /// <param name="address">线圈地址 PLC地址编号</param>
        /// <param name="value">线圈值</param>
        /// <param name="remarks">线圈备注</param>
        public Coil(ushort address, bool value, string remarks)
        {
            // Values are stored as given, with no range check and no null check on remarks.
            this.RValue = value;
            this.RAddress = address;
            this.Remarks = remarks;
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 元素值
        /// </summary>
        public bool RValue { get; set; }

        /// <summary>
        /// 元素地址 PLC地址编号
        /// </summary>
        public ushort RAddress { get; set; }

        /// <summary>
        /// 元素备注
        /// </summary>
        public string Remarks { get; set; }

        #endregion
    }
}
