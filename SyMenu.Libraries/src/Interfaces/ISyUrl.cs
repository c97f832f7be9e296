/*
 * Lets an entity expose a URL string that can be read and written.
 */
namespace SyMenu.Libraries.Interfaces
{
    public interface ISyUrl
    {
        string Url { get; set; }
    }
}
