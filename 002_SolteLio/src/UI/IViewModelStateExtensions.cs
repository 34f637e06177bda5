/*
 * Gives any IViewModelState typed read helpers and a way to scope it under a name. Each Get method
 * calls the matching TryGet overload and turns a miss into null, so callers get one nullable value
 * instead of a flag plus an out value. Child returns a wrapper that keeps no values of its own.
 * Every Set and TryGet on it is forwarded to the parent with the key rewritten as childName, a
 * dot, then the name.
 */
namespace SolteLio.UI
{
  using System;
  using SolteLio.Threading.Tasks;

  [CancelAsync]
  public static class IViewModelStateExtensions
  {
    /// <summary>
    /// Wrappers nest by chaining prefixes: Child(Child(root, "a"), "b").Set("x", …) stores under
    /// "a.b.x" in root. The child name is not checked for dots, so Child("a.b") and
    /// Child("a").Child("b") reach the same keys.
    /// </summary>
    public static IViewModelState Child([NotNull] this IViewModelState parent, [NotEmpty] string childName)
    {
      IViewModelState state;
      state = new ChildState(parent, childName);
      return state;
    }

    /// <summary>
    /// The caller sees null only when TryGet returns false, and then the out value is ignored.
    /// Whether a name that was set to null counts as found is up to the state's TryGet.
    /// </summary>
    public static Boolean? GetBoolean([NotNull] this IViewModelState state, [NotEmpty] String name)
    {
      bool found;
      Boolean? result;
      Boolean storedValue;
      found = state.TryGet(name, out storedValue);
      if (!found)
      {
        result = new bool?();
      }
      else
      {
        result = storedValue;
      }
      return result;
    }

    /// <summary>
    /// Returns whatever array the state's TryGet hands back, without copying it here.
    /// </summary>
    public static Byte[] GetBytes([NotNull] this IViewModelState state, [NotEmpty] String name)
    {
      Byte[] result;
      Byte[] inputArray;
      bool found;
      found = state.TryGet(name, out inputArray);
      if (!found)
      {
        result = null;
      }
      else
      {
        result = inputArray;
      }
      return result;
    }

    public static DateTimeOffset? GetDateTime([NotNull] this IViewModelState state, [NotEmpty] String name)
    {
      bool found;
      DateTimeOffset? result;
      DateTimeOffset dateTimeOffset;
      found = state.TryGet(name, out dateTimeOffset);
      if (!found)
      {
        result = new DateTimeOffset?();
      }
      else
      {
        result = dateTimeOffset;
      }
      return result;
    }

    public static Int32? GetInt32([NotNull] this IViewModelState state, [NotEmpty] String name)
    {
      bool found;
      Int32? result;
      Int32 storedValue;
      found = state.TryGet(name, out storedValue);
      if (!found)
      {
        result = new int?();
      }
      else
      {
        result = storedValue;
      }
      return result;
    }

    public static Int64? GetInt64([NotNull] this IViewModelState state, [NotEmpty] String name)
    {
      bool found;
      Int64? result;
      Int64 storedValue;
      found = state.TryGet(name, out storedValue);
      if (!found)
      {
        result = new long?();
      }
      else
      {
        result = storedValue;
      }
      return result;
    }

    /// <summary>
    /// As with GetBytes, a null result means TryGet reported no string under this name.
    /// </summary>
    public static String GetString([NotNull] this IViewModelState state, [NotEmpty] String name)
    {
      String result;
      String inputString;
      bool found;
      found = state.TryGet(name, out inputString);
      if (!found)
      {
        result = null;
      }
      else
      {
        result = inputString;
      }
      return result;
    }

    /// <summary>
    /// Holds only the parent reference and the prefix, and caches nothing. Reads always see the
    /// parent's current values, and writes are visible to anyone using the parent directly under
    /// the prefixed key.
    /// </summary>
    [CancelAsync]
    private class ChildState : IViewModelState
    {
      private readonly String _childName;

      private readonly IViewModelState _parent;

      public ChildState(IViewModelState parent, String childName)
      {
        _parent = parent;
        _childName = childName;
      }

      public void Set([NotEmpty] String name, Boolean? value)
      {
        // The prefixed key is built on every call, so childName "form" and name "age" write
        // "form.age" in the parent.
        _parent.Set(string.Concat(_childName, ".", name), value);
      }

      public void Set([NotEmpty] String name, DateTimeOffset? value)
      {
        _parent.Set(string.Concat(_childName, ".", name), value);
      }

      public void Set([NotEmpty] String name, Int32? value)
      {
        _parent.Set(string.Concat(_childName, ".", name), value);
      }

      public void Set([NotEmpty] String name, Int64? value)
      {
        _parent.Set(string.Concat(_childName, ".", name), value);
      }

      public void Set([NotEmpty] String name, String value)
      {
        _parent.Set(string.Concat(_childName, ".", name), value);
      }

      public void Set([NotEmpty] String name, Byte[] value)
      {
        _parent.Set(string.Concat(_childName, ".", name), value);
      }

      public Boolean TryGet([NotEmpty] String name, out Boolean value)
      {
        bool result;
        // The out value comes straight from the parent, including its default when the key is
        // absent.
        result = _parent.TryGet(string.Concat(_childName, ".", name), out value);
        return result;
      }

      public Boolean TryGet([NotEmpty] String name, out DateTimeOffset value)
      {
        bool result;
        result = _parent.TryGet(string.Concat(_childName, ".", name), out value);
        return result;
      }

      public Boolean TryGet([NotEmpty] String name, out Int32 value)
      {
        bool result;
        result = _parent.TryGet(string.Concat(_childName, ".", name), out value);
        return result;
      }

      public Boolean TryGet([NotEmpty] String name, out Int64 value)
      {
        bool result;
        result = _parent.TryGet(string.Concat(_childName, ".", name), out value);
        return result;
      }

      public Boolean TryGet([NotEmpty] String name, out String value)
      {
        bool result;
        result = _parent.TryGet(string.Concat(_childName, ".", name), out value);
        return result;
      }

      public Boolean TryGet([NotEmpty] String name, out Byte[] value)
      {
        bool result;
        result = _parent.TryGet(string.Concat(_childName, ".", name), out value);
        return result;
      }
    }
  }
}
