namespace SyMenu.Libraries.Services;

/* 
 * To simplify software, only one instance of root is created
*/
using SyMenu.Libraries.Entities;

/// <summary>
/// Single shared root; DeserializeXml replaces the instance rather than clearing it.
/// </summary>
public static class SyRootService
{
    public static SyRootItem Instance;
        
    static SyRootService()
    {
        Instance = new SyRootItem();
    }
}
