/*
 * Holds an access token and its expiry value from deserialized responses.
 */
namespace SyraBex.ApiAccess
{
    public class Auth
    {
        public string access_token { get; set; }

        public int expires_in { get; set; }
    }
}
