/*
 * Holds a search's matched entities with a separate distinct-file total; both start empty or zero.
 */
using SyMenu.Libraries.Entities;
using System.Collections.Generic;

namespace SyMenu.Entities.Result
{
    public class WinItemSearchResult
    {
        public List<WinBaseEntity> FileResultList = new List<WinBaseEntity>();
        public int DistinctFileResultTotal = 0;
    }
}
