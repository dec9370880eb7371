/*
 * Renders a WPF element into a drag-image bitmap for a board view. It can also make a faded copy
 * of that bitmap or hand it back as a WPF BitmapImage. The constructor reads the DPI and finds the
 * board view's canvas through native calls. Render must run before the other methods, because it
 * creates mDragImageBitmap and sets the desired width and height that MakeTransparent uses. The
 * renderer's scale factor and opacity are fixed at construction.
 */
using std;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace belleria.win.wpf
{
class DragImageRenderer : UserControl
{
 Bitmap mDragImageBitmap;

 Bitmap mTransparentBitmap;

 unsafe FWPFBoardView* mBoardView;

 Canvas mBoardviewCanvas;

 int mDesiredWidth;

 int mDesiredHeight;

 double mScaleFactor;

 double mDpi;

 double mOpacity;

 ValueType mActiveRect;

 public unsafe DragImageRenderer (FWPFBoardView* boardView, double scaleFactor, double opacity)
  {
   this.mBoardView = boardView;
   this.mScaleFactor = scaleFactor;
   this.mOpacity = opacity;
   this.mDesiredWidth = 0;
   this.mDesiredHeight = 0;
   // The DPI is read once here, so a later DPI change does not affect images rendered by this
   // instance.
   this.mDpi = FDCoreUtils.FDGetParamDpi(FDCoreUtils.FDDpiSteps.eDpiDayStart);
   this.mDragImageBitmap = null;
   this.mTransparentBitmap = null;
   DialogImp* dialogImp = NativeMethods.DialogImp_impl((View*)mBoardView);
   FrameworkElement contentRoot = NativeMethods.GetContentRoot(&dialogImp->mContentRoot);
   // Becomes null when the dialog has no content root or no element named "boardView" that is a
   // Canvas.
   this.mBoardviewCanvas = (contentRoot != null) ? (contentRoot.FindName ("boardView") as Canvas) : null;
   mActiveRect = NativeMethods.GetDragRect(mBoardView);
   GC.KeepAlive(this);
  }

 /// <summary>
 /// Draws the item itself, at the origin, as the drag image, at the renderer's scale and the
 /// screen's DPI, and keeps its size as the desired size.
 /// </summary>
 public void Render (FrameworkElement item)
  {
   // The pixel size includes DPI, but the transform below applies only mScaleFactor, because the
   // target's DPI covers the rest. Example: scale factor 1.5 at 144 DPI gives 2.25, so a 100×40
   // item becomes a 225×90 pixel bitmap.
   double scale = mScaleFactor * mDpi / 96.0;
   var target = new RenderTargetBitmap((int)Math.Ceiling(item.ActualWidth * scale), (int)Math.Ceiling(item.ActualHeight * scale), mDpi, mDpi, System.Windows.Media.PixelFormats.Pbgra32);
   var visual = new System.Windows.Media.DrawingVisual();
   using (System.Windows.Media.DrawingContext context = visual.RenderOpen())
    {
     context.PushTransform (new System.Windows.Media.ScaleTransform(mScaleFactor, mScaleFactor));
     context.DrawRectangle (new System.Windows.Media.VisualBrush(item), null, new Rect(0, 0, item.ActualWidth, item.ActualHeight));
    }
   target.Render (visual);
   var encoder = new PngBitmapEncoder();
   encoder.Frames.Add (BitmapFrame.Create(target));
   // The image goes through PNG so that the System.Drawing Bitmap can be built from a stream. The
   // desired size is then taken from the decoded pixel dimensions.
   var stream = new MemoryStream();
   encoder.Save (stream);
   mDragImageBitmap = new Bitmap(stream);
   mDesiredWidth = mDragImageBitmap.Width;
   mDesiredHeight = mDragImageBitmap.Height;
  }

 public Bitmap DragImageBitmap
  { get { return this.mDragImageBitmap; } }

 public Bitmap TransparentBitmap
  { get { return this.mTransparentBitmap; } }

 public void MakeTransparent ()
  {
   // Does nothing before Render, so TransparentBitmap stays null in that case.
   if (mDragImageBitmap != null)
    {
     Bitmap newBitmap = new Bitmap(mDesiredWidth, mDesiredHeight);
     mTransparentBitmap = newBitmap;
     Graphics graphics = Graphics.FromImage(newBitmap);
     ColorMatrix colormat = new ColorMatrix();
     // Matrix33 scales the alpha channel. An opacity of 0.5 halves each pixel's alpha, and 1.0
     // leaves it unchanged.
     colormat.Matrix33 = (float)(mOpacity);
     ImageAttributes imageAttributes = new ImageAttributes();
     imageAttributes.SetColorMatrix (colormat, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
     Rectangle destRect = new Rectangle(0, 0, mDesiredWidth, mDesiredHeight);
     graphics.DrawImage (mDragImageBitmap, destRect, 0, 0, mDesiredWidth, mDesiredHeight, GraphicsUnit.Pixel, imageAttributes);
    }
  }

 public BitmapImage ConvertBitmapToBitmapImage ()
  {
   BitmapImage bitmapImage;
   MemoryStream memoryStream = new MemoryStream();
   Bitmap value = mDragImageBitmap;
   ImageFormat bmp = ImageFormat.Bmp;
   // Throws if Render has not run yet, because mDragImageBitmap is still null.
   value.Save (memoryStream, bmp);
   bitmapImage = new BitmapImage();
   bitmapImage.BeginInit();
   // Save leaves the stream at its end, so it is rewound before BitmapImage reads it.
   memoryStream.Seek (0L, SeekOrigin.Begin);
   bitmapImage.StreamSource = memoryStream;
   bitmapImage.EndInit();
   return bitmapImage;
  }
};
}
