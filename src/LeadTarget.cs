/*
 * A target to collect leads from, kept in AppSession.Targets.
 */
namespace Obsalin
{
    public class LeadTarget
    {
    }
}
