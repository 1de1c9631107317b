/*
 * The data of a user profile payload (OlxUser.data).
 */
namespace Obsalin
{
    public class OlxUserData
    {
    }
}
