namespace FenviRex.Common.ChainedRules.Interfaces
{
    /// <summary>A chain of rules: the first rule that can build the result returns it, else the result is null.</summary>
    public interface IChainedFactory<TResult, TArg>
    {
        TResult Construct(TArg arg);
    }
}
