// Stand-in for GraphX's logic core: the data graph of a GraphArea and its layout settings. Written from Obvilix.Core.ConsoleExtension's
// GraphControl, which sets a subclass of it (its LogicCore) on the area: DefaultLayoutAlgorithm,
// DefaultOverlapRemovalAlgorithm(+Params.HorizontalGap/VerticalGap), DefaultEdgeRoutingAlgorithm, EdgeCurvingEnabled,
// EnableParallelEdges, ParallelEdgeDistance, and Graph. The stand-in's layout (GraphArea.GenerateGraph) uses the gaps;
// it always draws straight edges and does not offset parallel ones.
using GraphX.PCL.Common.Enums;
using QuickGraph;

namespace GraphX.PCL.Logic
{
    public class LogicCore<TVertex, TEdge, TGraph>
        where TVertex : class
        where TEdge : class, IEdge<TVertex>
        where TGraph : class, IMutableBidirectionalGraph<TVertex, TEdge>
    {
        /// <summary>The data graph the area shows.</summary>
        public TGraph Graph { get; set; }

        public LayoutAlgorithmTypeEnum DefaultLayoutAlgorithm { get; set; }

        public OverlapRemovalAlgorithmTypeEnum DefaultOverlapRemovalAlgorithm { get; set; }

        /// <summary>Space kept between laid-out vertices.</summary>
        public OverlapRemovalParameters DefaultOverlapRemovalAlgorithmParams { get; set; } = new OverlapRemovalParameters();

        public EdgeRoutingAlgorithmTypeEnum DefaultEdgeRoutingAlgorithm { get; set; }

        public bool EdgeCurvingEnabled { get; set; }

        public bool EnableParallelEdges { get; set; }

        public double ParallelEdgeDistance { get; set; }
    }

    public class OverlapRemovalParameters
    {
        public double HorizontalGap { get; set; } = 10;

        public double VerticalGap { get; set; } = 10;
    }
}
