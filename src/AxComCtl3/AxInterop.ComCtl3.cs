/*
 * Declares handler delegates for a CoolBar control's mouse and OLE drag-and-drop events, each
 * pairing an object sender with its own argument class named after the event with an Event suffix.
 */
namespace AxComCtl3
{
    using System.Reflection.Emit;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// Each mouse delegate (up, down, move) takes the raising object and the matching argument
    /// class declared below.
    /// </summary>
    public delegate void __CoolBar_MouseUpEventHandler(object sender, __CoolBar_MouseUpEvent e);

    public delegate void __CoolBar_MouseDownEventHandler(object sender, __CoolBar_MouseDownEvent e);

    public delegate void __CoolBar_MouseMoveEventHandler(object sender, __CoolBar_MouseMoveEvent e);

    /// <summary>
    /// The six OLE delegates cover start drag, set data, drag over, give feedback, drag drop and
    /// complete drag.
    /// </summary>
    public delegate void __CoolBar_OLECompleteDragEventHandler(object sender, __CoolBar_OLECompleteDragEvent e);

    public delegate void __CoolBar_OLEDragDropEventHandler(object sender, __CoolBar_OLEDragDropEvent e);

    public delegate void __CoolBar_OLEDragOverEventHandler(object sender, __CoolBar_OLEDragOverEvent e);

    public delegate void __CoolBar_OLEGiveFeedbackEventHandler(object sender, __CoolBar_OLEGiveFeedbackEvent e);

    public delegate void __CoolBar_OLESetDataEventHandler(object sender, __CoolBar_OLESetDataEvent e);

    public delegate void __CoolBar_OLEStartDragEventHandler(object sender, __CoolBar_OLEStartDragEvent e);

    /// <summary>
    /// These argument classes declare no members, so a handler receives nothing beyond the sender
    /// and the argument's type.
    /// </summary>
    public class __CoolBar_MouseUpEvent
    {
    }

    public class __CoolBar_MouseDownEvent
    {
    }

    public class __CoolBar_MouseMoveEvent
    {
    }

    public class __CoolBar_OLECompleteDragEvent
    {
    }

    public class __CoolBar_OLEDragDropEvent
    {
    }

    public class __CoolBar_OLEDragOverEvent
    {
    }

    public class __CoolBar_OLEGiveFeedbackEvent
    {
    }

    public class __CoolBar_OLESetDataEvent
    {
    }

    public class __CoolBar_OLEStartDragEvent
    {
    }
}
