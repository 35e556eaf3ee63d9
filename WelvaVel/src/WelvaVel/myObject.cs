namespace WelvaVel
{
    /// <summary>
    /// Lists show an item by its ToString, so this displays the string while Tag carries any value
    /// alongside it.
    /// </summary>
    public class myObject
    {
        // this is a generic object that can contain a visible string
        // and a hidden object
        private object _tag;    // can hold anything
        private string _string; // just a string

        public myObject(string s)
        {
            //construct
            _string = s;
        }
        /// <summary>
        /// Leaves the string null, so ToString returns null until SetString is called.
        /// </summary>
        public myObject()
        {
        }

        public void SetString(string s)
        {
            _string = s;
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public override string ToString()
        {
            return _string;
        }
    }
}
