/*
 * Pairs a record id with the time it expires.
 */
using System;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ExpireTask
    {
        public string _id { get; set; }

        public DateTime ExpTime { get; set; }
    }
}
