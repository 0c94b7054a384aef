namespace BrataRen.Framework.Context
{
    /// <summary>
    /// Puts data into the contexts of Context.GetInstance() in one chain:
    /// Create().BeginContext(name).PutData(key, value)...EndContext().
    /// </summary>
    public class ContextBuilder
    {
        private string currentContext;

        private ContextBuilder() { }

        public static ContextBuilder Create()
        {
            return new ContextBuilder();
        }

        public ContextBuilder BeginContext(string i_context)
        {
            currentContext = i_context;
            return this;
        }

        /// <summary>
        /// Puts the value, replacing one already under the key.
        /// </summary>
        public ContextBuilder PutData(string i_key, object i_value)
        {
            return PutData(i_key, i_value, true);
        }

        /// <summary>
        /// With i_overwrite false, a value already under the key stays.
        /// </summary>
        public ContextBuilder PutData(string i_key, object i_value, bool i_overwrite)
        {
            Context.GetInstance().PutData(currentContext, i_key, i_value, i_overwrite);
            return this;
        }

        public ContextBuilder EndContext()
        {
            currentContext = null;
            return this;
        }
    }
}
