/*
 * Distinguishes table-shaped values from single values, numbered 0 and 1.
 */
using System;

namespace RennoNor.MitaLix.AbstractDevices
{
    public enum MibType
    {
        Table = 0,
        Single = 1
    }
}
