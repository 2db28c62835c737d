/*
 * Declares the enums, COM interface contracts and callback delegates that .NET code uses to talk
 * to a COM component: image encoding, mouse gesture settings, session recording, registry
 * filtering and a JavaScript value, property and object-event model. The interfaces carry no
 * logic. Each one is marked IDispatch with a fixed Guid, so COM resolves calls at run time through
 * that identity and through member names or DispIds. Changing a Guid, a name or a DispId therefore
 * breaks binding with the COM side. The two delegates have the same parameters as the event
 * handlers in IJSObjectEvents, so a method or property callback can be handled as a plain .NET
 * delegate.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Sellalor.Thinfinity
{
    /// <summary>
    /// ImageEncodingType
    /// </summary>
    public enum ImageEncodingType
    {
        /// <summary>
        /// These numbers are the values passed across the COM boundary, so existing members must
        /// keep their values.
        /// </summary>
        Jpeg = 0,
        Png = 1,
        Mixed = 2
    }


    /// <summary>
    /// MouseMoveGestureAction
    /// </summary>
    public enum MouseMoveGestureAction
    {
        MM_ACTION_MOVE = 0,
        MM_ACTION_WHEEL = 1

    }

    /// <summary>
    /// MouseMoveGestureStyle
    /// </summary>
    public enum MouseMoveGestureStyle
    {
        MM_STYLE_RELATIVE = 0,
        MM_STYLE_ABSOLUTE = 1
    }

    public enum RecorderState
    {
        /// <summary>
        /// These values are implicit, 0, 1 and 2 in declaration order. Inserting or reordering
        /// members changes the number that Recorder.State reports to callers.
        /// </summary>
        Inactive,
        Recording,
        Playing
    }

    /// <summary>
    /// IPerformance
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0D05F614-FDE6-457E-82BD-8D8692D6BB1B")]
    public interface IPerformance
    {
        IImageDelivery Delivery { get; set; }

        IImageEncoding Encoding { get; set; }
    }

    /// <summary>
    /// IRecorder
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("D89DA2B6-B7BF-4065-80F5-6D78B331C7DD")]
    public interface IRecorder
    {
        String Filename { get; set; }

        int Position { get; }

        int Count { get; }

        RecorderState State { get; }

        long Options { get; set; }

        IRecTracks Tracks { get; }

        void Rec(String Label);

        void Play(int From, int To);

        void Stop();
    }

    /// <summary>
    /// IRecTracks
    /// </summary>
    [Guid("AB45B615-9309-471E-A455-3FE93F88E674")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRecTracks
    {
        IRecTrack this[object Index] { get; }
        int Count { get; }
    }

    /// <summary>
    /// RegistryFilter
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("4834F840-915B-488B-ADEA-98890A04CEE6")]
    public interface IRegistryFilter
    {
        string User { get; set; }
        string CfgFile { get; set; }
        bool Active { get; set; }
    }


    /// <summary>
    /// IJSValue
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("6DE2E6A0-3C3A-47DC-9A93-928135EDAC90")]
    public interface IJSValue
    {
        IJSDataType DataType { get; set; }

        object RawValue { get; set; }

        string AsString { get; set; }

        int AsInt { get; set; }

        bool AsBool { get; set; }

        float AsFloat { get; set; }

        string AsJSON { get; set; }
    }

    /// <summary>
    /// IJSProperty
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("1F95C0E9-E7BF-48C9-AA35-88AD0149109B")]
    public interface IJSProperty : IJSNamedValue, IJSValue
    {
        IJSProperty OnGet(IJSBinding Binding);
        IJSProperty OnSet(IJSBinding Binding);
    }

    /// <summary>
    /// IJSObjectEvents
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("A3D640E8-CD18-4196-A1A2-C87C82B0F88B")]
    public interface IJSObjectEvents
    {
        /// <summary>
        /// An IDispatch event source calls each handler by its DispId, here 101 and 102.
        /// Renumbering these stops the matching events from reaching this handler.
        /// </summary>
        [DispId(101)]
        void OnExecuteMethod(IJSObject Sender, IJSMethod Method);

        [DispId(102)]
        void OnPropertyChange(IJSObject Sender, IJSProperty Prop);
    }

    /// <summary>
    /// JSMethodCallback
    /// </summary>
    public delegate void JSMethodCallback(IJSObject Parent, IJSMethod Method);

    /// <summary>
    /// JSPropertySet
    /// </summary>
    public delegate void JSPropertySet(IJSObject Parent, IJSProperty Prop);
}
