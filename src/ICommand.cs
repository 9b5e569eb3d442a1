namespace patterns
{
    /// <summary>
    /// Described the type of things that Commands can do. The only required method is Execute
    /// which defines the method that all Commands must have defined which includes parameter type
    /// and return type.
    /// </summary>
    public interface ICommand
    { 
        /// <summary>
        /// Takes no arguments and returns nothing, so a command must carry any data it needs and
        /// report results through its own state.
        /// </summary>
        void Execute();
    }
}
