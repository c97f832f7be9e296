/*
 * Declares what a container entity exposes: whether it has children, its list of SyBaseEntity
 * children, adding (optionally at a position), removing, and ascending or descending sorting.
 */
using SyMenu.Libraries.Entities;
using System.Collections.Generic;

namespace SyMenu.Libraries.Interfaces
{
    public interface ISyContainer
    {
        #region Children manipulation
        bool HasChild { get;  }
        List<SyBaseEntity> ListItems { get; }

        void RemoveChild(SyBaseEntity be);
        void AddChild(SyBaseEntity be);
        void AddChild(SyBaseEntity be, int position);
        void SortItemDesc();
        void SortItemAsc();

        #endregion
    }
}
