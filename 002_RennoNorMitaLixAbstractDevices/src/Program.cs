/*
 * Declares an empty console entry point; Main accepts arguments but does nothing with them.
 */
using System.Xml.XPath;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;
namespace RennoNor.MitaLix.AbstractDevices
{
    class Program
    {
        static void Main(string[] args)
        {
        }
    }
}
