/*
 * Keeps view-model state in one in-process dictionary from name to boxed value. Each Set overload
 * stores the value under the name, replacing whatever was there, even a value of another type.
 * Each TryGet overload looks the name up and succeeds only if the stored object has exactly the
 * requested type. Nothing is converted between types, and values last only as long as the
 * instance.
 */
namespace SolteLio.UI
{
  using System;
  using System.Collections.Generic;
  using SolteLio.Threading.Tasks;

  [CancelAsync]
  public class MemoryViewModelState : IViewModelState
  {
    /// <summary>
    /// Values are boxed, so each entry's runtime type records which Set overload wrote it. The
    /// default comparer makes names case-sensitive.
    /// </summary>
    private readonly Dictionary<String, Object> _values = new Dictionary<String, Object>();

    public void Set([NotEmpty] String name, Boolean? value)
    {
      // A null nullable boxes to a null reference, so the name stays present but every TryGet for
      // it then returns false.
      _values[name] = value;
    }

    public void Set([NotEmpty] String name, DateTimeOffset? value)
    {
      _values[name] = value;
    }

    public void Set([NotEmpty] String name, Int32? value)
    {
      _values[name] = value;
    }

    public void Set([NotEmpty] String name, Int64? value)
    {
      _values[name] = value;
    }

    public void Set([NotEmpty] String name, String value)
    {
      _values[name] = value;
    }

    public void Set([NotEmpty] String name, Byte[] value)
    {
      // The array reference itself is stored, so later changes to the caller's array show up in
      // what TryGet returns.
      _values[name] = value;
    }

    public Boolean TryGet([NotEmpty] String name, out Boolean value)
    {
      bool result;
      Object inputValue;
      bool matches;
      Boolean storedValue;
      matches = _values.TryGetValue(name, out inputValue);
      if (matches)
      {
        // A missing name, a stored null and a value of another type all fall through to the false
        // result below.
        matches = inputValue is Boolean;
        if (matches)
        {
          storedValue = (Boolean)inputValue;
          value = storedValue;
          result = true;
          return result;
        }
      }
      value = false;
      result = false;
      return result;
    }

    public Boolean TryGet([NotEmpty] String name, out DateTimeOffset value)
    {
      bool result;
      Object inputValue;
      bool matches;
      DateTimeOffset dateTimeOffset;
      matches = _values.TryGetValue(name, out inputValue);
      if (matches)
      {
        matches = inputValue is DateTimeOffset;
        if (matches)
        {
          dateTimeOffset = (DateTimeOffset)inputValue;
          value = dateTimeOffset;
          result = true;
          return result;
        }
      }
      value = default(DateTimeOffset);
      result = false;
      return result;
    }

    public Boolean TryGet([NotEmpty] String name, out Int32 value)
    {
      bool result;
      Object inputValue;
      bool matches;
      Int32 storedValue;
      matches = _values.TryGetValue(name, out inputValue);
      if (matches)
      {
        matches = inputValue is Int32;
        if (matches)
        {
          storedValue = (Int32)inputValue;
          value = storedValue;
          result = true;
          return result;
        }
      }
      value = 0;
      result = false;
      return result;
    }

    public Boolean TryGet([NotEmpty] String name, out Int64 value)
    {
      bool result;
      Object inputValue;
      bool matches;
      Int64 storedValue;
      matches = _values.TryGetValue(name, out inputValue);
      if (matches)
      {
        // Set("n", (Int32?)5) stores a boxed Int32, so this test fails and the method returns
        // false with value 0, because Int32 values are not widened.
        matches = inputValue is Int64;
        if (matches)
        {
          storedValue = (Int64)inputValue;
          value = storedValue;
          result = true;
          return result;
        }
      }
      value = 0L;
      result = false;
      return result;
    }

    public Boolean TryGet([NotEmpty] String name, out String value)
    {
      bool result;
      Object inputValue;
      bool found;
      String inputString;
      found = _values.TryGetValue(name, out inputValue);
      if (found)
      {
        // The as cast yields null for both a stored null and a non-string value, so both are
        // reported as not found, while a stored empty string still succeeds.
        inputString = (inputValue as String);
        if (inputString != null)
        {
          value = inputString;
          result = true;
          return result;
        }
      }
      value = null;
      result = false;
      return result;
    }

    public Boolean TryGet([NotEmpty] String name, out Byte[] value)
    {
      bool result;
      Object inputValue;
      bool found;
      Byte[] inputArray;
      found = _values.TryGetValue(name, out inputValue);
      if (found)
      {
        inputArray = (inputValue as Byte[]);
        if (inputArray != null)
        {
          value = inputArray;
          result = true;
          return result;
        }
      }
      value = null;
      result = false;
      return result;
    }
  }
}
