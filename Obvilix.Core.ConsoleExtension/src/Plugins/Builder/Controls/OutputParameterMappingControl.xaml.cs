/*
 * Lets the user pick which output of a preceding graph node feeds one input parameter, and keeps
 * that choice in the Input value provider as a source node id plus an output parameter name. When
 * Input or Predecessors is set, the callbacks find the node whose UniqueId equals Input.SourceNode
 * and select it. Selecting a predecessor builds the compatible outputs through
 * ParameterMappingHelper, writes the node id back to Input and picks a default output. Selecting
 * an output writes its Name back to Input. SelectedInputParameter must be set before a predecessor
 * is selected, because no output list is built without it.
 */
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    public partial class OutputParameterMappingControl : UserControl
    {
        /// <summary>
        /// Its change callback is empty, so changing this alone does not rebuild OutputParameters;
        /// the value is only read when a predecessor is selected.
        /// </summary>
        public static DependencyProperty SelectedInputParameterProperty =
            DependencyProperty.Register(
                nameof(SelectedInputParameter),
                typeof(InputParameterBuilder),
                typeof(OutputParameterMappingControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, SelectedInputParameterChanged));

        /// <summary>
        /// Binds two-way by default, so a bound selector's choice flows back here and on into
        /// Input.OutputParameterName.
        /// </summary>
        public static DependencyProperty SelectedOutputParameterProperty =
            DependencyProperty.Register(
                nameof(SelectedOutputParameter),
                typeof(InputParameterBuilder),
                typeof(OutputParameterMappingControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectedOutputParameterChanged));

        public static DependencyProperty PredecessorsProperty =
            DependencyProperty.Register(
                nameof(Predecessors),
                typeof(ObservableCollection<GBNode>),
                typeof(OutputParameterMappingControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, PredecessorsPropertyChanged));

        public static DependencyProperty InputProperty =
            DependencyProperty.Register(
                nameof(Input),
                typeof(OutputParameterMappingValueProvider),
                typeof(OutputParameterMappingControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, InputPropertyChanged));

        public static DependencyProperty SelectedPredecessorProperty =
            DependencyProperty.Register(
                nameof(SelectedPredecessor),
                typeof(GBNode),
                typeof(OutputParameterMappingControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, SelectedPredecessorPropertyChanged));

        /// <summary>
        /// The field is private, but the public OutputParameters wrapper and the DataContext set in
        /// the constructor let the output selector bind to it.
        /// </summary>
        private static DependencyProperty OutputParametersProperty =
            DependencyProperty.Register(
                nameof(OutputParameters),
                typeof(ObservableCollection<InputParameterBuilder>),
                typeof(OutputParameterMappingControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OutputParametersPropertyChanged));

        public static void SelectedInputParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// A null new value, as when the predecessor is cleared, leaves the stored
        /// OutputParameterName unchanged, so the saved mapping survives.
        /// </summary>
        public static void SelectedOutputParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d.GetValue(InputProperty) is OutputParameterMappingValueProvider input &&
                e.NewValue is InputParameterBuilder selectedOutput)
            {
                input.OutputParameterName = selectedOutput.Name;
            }
        }

        /// <summary>
        /// Only replacing the whole collection runs this, not adding items to it. If no node
        /// matches, the earlier selection is kept, unlike InputPropertyChanged, which clears it
        /// first.
        /// </summary>
        public static void PredecessorsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var predecessors = d.GetValue(PredecessorsProperty) as ObservableCollection<GBNode>;
            var input = d.GetValue(InputProperty) as OutputParameterMappingValueProvider;

            if (predecessors != null && input != null)
            {
                foreach (var node in predecessors)
                {
                    if (node.UniqueId == input.SourceNode)
                    {
                        d.SetValue(SelectedPredecessorProperty, node);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// outputParams is read before the predecessor is reselected, so the second loop walks the
        /// collection present on entry, not the one the predecessor callback builds.
        /// </summary>
        public static void InputPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var predecessors = d.GetValue(PredecessorsProperty) as ObservableCollection<GBNode>;
            var outputParams = d.GetValue(OutputParametersProperty) as ObservableCollection<InputParameterBuilder>;
            var input = d.GetValue(InputProperty) as OutputParameterMappingValueProvider;

            if (predecessors != null && input != null)
            {
                // Clearing first drops a node left from the previous Input when nothing matches.
                // When the same node matches again, the null-then-node sequence makes its change
                // callback run, because setting an equal value raises no change.
                d.SetValue(SelectedPredecessorProperty, null);
                foreach (var node in predecessors)
                {
                    if (node.UniqueId == input.SourceNode)
                    {
                        d.SetValue(SelectedPredecessorProperty, node);
                        break;
                    }
                }
            }

            if (outputParams != null && input != null)
            {
                foreach (var param in outputParams)
                {
                    // This is a case-sensitive match, while ChooseDefaultOutputParameter compares
                    // names without regard to case.
                    if (param.Name == input.OutputParameterName)
                    {
                        d.SetValue(SelectedOutputParameterProperty, param);
                        return;
                    }
                }
            }
        }

        public static void OutputParametersPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var outputParams = d.GetValue(OutputParametersProperty) as ObservableCollection<InputParameterBuilder>;
            var input = d.GetValue(InputProperty) as OutputParameterMappingValueProvider;

            if (outputParams != null && input != null)
            {
                foreach (var param in outputParams)
                {
                    if (param.Name == input.OutputParameterName)
                    {
                        // Setting null before param makes the change callback run even when param
                        // is already selected, so the name is written again. The null step does
                        // not wipe the name, because that callback ignores null.
                        d.SetValue(SelectedOutputParameterProperty, null);
                        d.SetValue(SelectedOutputParameterProperty, param);
                        return;
                    }
                }
            }
        }

        public static void SelectedPredecessorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var predecessor = d.GetValue(SelectedPredecessorProperty) as GBNode;
            var input = d.GetValue(InputProperty) as OutputParameterMappingValueProvider;
            var selectedInput = d.GetValue(SelectedInputParameterProperty) as InputParameterBuilder;

            // Clearing the predecessor clears the chosen output, but OutputParameters keeps its
            // last list.
            if (predecessor == null)
            {
                d.SetValue(SelectedOutputParameterProperty, null);
                return;
            }

            // Without both values there is nothing to match against, so the output list and
            // selection stay as they were.
            if (input == null || selectedInput == null)
            {
                return;
            }

            // A new collection is built each time, so OutputParametersPropertyChanged runs and may
            // already reselect the saved output before the default is chosen below.
            var outputParameters = ParameterMappingHelper.GetCompatibleOutputParameters(predecessor, selectedInput);
            d.SetValue(OutputParametersProperty, outputParameters);

            if (input.SourceNode != predecessor.UniqueId)
            {
                input.SourceNode = predecessor.UniqueId;
            }

            // Passing the saved name lets the default keep an existing mapping when it is still
            // among the candidates.
            var defaultOutput = ParameterMappingHelper.ChooseDefaultOutputParameter(
                outputParameters,
                selectedInput,
                input.OutputParameterName);

            // When no default is found, the current selection is left unchanged.
            if (defaultOutput != null)
            {
                d.SetValue(SelectedOutputParameterProperty, defaultOutput);
            }
        }

        public OutputParameterMappingControl()
        {
            InitializeComponent();

            // Pointing both selectors at this control makes their bindings resolve against its own
            // properties rather than any inherited DataContext.
            cbo_OutputParameters.DataContext = this;
            cbo_Predecessors.DataContext = this;
        }

        public ObservableCollection<GBNode> Predecessors
        {
            get => (ObservableCollection<GBNode>)GetValue(PredecessorsProperty);
            set => SetValue(PredecessorsProperty, value);
        }

        public GBNode SelectedPredecessor
        {
            get => (GBNode)GetValue(SelectedPredecessorProperty);
            set => SetValue(SelectedPredecessorProperty, value);
        }

        public ObservableCollection<InputParameterBuilder> OutputParameters
        {
            get => (ObservableCollection<InputParameterBuilder>)GetValue(OutputParametersProperty);
            set => SetValue(OutputParametersProperty, value);
        }

        public InputParameterBuilder SelectedOutputParameter
        {
            get => (InputParameterBuilder)GetValue(SelectedOutputParameterProperty);
            set => SetValue(SelectedOutputParameterProperty, value);
        }

        public OutputParameterMappingValueProvider Input
        {
            get => (OutputParameterMappingValueProvider)GetValue(InputProperty);
            set => SetValue(InputProperty, value);
        }

        public InputParameterBuilder SelectedInputParameter
        {
            get => (InputParameterBuilder)GetValue(SelectedInputParameterProperty);
            set => SetValue(SelectedInputParameterProperty, value);
        }
    }

    public static class ParameterMappingHelper
    {
        /// <summary>
        /// Returns a new collection on every call; null arguments or a node without outputs give an
        /// empty one.
        /// </summary>
        public static ObservableCollection<InputParameterBuilder> GetCompatibleOutputParameters(
            GBNode predecessor,
            InputParameterBuilder selectedInput)
        {
            var compatibleOutputParameters = new ObservableCollection<InputParameterBuilder>();

            if (predecessor == null || selectedInput == null || predecessor.OutputParameters == null)
            {
                return compatibleOutputParameters;
            }

            foreach (var outputParam in predecessor.OutputParameters)
            {
                // Type compatibility comes first; for example, an input of type object accepts a
                // string output.
                var compatible = selectedInput.Type.IsAssignableFrom(outputParam.Type);

                // These name rules override the type check. For example, input "ResourceIDs"
                // accepts output "ParentResourceID" whatever its type. Contains is case-sensitive,
                // so "resourceid" would not match.
                if ((selectedInput.Name == "ResourceID" && outputParam.Name.Contains("ResourceID")) ||
                    (selectedInput.Name == "ResourceIDs" && outputParam.Name.Contains("ResourceID")))
                {
                    compatible = true;
                }

                if ((selectedInput.Name == "ComputerName" && outputParam.Name.Contains("ComputerName")) ||
                    (selectedInput.Name == "Computers" && outputParam.Name.Contains("ComputerName")))
                {
                    compatible = true;
                }

                if ((selectedInput.Name == "UserName" && outputParam.Name.Contains("UserName")) ||
                    (selectedInput.Name == "Users" && outputParam.Name.Contains("UserName")))
                {
                    compatible = true;
                }

                // Same name and string type alone do not qualify. The output's provider must be
                // exactly CustomStringListParameterValueProvider, not a subclass, and the input
                // must be Dictionary<string, object>.
                if (selectedInput.Name == outputParam.Name && outputParam.Type == typeof(string))
                {
                    if (outputParam.ValueProvider?.GetType() == typeof(CustomStringListParameterValueProvider) &&
                        selectedInput.Type == typeof(System.Collections.Generic.Dictionary<string, object>))
                    {
                        compatible = true;
                    }
                }

                if (compatible)
                {
                    compatibleOutputParameters.Add(outputParam);
                }
            }

            return compatibleOutputParameters;
        }

        /// <summary>
        /// Precedence is: a sole candidate, then the saved name, then the first output whose name
        /// contains the input name, else null.
        /// </summary>
        public static InputParameterBuilder ChooseDefaultOutputParameter(
            ObservableCollection<InputParameterBuilder> compatibleOutputs,
            InputParameterBuilder selectedInput,
            string currentOutputParameterName)
        {
            if (compatibleOutputs == null || selectedInput == null)
            {
                return null;
            }

            // A single candidate is returned even when its name differs from the saved one.
            if (compatibleOutputs.Count == 1)
            {
                return compatibleOutputs.First();
            }

            // A null or whitespace saved name matches nothing, so the search falls through to the
            // name preference.
            var savedOutput = compatibleOutputs.FirstOrDefault(op =>
                !string.IsNullOrWhiteSpace(currentOutputParameterName) &&
                string.Equals(op.Name, currentOutputParameterName, System.StringComparison.OrdinalIgnoreCase));

            if (savedOutput != null)
            {
                return savedOutput;
            }

            // For example, with outputs "Path" and "SourceComputerName", input "ComputerName" and
            // no saved name, this returns "SourceComputerName". A null input name becomes the
            // empty string, which IndexOf finds at 0, so the first output with a non-empty name
            // wins.
            var preferredByName = compatibleOutputs.FirstOrDefault(op =>
                !string.IsNullOrEmpty(op.Name) &&
                op.Name.IndexOf(selectedInput.Name ?? string.Empty, System.StringComparison.OrdinalIgnoreCase) >= 0);

            if (preferredByName != null)
            {
                return preferredByName;
            }

            return null;
        }
    }
}
