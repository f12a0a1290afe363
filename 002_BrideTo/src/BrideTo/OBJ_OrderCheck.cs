// [new-line-link] fills this: the "New" line's command builder and reply parser.
using System;

namespace BrideTo
{
    /// <summary>
    /// Builds the command for order-table position CheckTab_Place (Swap_Order) and parses one
    /// scanner reply or .cmds line into the OBJ_Parameter tables (Chk_rCommand, 0 = accepted).
    /// </summary>
    public class OBJ_OrderCheck
    {
        public string Swap_Order(byte Mode)
        {
            throw new NotImplementedException();
        }

        public byte Chk_rCommand(string Frame)
        {
            throw new NotImplementedException();
        }
    }
}
