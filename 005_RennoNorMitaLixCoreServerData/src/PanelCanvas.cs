/*
 * Panel canvas: CanvasBase unchanged, under its own data-contract type.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class PanelCanvas : CanvasBase
    {
    }
}
