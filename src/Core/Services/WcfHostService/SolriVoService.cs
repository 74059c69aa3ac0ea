/*
 * Answers the WCF GetApiVersion call by reading the version from the factory instance shared
 * through SolriVos.
 */
using SolriVo.Core.Services.EspritApiFactory;

namespace SolriVo.Core.Services.WcfHostService
{
    /// <inheritdoc cref="ISolriVoService" />
    public class SolriVoService : ISolriVoService
    {
        /// <inheritdoc />
        public EspritApiVersion GetApiVersion()
        {
            return SolriVos.GetService<IEspritApiFactory>().ApiVersion;
        }
    }
}
