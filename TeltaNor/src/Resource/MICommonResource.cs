namespace TeltaNor.Resource
{
    /// <summary>
    /// Shared integer constants, used as tab indices by the input views.
    /// </summary>
    public static class MICommonResource
    {
        public const int INTEGER_ZERO = 0;
        public const int INTEGER_ONE = 1;
    }
}
