/*
 * Holds the list of links read from a platform's BuildManager element.
 */
namespace DashBoardGenerator
{
    public class BuildManager
    {
        public Links<Link> Links { get; set; }
    }
}
