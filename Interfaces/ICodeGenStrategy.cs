namespace IGeneratorStrategy
{
    /// <summary>
    /// A code generator that GeneratorStrategyManager picks by name.
    /// </summary>
    public interface ICodeGenStrategy
    {
        void GenerateCode(string outPath, out string fullPath);
    }
}
