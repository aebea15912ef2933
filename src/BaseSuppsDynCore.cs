using System;

namespace VelvaTra
{
  /// <summary>
  /// The base abstract class for suppliers
  /// </summary>
  /// <typeparam name="T">The type of item supplied</typeparam>
  public abstract class BaseSuppsDynCore<T> where T : class
  {
    /// <summary>
    /// The constructor which checks the input item
    /// </summary>
    /// <param name="item"></param>
    /// <exception cref="ArgumentException"></exception>
    protected BaseSuppsDynCore(T item)
    {
      // Item stays null until both checks pass, so no partly checked item is ever stored.
      _item = null;
      if (item == null)
      {
        throw new ArgumentNullException(nameof(item), "Input item is null");
      }

      // This check never fails for non-null input, since the parameter is already typed T.
      if (item is not T)
      {
        throw new ArgumentException("Invalid input item type", nameof(item));
      }
      
      _item = item;
    } // Constructor
    
    /// <summary>
    /// An instance of an item supplied
    /// </summary>
    public T Item => _item;
   
    private T _item;
  }
}
