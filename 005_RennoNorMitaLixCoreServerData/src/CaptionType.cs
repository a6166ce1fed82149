/*
 * Flag set for caption parts; IP | Name gives 3, and None is 0.
 */
using System;

namespace RennoNor.MitaLix.CoreServerData
{
    [Flags]
    public enum CaptionType
    {
        None = 0,
        IP = 1,
        Name = 2
    }

}
