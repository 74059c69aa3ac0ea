using System.ServiceModel;
using SolriVo.Core.Services.EspritApiFactory;

namespace SolriVo.Core.Services.WcfHostService
{
    /// <summary>
    /// The contract of the service that the SolriVo hosts.
    /// </summary>
    [ServiceContract]
    public interface ISolriVoService
    {
        /// <summary>
        /// Gets the API version that the SolriVo serves.
        /// </summary>
        /// <returns>The API version set on the factory.</returns>
        [OperationContract]
        EspritApiVersion GetApiVersion();
    }
}
