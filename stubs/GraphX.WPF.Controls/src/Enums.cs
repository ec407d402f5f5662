// Stand-in for GraphX (GraphX.PCL.Common.Enums): the algorithm choices Obvilix.Core.ConsoleExtension's GraphControl sets on its logic core.
// Only the values it sets; the stand-in lays graphs out itself (see GraphArea.GenerateGraph).
namespace GraphX.PCL.Common.Enums
{
    public enum LayoutAlgorithmTypeEnum
    {
        LinLog,
    }

    public enum OverlapRemovalAlgorithmTypeEnum
    {
        FSA,
    }

    public enum EdgeRoutingAlgorithmTypeEnum
    {
        /// <summary>Edges are straight lines.</summary>
        None,
    }
}
