// Stand-in for Ixvera.Proglibs.Dus, the maker's diagnostics library, which can't be had here:
// Assert and Fatal stop the failing call by throwing, with the message they were given.
using System;

namespace Ixvera.Proglibs.Dus
{
  public static class Dus
  {
    public static void Assert(bool condition, string message, string module = null, string file = null, int line = 0, string function = null)
    {
      if (!condition)
      {
        Fatal(message, module, file, line, function);
      }
    }

    public static void Fatal(string message, string module = null, string file = null, int line = 0, string function = null)
    {
      throw new InvalidOperationException(message);
    }
  }
}
