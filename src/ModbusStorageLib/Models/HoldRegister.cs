namespace ModbusStorage.Models
{
    /// <summary>
    /// 保持型寄存器实体
    /// </summary>
    public class HoldRegister
    {
        #region 构造函数

        /// <summary>
        /// Defaults are value 0, address 0 and empty remarks. HoldRegisterManager overrides all
        /// three through its initializer.
        /// </summary>
        public HoldRegister()
        {
            this.RValue = 0;
            this.RAddress = 0;
            this.Remarks = "";
        }

        /// <summary>
        /// 用一组值来初始化保持型寄存器
        /// </summary>
        /// <param name="address">寄存器地址 PLC地址编号</param>
        /// <param name="value">寄存器值</param>
        /// <param name="remarks">寄存器备注</param>
        public HoldRegister(ushort address, ushort value, string remarks)
        {
            // Stored as given. The value covers the full 0–65535 range, and remarks is not
            // null-checked.
            this.RValue = value;
            this.RAddress = address;
            this.Remarks = remarks;
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 元素值
        /// </summary>
        public ushort RValue { get; set; }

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
