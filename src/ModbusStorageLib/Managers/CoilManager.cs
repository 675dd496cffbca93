/*
 * Builds and keeps a list of coil entries, one per address in each requested range, each starting
 * as false. Add creates the list on first use and then appends, so repeated calls add more entries
 * and overlapping ranges repeat addresses.
 */
using System.Collections.Generic;
using ModbusStorage.Models;

namespace ModbusStorage.Models
{
    /// <summary>
    /// 线圈管理器
    /// </summary>
    public class CoilManager
    {
        #region 构造函数

        public CoilManager()
        {
            if (this.Coils != null) this.Coils.Clear();            
        }

        /// <summary>
        /// 添加集
        /// </summary>
        /// <param name="startRegister">开始的地址</param>
        /// <param name="registerQuantity">寄存器数量</param>
        public void Add(ushort startRegister, ushort registerQuantity)
        {
            //判断总包是否存在
            if (this.Coils == null)
                this.Coils = new List<Coil>();

            // The sum wraps at 65536: start 65530 with quantity 10 gives an end of 4, so the loop
            // adds nothing.
            ushort endRegister = (ushort)(startRegister + registerQuantity);

            // Start 1 with quantity 3 stores addresses 0, 1 and 2, with remarks "1", "2" and "3".
            // Start 0 stores address 65535.
            for (int i = startRegister; i < endRegister; i++)
            {
                //需要调用该地址为开始的地址，故要减一
                Coil item = new Coil() { RAddress = (ushort)(i - 1), RValue = false, Remarks = i.ToString() };
                this.Coils.Add(item);
            }
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 线圈集
        /// </summary>
        public List<Coil> Coils { get; set; }

        #endregion
    }
}
