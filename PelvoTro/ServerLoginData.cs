/*
 * Holds a settable access token string and nothing else.
 */
namespace PelvoTro
{
	public class ServerLoginData
	{
		public string access_token {get; set;}
    }
}
