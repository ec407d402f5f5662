namespace Obvilix.RightClickTools.ConsoleExtension.Node
{
    /// <summary>
    /// An organisational unit selected in a dashboard's OU picker.
    /// </summary>
    public class Ou
    {
        public string Name { get; set; }

        public string DistinguishedName { get; set; }

        /// <summary>The distinguished name of the container above it.</summary>
        public string Parent { get; set; }

        public string Domain { get; set; }
    }
}
