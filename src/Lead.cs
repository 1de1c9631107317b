/*
 * A collected lead, kept in AppSession.Results.
 */
namespace Obsalin
{
    public class Lead
    {
    }
}
