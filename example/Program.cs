/*
 * Runs a console demo of three patterns. A factory builds a default product and then one product
 * from the text of each file named on the command line. A command adds two numbers and keeps the
 * sum. Printers report a counter's state as it is set.
 */
using System;
using System.IO;

namespace patterns.Example
{
    /// <summary>
    /// Makes its product from a config file's text, or a default one without a file.
    /// </summary>
    class TextFactory : FactoryMethod<string>
    {
        protected override string CreateProduct(string configFile)
        {
            // Trim drops whitespace around the text, so a file holding "abc" plus a newline gives:
            // product made from "abc".
            return "product made from \"" + File.ReadAllText(configFile).Trim() + "\"";
        }

        protected override string CreateProduct()
        {
            return "default product";
        }
    }

    /// <summary>
    /// Carries the numbers it adds and keeps the sum in its own state.
    /// </summary>
    class AddCommand : ICommand
    {
        private int m_Left;
        private int m_Right;

        public AddCommand(int left, int right)
        {
            m_Left = left;
            m_Right = right;
        }

        public int Result { get; private set; }

        public void Execute()
        {
            // Result stays 0 until Execute runs; with 2 and 3 it becomes 5.
            Result = m_Left + m_Right;
        }
    }

    class Counter : SubjectForObservation<int> { }

    class Printer : Observer<int>
    {
        /// <summary>
        /// Shared by all Printers, so the first one built is numbered 1 and the second 2.
        /// </summary>
        private static int s_Count;

        //Set before the base constructor subscribes, so the first update has a number.
        private int m_Number = ++s_Count;

        public Printer() { }

        public Printer(Counter counter) : base(counter) { }

        protected override void UpdateObserver()
        {
            // The base update runs first, so the printed m_SubjectsState is the value the base
            // leaves.
            base.UpdateObserver();
            Console.WriteLine("observer " + m_Number + " saw " + m_SubjectsState);
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            var factory = new TextFactory();
            Console.WriteLine(factory.GetProduct());
            foreach (var path in args)
            {
                Console.WriteLine(factory.GetProduct(path));
            }

            var add = new AddCommand(2, 3);
            // Execute is called through the ICommand reference, while Result is read from the
            // AddCommand variable.
            ICommand command = add;
            command.Execute();
            Console.WriteLine("command: 2 + 3 = " + add.Result);

            var counter = new Counter();
            counter.SetSubjectsState(1);
            var first = new Printer(counter);
            var second = new Printer();
            second.Subscribe(counter);
            second.Subscribe(counter);
            counter.SetSubjectsState(2);
            counter.SetSubjectsState(2);

            first.Unsubscribe();
            // The "1" matches first, the first Printer built.
            Console.WriteLine("observer 1 unsubscribed");
            counter.SetSubjectsState(3);
        }
    }
}
