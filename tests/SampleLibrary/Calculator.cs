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

        public int Offset
        {
            get { return this.offset; }
        }

        public int Add(int a, int b)
        {
            return a + b + this.offset;
        }

        public double Add(double a, double b)
        {
            return a + b + this.offset;
        }
    }
}
