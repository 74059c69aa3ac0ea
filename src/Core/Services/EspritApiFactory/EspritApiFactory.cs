/*
 * Stores the API version that the WCF service reports; it stays at v32, the enum's default, until
 * SetApiVersion is called.
 */
namespace SolriVo.Core.Services.EspritApiFactory
{
    /// <inheritdoc cref="IEspritApiFactory" />
    public class EspritApiFactory : IEspritApiFactory
    {
        /// <inheritdoc />
        public EspritApiVersion ApiVersion { get; private set; }

        /// <inheritdoc />
        public void SetApiVersion(EspritApiVersion apiVersion)
        {
            ApiVersion = apiVersion;
        }
    }
}
