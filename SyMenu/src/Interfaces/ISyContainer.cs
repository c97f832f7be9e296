/*
 * Contract for an entity that holds a list of SyBaseEntity children. It can add a child, insert
 * one at a position, remove one, and sort the list ascending or descending.
 */
using System;
using System.Collections.Generic;

namespace SyMenu.Interfaces
{
  public interface ISyContainer
  {
    Boolean HasChild {get;}
    void RemoveChild(SyBaseEntity be);
    void AddChild(SyBaseEntity be);
    void AddChild(SyBaseEntity be, Int32 position);
    List<SyBaseEntity> ListItems {get;}

    void SortItemDesc();
    void SortItemAsc();
  }
}
