// Stand-in for the Appccelerate.StateMachine package, which NuGet here does not serve: the members
// that 005 ConnectionHandler and StateMachineExtension use. A flat state machine defined with
// In(state).On(event).Goto(state).Execute(action), run as an active machine: events are queued and
// handled one at a time on one worker thread between Start and Stop (events fired before Start, or
// from inside an action, wait in the queue). An event with no transition from the current state is
// ignored; an exception from an action is swallowed so the machine keeps running.
using System;
using System.Collections.Generic;
using System.Threading;
using Appccelerate.StateMachine.Machine;
using Appccelerate.StateMachine.Machine.States;

namespace Appccelerate.StateMachine
{
    public interface IStateMachine<TState, TEvent>
    {
        void Fire(TEvent eventId);
        void Start();
        void Stop();
    }
}

namespace Appccelerate.StateMachine.Extensions
{
    /// <summary>Observes a machine (nothing here adds one to a machine).</summary>
    public abstract class ExtensionBase<TState, TEvent>
    {
        public virtual void EnteredInitialState(IStateMachineInformation<TState, TEvent> stateMachine, TState state, ITransitionContext<TState, TEvent> context)
        {
        }

        public virtual void SwitchedState(IStateMachineInformation<TState, TEvent> stateMachine, IStateDefinition<TState, TEvent> oldState, IStateDefinition<TState, TEvent> newState)
        {
        }
    }
}

namespace Appccelerate.StateMachine.Machine.States
{
    public interface IStateDefinition<TState, TEvent>
    {
        TState Id { get; }
    }
}

namespace Appccelerate.StateMachine.Machine
{
    public interface IStateMachineInformation<TState, TEvent>
    {
    }

    public interface ITransitionContext<TState, TEvent>
    {
    }

    public class StateMachineDefinitionBuilder<TState, TEvent>
    {
        private readonly Dictionary<TState, StateDefinition<TState, TEvent>> _states = new Dictionary<TState, StateDefinition<TState, TEvent>>();
        private bool _hasInitialState;
        private TState _initialState;

        /// <summary>Starts defining the transitions that leave <paramref name="state"/>.</summary>
        public TransitionSyntax In(TState state) => new TransitionSyntax(GetState(state), this);

        public StateMachineDefinitionBuilder<TState, TEvent> WithInitialState(TState state)
        {
            _initialState = state;
            _hasInitialState = true;
            return this;
        }

        public StateMachineDefinition<TState, TEvent> Build()
        {
            if (!_hasInitialState)
                throw new InvalidOperationException("No initial state: call WithInitialState before Build.");
            return new StateMachineDefinition<TState, TEvent>(GetState(_initialState));
        }

        private StateDefinition<TState, TEvent> GetState(TState id)
        {
            if (!_states.TryGetValue(id, out var state))
                _states.Add(id, state = new StateDefinition<TState, TEvent>(id));
            return state;
        }

        /// <summary>On(event) starts a transition; Goto sets its target (else it stays in the state);
        /// Execute adds an action run when it is taken.</summary>
        public class TransitionSyntax
        {
            private readonly StateDefinition<TState, TEvent> _source;
            private readonly StateMachineDefinitionBuilder<TState, TEvent> _builder;
            private Transition<TState, TEvent> _current;

            internal TransitionSyntax(StateDefinition<TState, TEvent> source, StateMachineDefinitionBuilder<TState, TEvent> builder)
            {
                _source = source;
                _builder = builder;
            }

            public TransitionSyntax On(TEvent eventId)
            {
                _current = new Transition<TState, TEvent>(_source);
                _source.Transitions[eventId] = _current;
                return this;
            }

            public TransitionSyntax Goto(TState target)
            {
                Current.Target = _builder.GetState(target);
                return this;
            }

            public TransitionSyntax Execute(Action action)
            {
                Current.Actions.Add(action ?? throw new ArgumentNullException(nameof(action)));
                return this;
            }

            private Transition<TState, TEvent> Current =>
                _current ?? throw new InvalidOperationException("Call On(event) before Goto or Execute.");
        }
    }

    public class StateMachineDefinition<TState, TEvent>
    {
        private readonly StateDefinition<TState, TEvent> _initialState;

        // The states are reached from the initial one through their transitions.
        internal StateMachineDefinition(StateDefinition<TState, TEvent> initialState) => _initialState = initialState;

        public IStateMachine<TState, TEvent> CreateActiveStateMachine() => new ActiveStateMachine<TState, TEvent>(_initialState);
    }

    internal class StateDefinition<TState, TEvent>
    {
        public StateDefinition(TState id) => Id = id;

        public TState Id { get; }

        public Dictionary<TEvent, Transition<TState, TEvent>> Transitions { get; } = new Dictionary<TEvent, Transition<TState, TEvent>>();
    }

    internal class Transition<TState, TEvent>
    {
        public Transition(StateDefinition<TState, TEvent> source) => Target = source;

        public StateDefinition<TState, TEvent> Target { get; set; }

        public List<Action> Actions { get; } = new List<Action>();
    }

    internal class ActiveStateMachine<TState, TEvent> : IStateMachine<TState, TEvent>
    {
        private readonly object _lock = new object();
        private readonly Queue<TEvent> _events = new Queue<TEvent>();
        private StateDefinition<TState, TEvent> _current;
        private Thread _worker;

        public ActiveStateMachine(StateDefinition<TState, TEvent> initialState) => _current = initialState;

        public void Fire(TEvent eventId)
        {
            lock (_lock)
            {
                _events.Enqueue(eventId);
                Monitor.PulseAll(_lock);
            }
        }

        public void Start()
        {
            lock (_lock)
            {
                if (_worker != null)
                    return;
                _worker = new Thread(Run) { IsBackground = true, Name = "ActiveStateMachine" };
                _worker.Start();
            }
        }

        /// <summary>Stops the worker after the event in hand; queued events stay for the next Start.
        /// Called from an action, it does not wait for the worker (that is the calling thread).</summary>
        public void Stop()
        {
            Thread worker;
            lock (_lock)
            {
                worker = _worker;
                _worker = null;
                Monitor.PulseAll(_lock);
            }
            if (worker != null && worker != Thread.CurrentThread)
                worker.Join();
        }

        private void Run()
        {
            while (true)
            {
                TEvent eventId;
                lock (_lock)
                {
                    while (_worker == Thread.CurrentThread && _events.Count == 0)
                        Monitor.Wait(_lock);
                    if (_worker != Thread.CurrentThread)
                        return;
                    eventId = _events.Dequeue();
                }
                Handle(eventId);
            }
        }

        private void Handle(TEvent eventId)
        {
            if (!_current.Transitions.TryGetValue(eventId, out var transition))
                return;
            foreach (var action in transition.Actions)
            {
                try
                {
                    action();
                }
                catch (Exception)
                {
                    // An action's exception does not stop the machine.
                }
            }
            _current = transition.Target;
        }
    }
}
