using System;
using System.Collections.Generic;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// User Guids that must not identify a user, such as the empty Guid.
    /// </summary>
    public static class BannedGuid
    {
        private static readonly List<Guid> _BannedGuidList = new List<Guid> { Guid.Empty };

        public static bool IsGuidAllowed(Guid guid)
        {
            return !_BannedGuidList.Contains(guid);
        }
    }
}
