/*
 * Holds a nullable spanning tree status that stays null until it is set.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class SpanningTreeStatusEntity
    {
        public bool? SpanningTreeStatus { get; set; }
    }
}
