/*
 * Holds one state value and a list of observers without duplicates, and notifies every registered
 * observer whenever the state is set. Observers add and remove themselves through the internal
 * calls, then read the current value back through the State property when notified, so the subject
 * only signals a change and does not pass the value along.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace patterns
{
    public abstract class SubjectForObservation<StateType>
    {
        private StateType m_State;
        private List<Observer<StateType>> m_Observers;

        protected SubjectForObservation()
        {
            //Set State To The Default For The Supplied Type.
            m_State = default(StateType);

            //Create Observer List.
            m_Observers = new List<Observer<StateType>>();
        }

        public void SetSubjectsState(StateType state)
        {
            m_State = state;
            // Observers read State themselves during this call, so the new value has to be
            // assigned before they are notified.
            UpdateObservers();
        }

        internal void AddObserver(Observer<StateType> observer)
        {
            if (!m_Observers.Contains(observer))
            {
                m_Observers.Add(observer);
            }
        }

        internal void RemoveObserver(Observer<StateType> observer)
        {
            if (m_Observers.Contains(observer))
            {
                m_Observers.Remove(observer);
            }
        }

        protected void UpdateObservers()
        {
            foreach (var observer in m_Observers)
            {
                observer.UpdateObserver();
            }
        }

        protected internal StateType State
        {
            get { return m_State; }

        }
    }
}
