/*
 * Holds the data for one drag image: a rendered frame, the item's rectangle and its identifier.
 * Each value can be replaced after construction through its property.
 */
using std;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Media.Imaging;


namespace belleria.win.wpf
{
class DragImageFrame
{
 ValueType mItemRect;

 string mItemID;

 BitmapFrame mFrame;

 public DragImageFrame (BitmapFrame frame, ValueType rect, string itemID)
  {
   this.mFrame = frame;
   this.mItemRect = rect;
   this.mItemID = itemID;
  }

 /// <summary>
 /// The rectangle is stored boxed as a ValueType, so callers must unbox it to the struct type they
 /// stored.
 /// </summary>
 public ValueType ItemRect
  {
   get { return this.mItemRect; }
   set
    {
     this.mItemRect = value;
    }
  }

 public string ItemID
  {
   get { return this.mItemID; }
   set
    {
     this.mItemID = value;
    }
  }

 public BitmapFrame Frame
  {
   get { return this.mFrame; }
   set
    {
     this.mFrame = value;
    }
  }
};
}
