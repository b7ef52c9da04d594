/*
 * Compares versions by Major and Minor only, ignoring Build and Revision, so 4.0.7 counts as equal
 * to 4.0. The "or equal" methods are the negation of the strict opposite comparison.
 */
using System;

namespace Obtato.Drive.Client.Presentation.Command;

public static class CompaerVersionExt
{
  public static bool IsMoreThan(this Version target, Version dst)
  {
    if (target.Major > dst.Major) { return true; }
    return (target.Major == dst.Major && target.Minor > dst.Minor);
  }

  public static bool IsEqualOrMore(this Version target, Version dst)
  {
    return !target.IsLessThan(dst);
  }

  public static bool IsLessThan(this Version target, Version dst)
  {
    if (target.Major < dst.Major) { return true; }
    return (target.Major == dst.Major && target.Minor < dst.Minor);
  }

  public static bool IsEqualOrLess(this Version target, Version dst)
  {
    return !target.IsMoreThan(dst);
  }
}
