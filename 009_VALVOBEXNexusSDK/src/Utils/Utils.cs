using System;

namespace VALVOBEX.Nexus.SDK.Utils
{
  static class ObjectHelpers
  {

    /// <summary>
    /// Copies every readable source property onto the writable destination property with the same
    /// name and exactly the same type. A value implementing ICloneable is copied through Clone; any
    /// other value is copied by reference. A null origin or destination does nothing.
    /// </summary>
    internal static void CloneProperties<T1, T2>(T1 origin, T2 destination)
    {
      if (destination == null) return;
      if (origin == null) return;
      foreach (System.Reflection.PropertyInfo dstPI in destination.GetType().GetProperties())
      {
        // The origin's properties are searched again for each writable destination property, so
        // the cost grows with the product of the two property counts.
        if (dstPI.CanWrite) foreach (System.Reflection.PropertyInfo orgPI in origin.GetType().GetProperties())
          { 
            if (dstPI.CanWrite && orgPI.CanRead && orgPI.Name == dstPI.Name && orgPI.PropertyType == dstPI.PropertyType)
            {
              var val = orgPI.GetValue(origin, null);
              if(val is ICloneable)
              {
                dstPI.SetValue(destination, ((ICloneable)val).Clone(), null);
              }
              else
              {
                dstPI.SetValue(destination, orgPI.GetValue(origin, null), null);
              }
            }
          }
      }
    }
  }

  /// <summary>
  /// Represents the Size class.
  /// </summary>
  public class Size
  {
    #region [ Class Variables ]
    private int width;
    private int height;
    #endregion

    #region [ Default Constructor ]

    /// <summary>
    /// Size default constructor.
    /// </summary>
    public Size()
    {

    }

    #endregion

    #region [ Constructor ]
    /// <summary>
    ///  Size constructor.
    /// </summary>
    /// <param name="width"> Value to which the width is to be set.</param>
    /// <param name="height"> Value to which the height is to be set.</param>
    public Size(int width, int height)
    {
      this.width = width;
      this.height = height;
    }

    #endregion

    #region [ Methods ]

    /// <summary>
    /// Gets or sets the Width.
    /// </summary>
    public int Width
    {
      get
      {
        return width;
      }
      set
      {
        width = value;
      }
    }
    /// <summary>
    /// Gets or sets the Height.
    /// </summary>
    public int Height
    {
      get
      {
        return height;
      }
      set
      {
        height = value;
      }
    }

    #endregion
  }
}
