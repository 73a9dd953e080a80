/*
 * Picks a code generator at runtime by type name, builds it with a WSDL path, then forwards
 * generation calls to it.
 */
using IGeneratorStrategy;
using System.Reflection;

namespace GenStrategyManager
{
    public class GeneratorStrategyManager
    {
        //Instance of a Concrete CodeGenerator
        private ICodeGenStrategy genStrategy;

        public GeneratorStrategyManager() { }
        public GeneratorStrategyManager(string classType, string wsdlPath)
        {
            object[] args = new object[] { wsdlPath };
            // With classType "Foo", this creates ConcreateGenerator.FooCodeGenerator, matched
            // case-sensitively, passing wsdlPath to its constructor.
            genStrategy = (ICodeGenStrategy)Assembly.Load("ConcreateGenerator")
                .CreateInstance("ConcreateGenerator." + classType + "CodeGenerator", false, BindingFlags.CreateInstance, null, args, null, null);
        }

        /// <summary>
        /// Requires the two-argument constructor; otherwise genStrategy is null.
        /// </summary>
        public void GenerateCodeManager(string outPath, out string fullPath)
        {
            genStrategy.GenerateCode(outPath, out fullPath);
        }
    }
}
