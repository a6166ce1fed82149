/*
 * Three file kinds, FW 0, CFG 1 and PUG 2, as a plain enum.
 */
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    public enum FileType
    {
        //固件
        FW,
        //配置
        CFG,
        PUG
    }

}
