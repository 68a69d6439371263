/*
 * Carries a ToolItem and a Rectangle as event data; both are set once in the constructor and can
 * only be read afterward.
 */
using System;
using System.Drawing;

namespace Talvafen.Windows.Forms
{
  internal class ToolItemArgs : EventArgs
  {
    private Rectangle _itemRect;
    private ToolItem _toolItem;

    public ToolItemArgs(Rectangle itemRect, ToolItem toolItem)
    {
      _itemRect = itemRect;
      _toolItem = toolItem;
    }
    
    #region Public Property
    /// <summary>
    /// Rectangle is a struct, so this getter returns a copy, and changing it leaves the stored
    /// value untouched.
    /// </summary>
    public Rectangle ItemRect
    {
      get { return _itemRect; }
    }

    public ToolItem ToolItem
    {
      get { return _toolItem; }
    }
    #endregion
  }
}
