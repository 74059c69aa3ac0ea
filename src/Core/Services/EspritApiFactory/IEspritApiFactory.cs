namespace SolriVo.Core.Services.EspritApiFactory
{
    /// <summary>
    /// Keeps the version of the API that the SolriVo serves.
    /// </summary>
    public interface IEspritApiFactory
    {
        /// <summary>
        /// Gets the API version that was set.
        /// </summary>
        EspritApiVersion ApiVersion { get; }

        /// <summary>
        /// Sets the API version to serve.
        /// </summary>
        /// <param name="apiVersion">The API version.</param>
        void SetApiVersion(EspritApiVersion apiVersion);
    }
}
