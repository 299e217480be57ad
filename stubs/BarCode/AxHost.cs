// Stand-in for System.Windows.Forms.AxHost (ActiveX hosting), whose Mono version throws on Visible,
// handle creation and events. It sits in AxPicBox's own namespace, so AxPicBox.cs binds to it
// unchanged. Instead of a COM object it creates the managed PicBoxControl (this folder) for the
// PicBox CLSID, shows it as its child, and calls AttachInterfaces/CreateSink when the ActiveX host
// would (EndInit with a parent, or handle creation) and DetachSink on disposal.
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxBarCodeEan128C
{
  public class AxHost : Control, ISupportInitialize
  {
    private static readonly Guid PicBoxClsid = new Guid("a6ccc5d7-6437-49fc-b219-a49db855bdb3");

    private readonly Guid clsid;

    private object instance;

    protected AxHost(string clsid)
    {
      this.clsid = new Guid(clsid);
    }

    /// <summary>
    /// Kept as given; the stand-in control has no saved state to load, so null is fine.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public System.Windows.Forms.AxHost.State OcxState { get; set; }

    protected virtual void AttachInterfaces() { }

    protected virtual void CreateSink() { }

    protected virtual void DetachSink() { }

    protected object GetOcx()
    {
      return instance;
    }

    public void BeginInit() { }

    /// <summary>
    /// The ActiveX host creates its control here once it has a parent, even while hidden, so the
    /// forms can draw with a hidden AxPicBox.
    /// </summary>
    public void EndInit()
    {
      if (Parent != null)
        CreateOcx();
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      CreateOcx();
      base.OnHandleCreated(e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && instance != null)
      {
        DetachSink();
        instance = null;
      }
      base.Dispose(disposing);
    }

    private void CreateOcx()
    {
      if (instance != null)
        return;
      if (clsid != PicBoxClsid)
        throw new COMException("Class not registered", unchecked((int)0x80040154));
      PicBoxControl control = new PicBoxControl();
      control.Dock = DockStyle.Fill;
      Controls.Add(control);
      instance = control;
      AttachInterfaces();
      CreateSink();
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ClsidAttribute : Attribute
    {
      private readonly string val;

      public ClsidAttribute(string clsid)
      {
        val = clsid;
      }

      public string Value
      {
        get { return val; }
      }
    }

    public enum ActiveXInvokeKind
    {
      MethodInvoke,
      PropertyGet,
      PropertySet
    }

    public class InvalidActiveXStateException : Exception
    {
      public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
        : base("The ActiveX control is not loaded: " + kind + " " + name) { }
    }

    /// <summary>
    /// The stand-in control raises no events, so there is no connection to make or break.
    /// </summary>
    public class ConnectionPointCookie
    {
      public ConnectionPointCookie(object source, object sink, Type eventInterface) { }

      public void Disconnect() { }
    }
  }
}
