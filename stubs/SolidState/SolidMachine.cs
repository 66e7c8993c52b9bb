// Replacement for the SolidState state-machine library (namespace Solid.State), which no package
// serves: the members the battle player (com.evlalix.fsm) calls, written from its callers. States
// are configured per type, each machine holding one instance of each; a trigger takes the first
// transition of the current state whose guard holds, exits the state, enters the target and then
// raises Transitioned. Triggers fired while a transition runs are queued and taken after it.
using System;
using System.Collections.Generic;

namespace Solid.State
{
    /// <summary>A state of a SolidMachine; the machine's Context is handed to both calls.</summary>
    public interface ISolidState
    {
        void Entering(object context);
        void Exiting(object context);
    }

    public class TransitionedEventArgs : EventArgs
    {
        public TransitionedEventArgs(Type sourceState, Type targetState)
        {
            SourceState = sourceState;
            TargetState = targetState;
        }

        public Type SourceState { get; private set; }
        public Type TargetState { get; private set; }
    }

    public delegate void TransitionedEventHandler(object sender, TransitionedEventArgs e);

    public class SolidMachine<TTrigger>
    {
        public class StateConfiguration
        {
            internal readonly SolidMachine<TTrigger> machine;
            internal readonly ISolidState state;
            internal readonly List<TriggerConfiguration> transitions = new List<TriggerConfiguration>();

            internal StateConfiguration(SolidMachine<TTrigger> machine, ISolidState state)
            {
                this.machine = machine;
                this.state = state;
            }

            public StateConfiguration IsInitialState()
            {
                machine.initialState = this;
                return this;
            }

            public TriggerConfiguration On(TTrigger trigger)
            {
                return On(trigger, null);
            }

            public TriggerConfiguration On(TTrigger trigger, Func<bool> guard)
            {
                var t = new TriggerConfiguration(this, trigger, guard);
                transitions.Add(t);
                return t;
            }
        }

        public class TriggerConfiguration
        {
            internal readonly StateConfiguration owner;
            internal readonly TTrigger trigger;
            internal readonly Func<bool> guard;
            internal StateConfiguration target;

            internal TriggerConfiguration(StateConfiguration owner, TTrigger trigger, Func<bool> guard)
            {
                this.owner = owner;
                this.trigger = trigger;
                this.guard = guard;
            }

            public StateConfiguration GoesTo<TTargetState>() where TTargetState : ISolidState
            {
                target = owner.machine.GetConfiguration(typeof(TTargetState));
                return owner;
            }
        }

        private readonly Dictionary<Type, StateConfiguration> states = new Dictionary<Type, StateConfiguration>();
        private readonly Queue<TTrigger> pending = new Queue<TTrigger>();
        private StateConfiguration initialState;
        private StateConfiguration current;
        private Action<Type, TTrigger> invalidTriggerHandler;
        private bool busy;

        public event TransitionedEventHandler Transitioned;

        /// <summary>Handed to each state's Entering and Exiting.</summary>
        public object Context { get; set; }

        public ISolidState CurrentState
        {
            get { return current != null ? current.state : null; }
        }

        public StateConfiguration State<TState>() where TState : ISolidState
        {
            return GetConfiguration(typeof(TState));
        }

        private StateConfiguration GetConfiguration(Type type)
        {
            StateConfiguration c;
            if (!states.TryGetValue(type, out c)) {
                c = new StateConfiguration(this, (ISolidState)Activator.CreateInstance(type));
                states[type] = c;
            }
            return c;
        }

        /// <summary>Called with the current state's type and the trigger when no transition takes it;
        /// without a handler such a trigger throws.</summary>
        public void OnInvalidTrigger(Action<Type, TTrigger> handler)
        {
            invalidTriggerHandler = handler;
        }

        public void Start()
        {
            if (current != null) {
                return;
            }
            if (initialState == null) {
                throw new InvalidOperationException("No initial state is configured");
            }
            current = initialState;
            busy = true;
            try {
                current.state.Entering(Context);
            } finally {
                busy = false;
            }
            Drain();
        }

        public void Trigger(TTrigger trigger)
        {
            if (current == null) {
                throw new InvalidOperationException("The state machine is not started");
            }
            pending.Enqueue(trigger);
            if (!busy) {
                Drain();
            }
        }

        private void Drain()
        {
            busy = true;
            try {
                while (pending.Count > 0) {
                    Fire(pending.Dequeue());
                }
            } finally {
                busy = false;
                pending.Clear();
            }
        }

        private void Fire(TTrigger trigger)
        {
            TriggerConfiguration taken = null;
            foreach (var t in current.transitions) {
                if (Equals(t.trigger, trigger) && t.target != null && (t.guard == null || t.guard())) {
                    taken = t;
                    break;
                }
            }
            if (taken == null) {
                if (invalidTriggerHandler == null) {
                    throw new InvalidOperationException(string.Format("No transition from {0} on {1}", current.state.GetType().Name, trigger));
                }
                invalidTriggerHandler(current.state.GetType(), trigger);
                return;
            }
            var source = current;
            source.state.Exiting(Context);
            current = taken.target;
            current.state.Entering(Context);
            var handler = Transitioned;
            if (handler != null) {
                handler(this, new TransitionedEventArgs(source.state.GetType(), current.state.GetType()));
            }
        }
    }
}
