/*
 * Adds null-safe emptiness checks for the Items and OnlineItems lists of a ProductTabData.
 */
using System;
using System.Linq;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;

namespace Obtato.MessageCenter.Client
{
  internal static class ProductTabDataExt
  {
    public static bool HasItems(this ProductTabData p)
    {
      // Null and a Count of zero both give false.
      return !(p.Items == null || p.Items.Count <= 0);
    }

    public static bool HasOnlineItems(this ProductTabData p)
    {
      return !(p.OnlineItems == null || p.OnlineItems.Count <= 0);
    }
  }
}
