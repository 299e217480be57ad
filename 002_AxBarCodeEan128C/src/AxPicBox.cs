using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AxBarCodeEan128C
{
  /// <summary>
  /// Implements the control's COM event interface so it can be handed to the connection point in
  /// AxPicBox.CreateSink as the event receiver.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public class AxPicBoxEventMulticaster : BarCodeEan128C.__PicBox
  {

    /// <summary>
    /// The wrapper that created this receiver, set once in the constructor and not changed
    /// afterwards.
    /// </summary>
    private AxPicBox parent;

    public AxPicBoxEventMulticaster(AxPicBox parent)
    {
      this.parent = parent;
    }
  }

  /// <summary>
  /// The class id in this attribute and the one passed to the base constructor name the same
  /// ActiveX class, so if one changes the other must change with it.
  /// </summary>
  [DesignTimeVisible(true)]
  [AxHost.ClsidAttribute("{a6ccc5d7-6437-49fc-b219-a49db855bdb3}")]
  public class AxPicBox : AxHost
  {
    /// <summary>
    /// Typed reference to the live control, filled by AttachInterfaces; every property and method
    /// below checks it for null before calling through.
    /// </summary>
    private BarCodeEan128C._PicBox ocx;

    private AxPicBoxEventMulticaster eventMulticaster;

    /// <summary>
    /// Handle for the event connection opened in CreateSink; DetachSink uses it to close that
    /// connection.
    /// </summary>
    private AxHost.ConnectionPointCookie cookie;

    public AxPicBox()
      : base("a6ccc5d7-6437-49fc-b219-a49db855bdb3") { }
    /// <summary>
    /// AxHost runs this once the control exists; it depends on ocx having been set by
    /// AttachInterfaces, because the cookie connects the receiver to that object.
    /// </summary>
    protected override void CreateSink()
    {
      try
      {
        eventMulticaster = new AxPicBoxEventMulticaster(this);
        // Connects the receiver to the control's connection point for the __PicBox interface; if
        // this throws, the exception is dropped, cookie stays null and no events arrive.
        cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(BarCodeEan128C.__PicBox));
      }
      catch (Exception)
      { }
    }

    /// <summary>
    /// Closes the event connection opened in CreateSink.
    /// </summary>
    protected override void DetachSink()
    {
      try
      {
        // If CreateSink failed, cookie is null here and the resulting exception is dropped by the
        // empty catch, so detaching never throws.
        cookie.Disconnect();
      }
      catch (Exception)
      { }
    }

    /// <summary>
    /// Casts the raw object from GetOcx to the typed interface; if it fails, ocx stays null and
    /// every member below throws InvalidActiveXStateException.
    /// </summary>
    protected override void AttachInterfaces()
    {
      try
      {
        ocx = (BarCodeEan128C._PicBox)this.GetOcx();
      }
      catch (Exception)
      { }
    }

    /// <summary>
    /// Hidden keeps the designer from writing this value into generated form code, so it is read
    /// from and written to the live control only at run time; the other members marked Hidden
    /// behave the same way.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(1745027079)]
    public virtual int PropBackColor
    {
      get
      {
        // The null check turns a call made before the control is attached into an
        // InvalidActiveXStateException that names the member and the access kind, rather than a
        // NullReferenceException; each later member repeats this pattern.
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropBackColor", AxHost.ActiveXInvokeKind.PropertyGet);

        return ocx.PropBackColor;
      }
      set
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropBackColor", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.PropBackColor = value;
      }
    }

    [DispId(1745027078)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual int BackColorProp
    {
      get
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("BackColorProp", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.BackColorProp;
      }
    }

    [DispId(1745027077)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual float PropScaleWidth
    {
      get
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropScaleWidth", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.PropScaleWidth;
      }
      set
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropScaleWidth", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.PropScaleWidth = value;
      }
    }
    [DispId(1745027076)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual float PropScaleHeight
    {
      get
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropScaleHeight", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.PropScaleHeight;
      }
      set
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropScaleHeight", AxHost.ActiveXInvokeKind.PropertySet);
        ocx.PropScaleHeight = value;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(1745027075)]
    public virtual object PropStdPictureHorizontal
    {
      get
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropStdPictureHorizontal", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.PropStdPictureHorizontal;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(1745027074)]
    public virtual object PropStdPictureWertical
    {
      get
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("PropStdPictureWertical", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.PropStdPictureWertical;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(1745027073)]
    public virtual int ProphDCHorizontal
    {
      get
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ProphDCHorizontal", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.ProphDCHorizontal;
      }
    }
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [DispId(1745027072)]
    public virtual int ProphDCWertical
    {
      get
      {
        if (ocx == null)
          throw new AxHost.InvalidActiveXStateException("ProphDCWertical", AxHost.ActiveXInvokeKind.PropertyGet);
        return ocx.ProphDCWertical;
      }
    }
    /// <summary>
    /// All four coordinates go to the control unchanged, so they are read in whatever units the
    /// control is using when the call runs.
    /// </summary>
    public virtual void PicBoxLine(double dblBeginX, double dblBeginY, double dblEndX, double dblEndY)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxLine", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxLine(dblBeginX, dblBeginY, dblEndX, dblEndY);
    }

    public virtual void PicBoxForeColor(int lngColor)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxForeColor", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxForeColor(lngColor);
    }

    /// <summary>
    /// Takes a 16-bit value to match the control's signature; PicBoxScaleMode uses the same type.
    /// </summary>
    public virtual void PicBoxFontSize(Int16 intFontSize)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxFontSize", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxFontSize(intFontSize);
    }

    public virtual void PicBoxFontBold(bool blnFontBold)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxFontBold", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxFontBold(blnFontBold);
    }

    /// <summary>
    /// The string goes to the control as given, including null or empty values.
    /// </summary>
    public virtual void PicBoxPrintWord(string strWord)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxPrintWord", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxPrintWord(strWord);
    }

    public virtual void PicBoxBackColor(int lngBackColor)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxBackColor", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxBackColor(lngBackColor);
    }

    public virtual void PicBoxWidth(int lngWidth)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxWidth(lngWidth);
    }

    public virtual void PicBoxHeight(int lngHeight)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxHeight", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxHeight(lngHeight);
    }

    /// <summary>
    /// Unlike the setters above, this call takes no arguments and returns nothing; any effect
    /// happens inside the control.
    /// </summary>
    public virtual void PicBoxImage()
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxImage", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxImage();
    }

    public virtual void PicBoxAutoRedraw(bool blnAutoRedraw)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxAutoRedraw", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxAutoRedraw(blnAutoRedraw);
    }

    public virtual void PicBoxScaleMode(Int16 intScaleMode)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxScaleMode", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxScaleMode(intScaleMode);
    }

    public virtual void PicBoxClearImage()
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxClearImage", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxClearImage();
    }

    public virtual void PicBoxHorizontalVisable(bool blnVisable)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxHorizontalVisable", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxHorizontalVisable(blnVisable);
    }

    public virtual void PicBoxVerticalVisable(bool blnVisable)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxVerticalVisable", AxHost.ActiveXInvokeKind.MethodInvoke);
      ocx.PicBoxVerticalVisable(blnVisable);
    }

    /// <summary>
    /// pic is passed by ref straight through, so if the control replaces the object the caller sees
    /// the new one; the bool result is returned unchanged.
    /// </summary>
    public virtual bool PicBoxSaveBitmapWertical(ref object pic, string strPathFile)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxSaveBitmapWertical", AxHost.ActiveXInvokeKind.MethodInvoke);
      return ocx.PicBoxSaveBitmapWertical(ref pic, strPathFile);
    }

    /// <summary>
    /// Same pass-through as PicBoxSaveBitmapWertical, but for the horizontal picture.
    /// </summary>
    public virtual bool PicBoxSaveBitmapHorizontal(ref object pic, string strPathFile)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxSaveBitmapHorizontal", AxHost.ActiveXInvokeKind.MethodInvoke);
      return ocx.PicBoxSaveBitmapHorizontal(ref pic, strPathFile);
    }

    /// <summary>
    /// Forwards all twelve arguments in their original order; blnFontBoold is by ref, so the
    /// control can write a value back to the caller. Returns the control's bool result unchanged.
    /// </summary>
    public virtual bool PicBoxMakeBarCodeEan128C(object opicBarCode, string strCodeString, double dblBeginX, double dblBeginY, double dblHeight, double dblWidth, Int16 intFontSize, ref bool blnFontBoold, double dblWspSizeHeight, double dblWspSizeWidth, bool blnOrntHorizontal, bool blnDescCodeBar)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxMakeBarCodeEan128C", AxHost.ActiveXInvokeKind.MethodInvoke);
      return ocx.PicBoxMakeBarCodeEan128C(opicBarCode, strCodeString, dblBeginX, dblBeginY, dblHeight, dblWidth, intFontSize, ref blnFontBoold, dblWspSizeHeight, dblWspSizeWidth, blnOrntHorizontal, blnDescCodeBar);
    }

    /// <summary>
    /// The path goes to the control unchanged, and the returned bool is the control's own result.
    /// </summary>
    public virtual bool PicBoxDeleteBitmap(string strPathFile)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxDeleteBitmap", AxHost.ActiveXInvokeKind.MethodInvoke);
      return ocx.PicBoxDeleteBitmap(strPathFile);
    }

    /// <summary>
    /// Takes the same parameter list as PicBoxMakeBarCodeEan128C and forwards it in the same order
    /// to the control's Wertical method, including the blnOrntHorizontal flag.
    /// </summary>
    public virtual bool PicBoxMakeBarCodeEan128CWertical(object opicBarCode, string strCodeString, double dblBeginX, double dblBeginY, double dblHeight, double dblWidth, Int16 intFontSize, ref bool blnFontBoold, double dblWspSizeHeight, double dblWspSizeWidth, bool blnOrntHorizontal, bool blnDescCodeBar)
    {
      if (ocx == null)
        throw new AxHost.InvalidActiveXStateException("PicBoxMakeBarCodeEan128CWertical", AxHost.ActiveXInvokeKind.MethodInvoke);
      return ocx.PicBoxMakeBarCodeEan128CWertical(opicBarCode, strCodeString, dblBeginX, dblBeginY, dblHeight, dblWidth, intFontSize, ref blnFontBoold, dblWspSizeHeight, dblWspSizeWidth, blnOrntHorizontal, blnDescCodeBar);
    }

  }

}
