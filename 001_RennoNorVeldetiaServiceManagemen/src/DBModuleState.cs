/*
 * Describes one selectable group of collections: its label, collection names, total byte size and
 * a position index.
 */
using System;
using System.Collections.Generic;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public class DBModuleState
    {
        public DBModuleState() { }
        public DBModuleState(string view, long size, List<string> collections,int index)
        {
            // Builds the label from the given name followed by Common.FormatBytes of the size in
            // parentheses.
            View = string.Format("{0} ({1})", view, Common.FormatBytes(size));
            Collections = collections;
            Size = size;
            Index = index;
        }

        public string View { get; set; }
        public List<string> Collections { get; set; }

        public long Size { get; set; }

        public int Index { get; set; }
    }
}
