// Stand-in for Microsoft.Xaml.Behaviors.Wpf: triggers and their actions, as Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups's XAML uses them
// (<i:EventTrigger EventName="SelectionChanged"> holding an <i:InvokeCommandAction>). They are Freezables kept in
// dependency properties, so bindings in the actions (DataContext, ElementName) resolve through the element they are
// attached to.
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace Microsoft.Xaml.Behaviors
{
    /// <summary>The triggers attached to one element.</summary>
    public sealed class TriggerCollection : FreezableCollection<TriggerBase>
    {
        public TriggerCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        /// <summary>The element the triggers are attached to.</summary>
        public DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
            foreach (var trigger in this)
            {
                trigger.Attach(associatedObject);
            }
        }

        internal void Detach()
        {
            foreach (var trigger in this)
            {
                trigger.Detach();
            }

            AssociatedObject = null;
        }

        protected override Freezable CreateInstanceCore() => new TriggerCollection();

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (TriggerBase trigger in e.OldItems)
                {
                    trigger.Detach();
                }
            }

            if (e.NewItems != null && AssociatedObject != null)
            {
                foreach (TriggerBase trigger in e.NewItems)
                {
                    trigger.Attach(AssociatedObject);
                }
            }
        }
    }

    /// <summary>Something that happens to an element and runs the trigger's actions.</summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Freezable
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey = DependencyProperty.RegisterReadOnly(
            nameof(Actions), typeof(TriggerActionCollection), typeof(TriggerBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ActionsProperty = ActionsPropertyKey.DependencyProperty;

        protected TriggerBase()
        {
            SetValue(ActionsPropertyKey, new TriggerActionCollection());
        }

        /// <summary>The actions run when the trigger fires.</summary>
        public TriggerActionCollection Actions => (TriggerActionCollection)GetValue(ActionsProperty);

        public DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject associatedObject)
        {
            AssociatedObject = associatedObject;
            OnAttached();
        }

        internal void Detach()
        {
            if (AssociatedObject == null)
            {
                return;
            }

            OnDetaching();
            AssociatedObject = null;
        }

        protected abstract void OnAttached();

        protected abstract void OnDetaching();

        /// <summary>Runs every action with <paramref name="parameter"/>.</summary>
        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
            {
                action.CallInvoke(parameter);
            }
        }
    }

    /// <summary>The actions of one trigger.</summary>
    public sealed class TriggerActionCollection : FreezableCollection<TriggerAction>
    {
        protected override Freezable CreateInstanceCore() => new TriggerActionCollection();
    }

    /// <summary>Fires when the element raises the event named EventName.</summary>
    public class EventTrigger : TriggerBase
    {
        public static readonly DependencyProperty EventNameProperty = DependencyProperty.Register(
            nameof(EventName), typeof(string), typeof(EventTrigger),
            new FrameworkPropertyMetadata(null, (d, e) => ((EventTrigger)d).Rehook()));

        private static readonly MethodInfo HandlerMethod =
            typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.Instance | BindingFlags.NonPublic);

        private EventInfo _event;
        private Delegate _handler;
        private object _source;

        public string EventName
        {
            get => (string)GetValue(EventNameProperty);
            set => SetValue(EventNameProperty, value);
        }

        protected override void OnAttached() => Rehook();

        protected override void OnDetaching() => Unhook();

        protected override Freezable CreateInstanceCore() => new EventTrigger();

        private void Rehook()
        {
            Unhook();
            if (AssociatedObject == null || string.IsNullOrEmpty(EventName))
            {
                return;
            }

            var eventInfo = AssociatedObject.GetType().GetEvent(EventName);
            if (eventInfo == null)
            {
                throw new ArgumentException($"{AssociatedObject.GetType().Name} has no event {EventName}.");
            }

            _handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, HandlerMethod);
            eventInfo.AddEventHandler(AssociatedObject, _handler);
            _event = eventInfo;
            _source = AssociatedObject;
        }

        private void Unhook()
        {
            if (_event != null)
            {
                _event.RemoveEventHandler(_source, _handler);
            }

            _event = null;
            _handler = null;
            _source = null;
        }

        private void OnEvent(object sender, EventArgs eventArgs) => InvokeActions(eventArgs);
    }

    /// <summary>What a trigger does when it fires.</summary>
    public abstract class TriggerAction : Freezable
    {
        internal void CallInvoke(object parameter) => Invoke(parameter);

        /// <param name="parameter">The trigger's parameter (for an EventTrigger, the event's arguments).</param>
        protected abstract void Invoke(object parameter);
    }
}
