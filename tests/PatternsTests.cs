/*
 * Tests a factory-method base and an observer base through small test subclasses. Factory returns
 * a different string from each CreateProduct overload, and Watcher appends m_SubjectsState to Seen
 * on every UpdateObserver call. Each test then checks exactly when and how often updates arrive.
 * The tests expect an update when a watcher subscribes as well as on each state change.
 */
using System.Collections.Generic;
using Xunit;

namespace patterns.Tests
{
    public class PatternsTests
    {
        class Factory : FactoryMethod<string>
        {
            protected override string CreateProduct() { return "default"; }
            protected override string CreateProduct(string configFile) { return "from " + configFile; }
        }

        class Subject : SubjectForObservation<int> { }

        class Watcher : Observer<int>
        {
            /// <summary>
            /// Public and mutable so that assertions can compare the whole update history in order.
            /// </summary>
            public List<int> Seen = new List<int>();
            public Watcher() { }
            public Watcher(Subject subject) : base(subject) { }

            protected override void UpdateObserver()
            {
                // The value is appended after the base call, giving one entry per update.
                base.UpdateObserver();
                Seen.Add(m_SubjectsState);
            }
        }

        [Fact]
        public void GetProductHandsOutWhatEachOverloadMakes()
        {
            var factory = new Factory();
            Assert.Equal("default", factory.GetProduct());
            Assert.Equal("from a.txt", factory.GetProduct("a.txt"));
        }

        [Fact]
        public void ObserverReadsStateOnSubscribingAndOnEveryChange()
        {
            var subject = new Subject();
            subject.SetSubjectsState(5);
            var watcher = new Watcher(subject);
            subject.SetSubjectsState(7);
            Assert.Equal(new[] { 5, 7 }, watcher.Seen);
        }

        [Fact]
        public void DoubleSubscribeIsNotifiedOnceEvenForAnUnchangedValue()
        {
            var subject = new Subject();
            var watcher = new Watcher();
            watcher.Subscribe(subject);
            watcher.Subscribe(subject);
            // Expected 0, 0, 0: each Subscribe call reads the initial 0. Setting the same value 0
            // still notifies, but only once despite the double subscribe.
            subject.SetSubjectsState(0);
            Assert.Equal(new[] { 0, 0, 0 }, watcher.Seen);
        }

        [Fact]
        public void UnsubscribeStopsUpdatesAndDoesNothingWithoutSubject()
        {
            var subject = new Subject();
            var watcher = new Watcher();
            // Called with no subject; the test expects no exception and no entry.
            watcher.Unsubscribe();
            subject.SetSubjectsState(1);
            watcher.Subscribe(subject);
            watcher.Unsubscribe();
            subject.SetSubjectsState(2);
            Assert.Equal(new[] { 1 }, watcher.Seen);
        }

        [Fact]
        public void SubscribeToAnotherSubjectLeavesTheFirst()
        {
            var first = new Subject();
            var second = new Subject();
            var watcher = new Watcher(first);
            watcher.Subscribe(second);
            first.SetSubjectsState(1);
            second.SetSubjectsState(2);
            // The two zeros come from subscribing to first and then to second. First's change to 1
            // is not seen.
            Assert.Equal(new[] { 0, 0, 2 }, watcher.Seen);
        }
    }
}
