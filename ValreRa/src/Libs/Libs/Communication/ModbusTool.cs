namespace ValreRa.Libs.Libs.Communication
{
    public class ModbusTool
    {
        /// <summary>
        /// Modbus功能码
        /// </summary>
        public enum ModbusFunctionCode
        {
            /// <summary>
            /// Each member name is the function code in hex behind an underscore, since identifiers
            /// cannot start with a digit. Each value is the function-code byte of a Modbus frame.
            /// </summary>
            _01        = 0x01, //读取线圈状态
            _02        = 0x02, //读取输入状态
            _03        = 0x03, //读取保持寄存器
            _04        = 0x04, //读取输入寄存器
            _05        = 0x05, //设置单个线圈状态
            _06        = 0x06, //设置单个保持寄存器            
            _07        = 0x07, //读取异常状态
            _08        = 0x08, //诊断        
            _09        = 0x09, //读取事件计数器 
            _0A        = 0x0A, //读取事件日志
            _0B        = 0x0B, //读取从机ID
            _0C        = 0x0C, //远程终止长程报告式程序
            _0D        = 0x0D, //编辑程序
            _0E        = 0x0E, //选择活动程序
            _0F        = 0x0F, //设置多个线圈
            _10        = 0x10, //设置多个保持寄存器
            _11        = 0x11, //读从机ID
            _12        = 0x12, //编辑程序
            _13        = 0x13, //远程受控程序
            _14        = 0x14, //读取文件记录
            _15        = 0x15, //编辑文件记录
            _16        = 0x16, //屏蔽写保持寄存器 
            _17        = 0x17, //读/写多个保持寄存器
            _18        = 0x18, //读一个先进先出队列堆栈
        }
    }
}
