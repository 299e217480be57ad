/*
 * Declares the COM interop types that let managed code drive a picture-box component that draws
 * barcodes, lines and text and saves or deletes bitmap files. Callers use PicBox, whose CoClass
 * attribute makes `new PicBox()` create PicBoxClass, and each extern member there is routed by the
 * runtime to the matching member of the COM object's _PicBox interface. __PicBox is the
 * component's source interface. __PicBox_EventProvider reaches the component's connection point
 * through IConnectionPointContainer, and __PicBox_SinkHelper is a sink type for that interface.
 * __PicBox_Event declares no events, so managed code has nothing to subscribe to.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace BarCodeEan128C
{
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM reaches
    /// this object only through __PicBox. That interface has no members, so this sink exposes no
    /// callbacks of its own.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __PicBox_SinkHelper : __PicBox
    {
        /// <summary>
        /// Public and mutable, and the constructor sets it to 0. Its int type matches the cookie
        /// that IConnectionPoint.Advise returns and Unadvise later needs to break the connection.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create sink helpers.
        /// </summary>
        internal __PicBox_SinkHelper()
        {
            // This assignment is explicit, although an int field already starts at 0.
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Because the class is ComImport, `new` activates the COM class whose ID is the Guid above, so
    /// the component must be registered on the machine or construction throws. The
    /// ComSourceInterfaces string is a list of names that ends with a double null, and here it
    /// names only __PicBox.
    /// </summary>
    [Guid("A6CCC5D7-6437-49FC-B219-A49DB855BDB3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("BarCodeEan128C.__PicBox\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    [ComImport]
    public class PicBoxClass : _PicBox, PicBox, __PicBox_Event
    {
        /// <summary>
        /// Every dispatch ID in this class must stay equal to the one on the same member of
        /// _PicBox. If the two differ, late-bound and early-bound calls reach different members.
        /// </summary>
        [DispId(0x68030007)]
        public virtual extern int PropBackColor
        {
            // extern with InternalCall/Runtime has no managed body; the runtime forwards each
            // accessor call to the COM object.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set;
        }
        [DispId(0x68030006)]
        public virtual extern int BackColorProp
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
        }
        [DispId(0x68030005)]
        public virtual extern float PropScaleWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set;
        }
        [DispId(0x68030004)]
        public virtual extern float PropScaleHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set;
        }
        /// <summary>
        /// The getter is marshalled as IDispatch, so callers receive a runtime callable wrapper or
        /// null. The bitmap-saving methods take an object of this kind by reference.
        /// </summary>
        [DispId(0x68030003)]
        public virtual extern object PropStdPictureHorizontal
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
        }
        [DispId(0x68030002)]
        public virtual extern object PropStdPictureWertical
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
        }
        [DispId(0x68030001)]
        public virtual extern int ProphDCHorizontal
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
        }
        [DispId(0x68030000)]
        public virtual extern int ProphDCWertical
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
        }
        /// <summary>
        /// The four doubles are positional, giving the begin X and Y and then the end X and Y.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030008)]
        public virtual extern void PicBoxLine([In] double dblBeginX, [In] double dblBeginY, [In] double dblEndX, [In] double dblEndY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030009)]
        public virtual extern void PicBoxForeColor([In] int lngColor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003000a)]
        public virtual extern void PicBoxFontSize([In] short intFontSize);
        [DispId(0x6003000b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxFontBold([In] bool blnFontBold);
        /// <summary>
        /// The string is marshalled as a BSTR. The runtime allocates a copy for the call and frees
        /// it afterwards, and a null string passes as a null BSTR.
        /// </summary>
        [DispId(0x6003000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxPrintWord([In, MarshalAs(UnmanagedType.BStr)] string strWord);
        [DispId(0x6003000d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxBackColor([In] int lngBackColor);
        [DispId(0x6003000e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxWidth([In] int lngWidth);
        [DispId(0x6003000f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxHeight([In] int lngHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030010)]
        public virtual extern void PicBoxImage();
        [DispId(0x60030011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxAutoRedraw([In] bool blnAutoRedraw);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030012)]
        public virtual extern void PicBoxScaleMode([In] short intScaleMode);
        [DispId(0x60030013)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxClearImage();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030014)]
        public virtual extern void PicBoxHorizontalVisable([In] bool blnVisable);
        [DispId(0x60030015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PicBoxVerticalVisable([In] bool blnVisable);
        /// <summary>
        /// The picture reference is In/Out, so the component may replace it, and the caller's
        /// variable then holds the new object. In COM signatures the bool result is marshalled as
        /// VARIANT_BOOL by default.
        /// </summary>
        [DispId(0x60030016)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PicBoxSaveBitmapWertical([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pic, [In, MarshalAs(UnmanagedType.BStr)] string strPathFile);
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PicBoxSaveBitmapHorizontal([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pic, [MarshalAs(UnmanagedType.BStr), In] string strPathFile);
        /// <summary>
        /// All twelve arguments are positional. blnFontBoold is passed by reference, so callers
        /// must supply a variable, and any value the component writes back lands in it. The
        /// signature is identical to PicBoxMakeBarCodeEan128CWertical; the two differ only in
        /// dispatch ID and vtable slot.
        /// </summary>
        [DispId(0x60030018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PicBoxMakeBarCodeEan128C([MarshalAs(UnmanagedType.IDispatch), In] object opicBarCode, [MarshalAs(UnmanagedType.BStr), In] string strCodeString, [In] double dblBeginX, [In] double dblBeginY, [In] double dblHeight, [In] double dblWidth, [In] short intFontSize, [Out, In] ref bool blnFontBoold, [In] double dblWspSizeHeight, [In] double dblWspSizeWidth, [In] bool blnOrntHorizontal, [In] bool blnDescCodeBar);
        /// <summary>
        /// The path goes across as a BSTR, and the result reports back as a bool.
        /// </summary>
        [DispId(0x6003001b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PicBoxDeleteBitmap([MarshalAs(UnmanagedType.BStr), In] string strPathFile);
        [DispId(0x6003001d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool PicBoxMakeBarCodeEan128CWertical([MarshalAs(UnmanagedType.IDispatch), In] object opicBarCode, [In, MarshalAs(UnmanagedType.BStr)] string strCodeString, [In] double dblBeginX, [In] double dblBeginY, [In] double dblHeight, [In] double dblWidth, [In] short intFontSize, [Out, In] ref bool blnFontBoold, [In] double dblWspSizeHeight, [In] double dblWspSizeWidth, [In] bool blnOrntHorizontal, [In] bool blnDescCodeBar);
    }

    /// <summary>
    /// This interface shares its Guid with PicBox. With no InterfaceType attribute, a ComImport
    /// interface is treated as dual, so vtable slots follow declaration order after the seven
    /// IUnknown and IDispatch methods. Reordering, inserting or removing a member here shifts every
    /// later slot, and calls then run the wrong native method.
    /// </summary>
    [Guid("68E13815-EBC6-4334-AE59-ACF87DD95C43")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _PicBox
    {
        /// <summary>
        /// Each accessor takes its own vtable slot in declaration order, the getter before the
        /// setter, so accessors can't be swapped or dropped either.
        /// </summary>
        [DispId(0x68030007)]
        int PropBackColor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set;
        }
        [DispId(0x68030006)]
        int BackColorProp
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
        }
        [DispId(0x68030005)]
        float PropScaleWidth
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set;
        }
        [DispId(0x68030004)]
        float PropScaleHeight
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set;
        }
        /// <summary>
        /// The getter returns an IDispatch object, and the runtime wraps it.
        /// </summary>
        [DispId(0x68030003)]
        object PropStdPictureHorizontal
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
        }
        [DispId(0x68030002)]
        object PropStdPictureWertical
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get;
        }
        [DispId(0x68030001)]
        int ProphDCHorizontal
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
        }
        [DispId(0x68030000)]
        int ProphDCWertical
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get;
        }
        /// <summary>
        /// From here on, each method occupies the next slot after the property accessors above.
        /// </summary>
        [DispId(0x60030008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxLine([In] double dblBeginX, [In] double dblBeginY, [In] double dblEndX, [In] double dblEndY);
        [DispId(0x60030009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxForeColor([In] int lngColor);
        [DispId(0x6003000a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxFontSize([In] short intFontSize);
        [DispId(0x6003000b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxFontBold([In] bool blnFontBold);
        [DispId(0x6003000c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxPrintWord([In, MarshalAs(UnmanagedType.BStr)] string strWord);
        [DispId(0x6003000d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxBackColor([In] int lngBackColor);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003000e)]
        void PicBoxWidth([In] int lngWidth);
        [DispId(0x6003000f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxHeight([In] int lngHeight);
        [DispId(0x60030010)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxImage();
        [DispId(0x60030011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxAutoRedraw([In] bool blnAutoRedraw);
        [DispId(0x60030012)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxScaleMode([In] short intScaleMode);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030013)]
        void PicBoxClearImage();
        [DispId(0x60030014)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PicBoxHorizontalVisable([In] bool blnVisable);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030015)]
        void PicBoxVerticalVisable([In] bool blnVisable);
        /// <summary>
        /// The two save methods take the same parameters. Their slot order and dispatch IDs are
        /// what select the native implementation.
        /// </summary>
        [DispId(0x60030016)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PicBoxSaveBitmapWertical([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pic, [MarshalAs(UnmanagedType.BStr), In] string strPathFile);
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PicBoxSaveBitmapHorizontal([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object pic, [MarshalAs(UnmanagedType.BStr), In] string strPathFile);
        /// <summary>
        /// The order of attributes inside the brackets has no effect on marshalling. Only the
        /// parameter order and types must match the native signature.
        /// </summary>
        [DispId(0x60030018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PicBoxMakeBarCodeEan128C([MarshalAs(UnmanagedType.IDispatch), In] object opicBarCode, [In, MarshalAs(UnmanagedType.BStr)] string strCodeString, [In] double dblBeginX, [In] double dblBeginY, [In] double dblHeight, [In] double dblWidth, [In] short intFontSize, [Out, In] ref bool blnFontBoold, [In] double dblWspSizeHeight, [In] double dblWspSizeWidth, [In] bool blnOrntHorizontal, [In] bool blnDescCodeBar);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003001b)]
        bool PicBoxDeleteBitmap([In, MarshalAs(UnmanagedType.BStr)] string strPathFile);
        /// <summary>
        /// This declaration is the last member, so it takes the highest slot. New members can only
        /// be appended after it without disturbing existing slots.
        /// </summary>
        [DispId(0x6003001d)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool PicBoxMakeBarCodeEan128CWertical([In, MarshalAs(UnmanagedType.IDispatch)] object opicBarCode, [MarshalAs(UnmanagedType.BStr), In] string strCodeString, [In] double dblBeginX, [In] double dblBeginY, [In] double dblHeight, [In] double dblWidth, [In] short intFontSize, [In, Out] ref bool blnFontBoold, [In] double dblWspSizeHeight, [In] double dblWspSizeWidth, [In] bool blnOrntHorizontal, [In] bool blnDescCodeBar);
    }

    /// <summary>
    /// This is the component's outgoing event interface, a hidden dispatch-only interface. Its ID
    /// is the one the event provider looks up; the component declares no events on it.
    /// </summary>
    [Guid("2D74815D-64B5-4ED4-B9B6-1025457AC419")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface __PicBox
    {
    }

    /// <summary>
    /// This is the managed event interface for __PicBox; the event provider connects it to the
    /// component's connection point.
    /// </summary>
    [ComEventInterface(typeof(__PicBox), typeof(__PicBox_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __PicBox_Event
    {
    }

    /// <summary>
    /// This is the coclass interface: it carries the default interface's ID, and `new PicBox()`
    /// creates PicBoxClass.
    /// </summary>
    [Guid("68E13815-EBC6-4334-AE59-ACF87DD95C43")]
    [CoClass(typeof(PicBoxClass))]
    [ComImport]
    public interface PicBox : _PicBox, __PicBox_Event
    {
    }

    internal sealed partial class __PicBox_EventProvider : __PicBox_Event, IDisposable
    {
        /// <summary>
        /// The constructor fills this field by casting the wrapper it receives, and Init queries it
        /// for the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// This list stays null until Init runs, which replaces it with a new empty list.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// This field stays null until Init stores the connection point returned by
        /// FindConnectionPoint.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init relies on the constructor having already set the container. Calling it again
        /// replaces both the connection point and the list, so anything stored in the earlier list
        /// is dropped.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // The interface ID is built with the Guid(byte[]) constructor, which needs exactly 16
            // bytes and reads the first three fields little-endian. A different length throws
            // ArgumentException.
            Guid riid = new Guid(new byte[] { 0x5d, 0x81, 0x74, 0x2d, 0xb5, 0x64, 0xd4, 0x4e, 0xb9, 0xb6, 0x10, 0x25, 0x45, 0x7a, 0xc4, 0x19 });
            // The ComTypes declaration has no PreserveSig, so a failing HRESULT surfaces as a
            // COMException, for example when the component has no connection point for this ID. In
            // that case neither field below is assigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // The list is created only after the lookup succeeds, so a thrown lookup leaves it
            // null.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// RCWUnk is marshalled as a plain IUnknown. The constructor only stores it and does no
        /// connection work.
        /// </summary>
        public __PicBox_EventProvider([In, MarshalAs(UnmanagedType.IUnknown)] object RCWUnk)
        {
            // The cast on the runtime callable wrapper performs QueryInterface and throws
            // InvalidCastException if the object lacks the interface. A null argument is stored as
            // null, and Init would then fail with NullReferenceException.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWUnk;
        }

        /// <summary>
        /// Dispose runs the same cleanup path as finalization, but now and on the calling thread.
        /// </summary>
        public void Dispose()
        {
            // With Instance and NonPublic, GetMethod finds this type's Finalize override, or
            // Object.Finalize if there is none. Invoke then runs it directly.
            this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Suppressing finalization stops the garbage collector from running Finalize a second
            // time after Dispose has already run it.
            GC.SuppressFinalize(this);
        }
    }
}
