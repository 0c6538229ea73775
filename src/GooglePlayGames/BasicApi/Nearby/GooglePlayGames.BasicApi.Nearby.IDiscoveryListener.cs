/*
 * Declares the callbacks for an endpoint that is found, which receives its details, and for one
 * that is lost, which receives only its id.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
    public interface IDiscoveryListener
    {
        void OnEndpointFound(EndpointDetails discoveredEndpoint);
        void OnEndpointLost(string lostEndpointId);
    }
}
