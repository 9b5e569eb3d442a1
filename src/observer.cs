/*
 * Keeps a cached copy of one subject's state, which that subject refreshes by calling
 * UpdateObserver after each change. Subscribe moves the observer from any previous subject to the
 * new one. Once Unsubscribe has run, updates leave the cached value unchanged.
 */
namespace patterns
{
    public abstract class Observer<StateType>
    {
        protected StateType m_SubjectsState;
        SubjectForObservation<StateType> m_Subject;

        protected Observer()
        {
            m_SubjectsState = default(StateType);

            //Is not interested in the state of the Subject.
            m_Subject = null;
        }

        protected Observer(SubjectForObservation<StateType> subject)
        {
            m_SubjectsState = default(StateType);

            m_Subject = null;

            Subscribe(subject);
        }

        public void Subscribe(SubjectForObservation<StateType> subject)
        {
            if (m_Subject != null)
            {
                m_Subject.RemoveObserver(this);
            }

            m_Subject = subject;

            m_Subject.AddObserver(this);

            // Reads the subject's current state right away, so the cache is filled without waiting
            // for the next change.
            UpdateObserver();
        }

        public void Unsubscribe()
        {
            if (m_Subject != null)
            {
                m_Subject.RemoveObserver(this);
                m_Subject = null;
            }
        }

        protected internal virtual void UpdateObserver()
        {
            if (m_Subject != null)
            {
                m_SubjectsState = m_Subject.State;
            }
        }
    }
}
