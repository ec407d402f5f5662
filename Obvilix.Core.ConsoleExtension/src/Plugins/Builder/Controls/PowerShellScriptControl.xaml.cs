/*
 * Hosts an AvalonEdit editor for a PowerShell script and keeps its text in sync with the two-way
 * Text property. After each completed edit, the text is parsed and every parameter found rebuilds
 * the value list of the "InputParameters" builder in EdgeInputParameters. Setting Text from a
 * binding writes into the editor document, which raises ChangeCompleted and runs the same
 * parse-and-rebuild path.
 */
using ICSharpCode.AvalonEdit.Document;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls;

public partial class PowerShellScriptControl : UserControl
{

    public static DependencyProperty EdgeInputParametersProperty =
        DependencyProperty.Register("EdgeInputParameters", typeof(IEnumerable<InputParameterBuilder>), typeof(PowerShellScriptControl),
            new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnEdgeInputParametersChanged));

    public static DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(PowerShellScriptControl),
            new FrameworkPropertyMetadata(null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                TextPropertyChanged));

    private Dictionary<string, InputParameterBuilder> inputParameters = new Dictionary<string, InputParameterBuilder>();

    public PowerShellScriptControl()
    {
        this.InitializeComponent();
        // The handler is attached to this document instance, so a document assigned later would
        // not trigger the parse.
        this.textEditor.Document = new TextDocument();
        textEditor.Document.ChangeCompleted += Document_ChangeCompleted;
    }

    private void Document_ChangeCompleted(object? sender, EventArgs e)
    {
        // Copying the text out first means Text stays current even when the early return below
        // skips the parameter rebuild.
        this.Text = this.textEditor.Document.Text;

        System.Management.Automation.Language.Token[] tokens;
        System.Management.Automation.Language.ParseError[] errors;

        var doc =  System.Management.Automation.
            Language.Parser.ParseInput(textEditor.Document.Text, out tokens, out errors);

        // Passing false keeps the search out of nested script blocks, so parameters inside
        // function bodies are not collected.
        var items =  doc.FindAll((item) =>
        {
            return item is System.Management.Automation.Language.ParameterAst;
        }, false);

        // Only the first builder named "InputParameters" is updated; if none exists, nothing is
        // rebuilt.
        var graph = EdgeInputParameters?.Where(o => o.Name == "InputParameters").FirstOrDefault();
        
        if (graph == null)
            return;

        // The exact type check means a subclass of the list provider is also replaced with a
        // fresh, empty one.
        if (graph.ValueProvider == null || graph.ValueProvider.GetType() != typeof(BuilderInputParameterListValueProvider))
        {
            graph.ValueProvider = new BuilderInputParameterListValueProvider();
        }

        var vp = (BuilderInputParameterListValueProvider)graph.ValueProvider;

        ObservableCollection<InputParameterBuilder> values = new ObservableCollection<InputParameterBuilder>();

        foreach (var item in items)
        {
            var doParam = item as System.Management.Automation.Language.ParameterAst;

            if (doParam != null)
            {
                // UserPath drops the dollar sign, so param($Path) gives "Path".
                var name = doParam.Name.VariablePath.UserPath;

                // Matching by name keeps an already configured provider when the script is edited;
                // a renamed parameter loses it and starts with a constant provider.
                var existing = vp.Values.Where(o => o.Name == name).FirstOrDefault();

                if (existing == null)
                {
                    values.Add(new InputParameterBuilder()
                    {
                        Name = name,
                        Type = doParam.StaticType,
                        ValueProvider = new ConstantParameterValueProvider()
                    });
                }
                else
                {
                    values.Add(existing.Copy());
                }

            }
        }

        // The whole list is replaced, so parameters deleted from the script disappear and the
        // order follows the script.
        vp.Values = values;
    }

    public IEnumerable<InputParameterBuilder> EdgeInputParameters
    {
        get { return (IEnumerable<InputParameterBuilder>)GetValue(EdgeInputParametersProperty); }
        set { SetValue(EdgeInputParametersProperty, value); }
    }

    public string Text
    {
        get { return (string)GetValue(TextProperty); }
        set { SetValue(TextProperty, value); }
    }


    private static void OnEdgeInputParametersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Apart from this type check, the callback has no effect.
        if (d is not PowerShellScriptControl)
            return;

        var value = e.NewValue;
    }

    public static void TextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        PowerShellScriptControl control = d as PowerShellScriptControl;
        // A null new value leaves the editor text unchanged.
        if (control != null && e.NewValue != null)
            if (control != null)
                if (control.textEditor?.Document?.IsInUpdate == false)
                {
                    control.textEditor.Document.Text = e.NewValue?.ToString();
                }
    }
}
