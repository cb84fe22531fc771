/*
 * Appccelerate state-machine extension that records the id of the current state. The id is set
 * when the initial state is entered and again on every switch, so callers can read it from
 * CurrentState without querying the machine.
 */
using System;
using Appccelerate.StateMachine;
using Appccelerate.StateMachine.Extensions;
using Appccelerate.StateMachine.Machine;
using Appccelerate.StateMachine.Machine.States;

namespace Pelnetor.SDK.Common.StateMachine;
public class StateMachineExtension<T,TU>  : ExtensionBase<T,TU> where T: IComparable where TU: IComparable
    {
        /// <summary>
        /// Holds default(T) until the machine enters its initial state.
        /// </summary>
        public T CurrentState {get; private set;}
      
        public override void EnteredInitialState(IStateMachineInformation<T, TU> stateMachine, T state, ITransitionContext<T, TU> context)
        {
            CurrentState = state;
        }

        public override void SwitchedState(IStateMachineInformation<T, TU> stateMachine, IStateDefinition<T, TU> oldState, IStateDefinition<T, TU> newState)
        {
            CurrentState = newState.Id;
        }
    }
