/*
 * An entry of a run's log, kept in AppSession.Logs.
 */
namespace Obsalin
{
    public class Log
    {
    }
}
