using System.Collections.ObjectModel;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
{
	public class NodeList<T> : Collection<Node<T>>
	{
		public NodeList()
			: base()
		{}

		public NodeList(int initialSize)
		{
			// Add the specified number of items
			for (int i = 0; i < initialSize; i++)
				Items.Add(null);
		}

		public Node<T> FindByValue(T value)
		{
			// search the list for the value
			foreach (Node<T> node in Items)
				if (node != null && node.Value.Equals(value))
					return node;

			// if we reached here, we didn't find a matching node
			return null;
		}
	}
}
