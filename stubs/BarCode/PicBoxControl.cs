// Stand-in for the barcode OCX (PicBox, CLSID a6ccc5d7-6437-49fc-b219-a49db855bdb3): a managed
// control implementing BarCodeEan128C._PicBox. It draws digits as EAN-128 (Code 128 code set C:
// Start C, FNC1, digit pairs, modulo-103 check, Stop) into a picture, keeps the turned (90 degree)
// copy as the vertical picture, and saves either as a BMP file. The AxHost stand-in creates it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace AxBarCodeEan128C
{
  public class PicBoxControl : Control, BarCodeEan128C._PicBox
  {
    /// <summary>
    /// Code 128 bar and space widths in modules for the values 0-106 (bar first); 106 is Stop with
    /// its closing bar.
    /// </summary>
    private static readonly string[] Patterns = {
      "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
      "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
      "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
      "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
      "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
      "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
      "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
      "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
      "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
      "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
      "114131", "311141", "411131", "211412", "211214", "211232", "2331112" };

    private const int StartC = 105;
    private const int Fnc1 = 102;
    private const int Stop = 106;

    private Bitmap picture;
    private int pictureWidth;
    private int pictureHeight;
    private Color pictureBackColor = Color.White;
    private Color pictureForeColor = Color.Black;
    private short scaleMode = 1;
    private float fontSize = 8;
    private bool fontBold;
    private bool horizontalVisible = true;
    private bool verticalVisible;
    private PointF current;

    public PicBoxControl()
    {
      NewPicture(1, 1);
    }

    public int PropBackColor
    {
      get { return ColorTranslator.ToOle(pictureBackColor); }
      set { PicBoxBackColor(value); }
    }

    public int BackColorProp
    {
      get { return ColorTranslator.ToOle(pictureBackColor); }
    }

    /// <summary>
    /// User scales are not supported: the value is the picture's size in the current scale.
    /// </summary>
    public float PropScaleWidth
    {
      get { return (float)FromPixels(picture.Width); }
      set { }
    }

    public float PropScaleHeight
    {
      get { return (float)FromPixels(picture.Height); }
      set { }
    }

    public object PropStdPictureHorizontal
    {
      get { return picture; }
    }

    public object PropStdPictureWertical
    {
      get { return Turned(); }
    }

    public int ProphDCHorizontal
    {
      get { return 0; }
    }

    public int ProphDCWertical
    {
      get { return 0; }
    }

    public void PicBoxLine(double dblBeginX, double dblBeginY, double dblEndX, double dblEndY)
    {
      current = new PointF((float)ToPixels(dblEndX), (float)ToPixels(dblEndY));
      using (Graphics g = Graphics.FromImage(picture))
      using (Pen pen = new Pen(pictureForeColor))
        g.DrawLine(pen, (float)ToPixels(dblBeginX), (float)ToPixels(dblBeginY), current.X, current.Y);
      Invalidate();
    }

    public void PicBoxForeColor(int lngColor)
    {
      pictureForeColor = ColorTranslator.FromOle(lngColor);
    }

    public void PicBoxFontSize(short intFontSize)
    {
      fontSize = intFontSize;
    }

    public void PicBoxFontBold(bool blnFontBold)
    {
      fontBold = blnFontBold;
    }

    public void PicBoxPrintWord(string strWord)
    {
      using (Graphics g = Graphics.FromImage(picture))
      using (Font font = NewFont(fontSize, fontBold))
      using (Brush brush = new SolidBrush(pictureForeColor))
        g.DrawString(strWord, font, brush, current);
      Invalidate();
    }

    /// <summary>
    /// As in a picture box, a new back colour clears the picture.
    /// </summary>
    public void PicBoxBackColor(int lngBackColor)
    {
      pictureBackColor = ColorTranslator.FromOle(lngBackColor);
      NewPicture(pictureWidth, pictureHeight);
    }

    /// <summary>
    /// The picture's width and height come in twips (15 to a pixel), the container's scale.
    /// </summary>
    public void PicBoxWidth(int lngWidth)
    {
      pictureWidth = lngWidth / 15;
      NewPicture(pictureWidth, pictureHeight);
    }

    public void PicBoxHeight(int lngHeight)
    {
      pictureHeight = lngHeight / 15;
      NewPicture(pictureWidth, pictureHeight);
    }

    public void PicBoxImage()
    {
      Invalidate();
    }

    /// <summary>
    /// The picture is always kept, as with AutoRedraw on.
    /// </summary>
    public void PicBoxAutoRedraw(bool blnAutoRedraw) { }

    /// <summary>
    /// 1 = twips, 3 = pixels; other scales are taken as pixels.
    /// </summary>
    public void PicBoxScaleMode(short intScaleMode)
    {
      scaleMode = intScaleMode;
    }

    public void PicBoxClearImage()
    {
      NewPicture(pictureWidth, pictureHeight);
    }

    public void PicBoxHorizontalVisable(bool blnVisable)
    {
      horizontalVisible = blnVisable;
      Invalidate();
    }

    public void PicBoxVerticalVisable(bool blnVisable)
    {
      verticalVisible = blnVisable;
      Invalidate();
    }

    public bool PicBoxSaveBitmapWertical(ref object pic, string strPathFile)
    {
      using (Bitmap turned = Turned())
        return SavePicture(turned, strPathFile);
    }

    public bool PicBoxSaveBitmapHorizontal(ref object pic, string strPathFile)
    {
      return SavePicture(picture, strPathFile);
    }

    public bool PicBoxMakeBarCodeEan128C(object opicBarCode, string strCodeString, double dblBeginX, double dblBeginY, double dblHeight, double dblWidth, short intFontSize, ref bool blnFontBoold, double dblWspSizeHeight, double dblWspSizeWidth, bool blnOrntHorizontal, bool blnDescCodeBar)
    {
      return MakeBarCode(strCodeString, dblBeginX, dblBeginY, dblHeight, dblWidth, intFontSize, blnFontBoold, blnDescCodeBar);
    }

    public bool PicBoxDeleteBitmap(string strPathFile)
    {
      try
      {
        string strPath = strPathFile.Replace('\\', '/');
        if (!File.Exists(strPath))
          return false;
        File.Delete(strPath);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    public bool PicBoxMakeBarCodeEan128CWertical(object opicBarCode, string strCodeString, double dblBeginX, double dblBeginY, double dblHeight, double dblWidth, short intFontSize, ref bool blnFontBoold, double dblWspSizeHeight, double dblWspSizeWidth, bool blnOrntHorizontal, bool blnDescCodeBar)
    {
      return MakeBarCode(strCodeString, dblBeginX, dblBeginY, dblHeight, dblWidth, intFontSize, blnFontBoold, blnDescCodeBar);
    }

    /// <summary>
    /// Draws the code with its top left corner at (dblBeginX, dblBeginY), bars dblHeight high and
    /// one module dblWidth wide (both in the current scale), and the digits under the bars when
    /// blnDesc is set. The picture grows if the code does not fit in it.
    /// </summary>
    private bool MakeBarCode(string strCode, double dblBeginX, double dblBeginY, double dblHeight, double dblWidth, short intFontSize, bool blnBold, bool blnDesc)
    {
      if (string.IsNullOrEmpty(strCode) || strCode.Length % 2 != 0)
        return false;
      foreach (char c in strCode)
        if (c < '0' || c > '9')
          return false;

      List<int> values = new List<int> { StartC, Fnc1 };
      for (int i = 0; i < strCode.Length; i += 2)
        values.Add((strCode[i] - '0') * 10 + strCode[i + 1] - '0');
      int sum = values[0];
      for (int i = 1; i < values.Count; i++)
        sum += i * values[i];
      values.Add(sum % 103);
      values.Add(Stop);

      int x = (int)Math.Round(ToPixels(dblBeginX));
      int y = (int)Math.Round(ToPixels(dblBeginY));
      int module = Math.Max(1, (int)Math.Round(ToPixels(dblWidth)));
      int barHeight = Math.Max(1, (int)Math.Round(ToPixels(dblHeight)));
      int codeWidth = (11 * (values.Count - 1) + 13) * module;

      using (Font font = NewFont(intFontSize > 0 ? intFontSize : fontSize, blnBold))
      {
        Size text = blnDesc ? TextRenderer.MeasureText(strCode, font) : Size.Empty;
        NewPicture(Math.Max(pictureWidth, 2 * x + codeWidth), Math.Max(pictureHeight, 2 * y + barHeight + text.Height));
        using (Graphics g = Graphics.FromImage(picture))
        using (Brush brush = new SolidBrush(pictureForeColor))
        {
          int left = x;
          foreach (int value in values)
          {
            string pattern = Patterns[value];
            for (int j = 0; j < pattern.Length; j++)
            {
              int w = (pattern[j] - '0') * module;
              if (j % 2 == 0)
                g.FillRectangle(brush, left, y, w, barHeight);
              left += w;
            }
          }
          if (blnDesc)
          {
            g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
              g.DrawString(strCode, font, brush, new RectangleF(x, y + barHeight, codeWidth, text.Height), format);
          }
        }
      }
      Invalidate();
      return true;
    }

    private void NewPicture(int width, int height)
    {
      Bitmap old = picture;
      // 32 bits a pixel: Mono's PictureBox does not show 24-bit bitmaps, and the forms load the
      // saved files into one.
      picture = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format32bppRgb);
      using (Graphics g = Graphics.FromImage(picture))
        g.Clear(pictureBackColor);
      if (old != null)
        old.Dispose();
      Invalidate();
    }

    private Bitmap Turned()
    {
      Bitmap turned = (Bitmap)picture.Clone();
      turned.RotateFlip(RotateFlipType.Rotate270FlipNone);
      return turned;
    }

    /// <summary>
    /// Paths come with Windows backslashes; they are mapped to '/' here.
    /// </summary>
    private static bool SavePicture(Bitmap bmp, string strPathFile)
    {
      try
      {
        bmp.Save(strPathFile.Replace('\\', '/'), ImageFormat.Bmp);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    private static Font NewFont(float size, bool bold)
    {
      return new Font(FontFamily.GenericSansSerif, size, bold ? FontStyle.Bold : FontStyle.Regular);
    }

    private double ToPixels(double value)
    {
      return scaleMode == 1 ? value / 15 : value;
    }

    private double FromPixels(double value)
    {
      return scaleMode == 1 ? value * 15 : value;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (horizontalVisible)
        e.Graphics.DrawImageUnscaled(picture, 0, 0);
      if (verticalVisible)
        using (Bitmap turned = Turned())
          e.Graphics.DrawImageUnscaled(turned, 0, horizontalVisible ? picture.Height : 0);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        picture.Dispose();
      base.Dispose(disposing);
    }
  }
}
