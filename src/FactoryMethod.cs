namespace patterns
{
    /// <summary>
    /// Defines an interface for creating related or dependent objects.
    /// </summary>
    public abstract class FactoryMethod<Product>
    {
        /// <summary>
        /// Subclasses supply both overloads; the public GetProduct methods only forward to them.
        /// </summary>
        protected abstract Product CreateProduct(string configFile);
        protected abstract Product CreateProduct();

        /// <summary>
        /// Protected so only derived factories can be created.
        /// </summary>
        protected FactoryMethod() { }

        public Product GetProduct(string configFile)
        {
            return CreateProduct(configFile);
        }

        public Product GetProduct()
        {
            return CreateProduct();
        }
    }
}
