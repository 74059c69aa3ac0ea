namespace SolriVo.Core.Services.EspritApiFactory
{
    /// <summary>
    /// The versions of the API that the SolriVo can be served with.
    /// </summary>
    public enum EspritApiVersion
    {
        /// <summary>
        /// Version 32
        /// </summary>
        v32
    }
}
