namespace SampleLibrary
{
    /// <summary>
    /// The class library that the DLL generators wrap in the tests.
    /// </summary>
    public class Calculator
    {
        private int offset;

        public Calculator() { }

        public Calculator(int offset)
        {
            this.offset = offset;
        }

        public int Add(int a, int b)
        {
            return a + b + this.offset;
        }
    }
}
