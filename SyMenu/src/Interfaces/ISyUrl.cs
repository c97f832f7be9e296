/*
 * Contract for any type that exposes a readable and writable Url string.
 */
using System;

namespace SyMenu.Interfaces
{
  public interface ISyUrl
  {
    String Url { get; set; }
  }

}
