/*
 * Builds and keeps a list of holding register entries, one per address in each requested range,
 * each starting at 0. Add creates the list on first use and then appends, so repeated calls add
 * more entries and overlapping ranges repeat addresses.
 */
using System.Collections.Generic;
using ModbusStorage.Models;

namespace ModbusStorage.Models
{
    /// <summary>
    /// 保持型寄存器管理器
    /// </summary>
    public class HoldRegisterManager
    {
        #region 构造函数

        public HoldRegisterManager()
        {
            if(this.HoldRegisters != null) this.HoldRegisters.Clear();           
        }

        /// <summary>
        /// 添加寄存器集
        /// </summary>
        /// <param name="startRegister">开始的寄存器</param>
        /// <param name="registerQuantity">寄存器数量</param>
        public void Add(ushort startRegister, ushort registerQuantity)
        {
            //判断寄存器是否存在
            if (this.HoldRegisters == null)
                this.HoldRegisters = new List<HoldRegister>();

            // The ushort sum wraps: start 65535 with quantity 2 gives an end of 1, so nothing is
            // added.
            ushort endRegister = (ushort)(startRegister + registerQuantity);

            for (int i = startRegister; i < endRegister; i++)
            {
                // Unlike the coil entries, the address is kept as given: start 10 with quantity 2
                // stores addresses 10 and 11, with remarks "10" and "11".
                HoldRegister item = new HoldRegister() { RAddress = (ushort)i, RValue = 0, Remarks = i.ToString() };
                this.HoldRegisters.Add(item);
            }
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 寄存器集
        /// </summary>
        public List<HoldRegister> HoldRegisters { get; set; }

        #endregion
    }

}
