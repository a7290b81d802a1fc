// Stand-in for the ComponentOne C1.Silverlight enumerations the module names (Anchor,
// DropDownDirection, DragDropEffect, C1MessageBoxButton, C1MessageBoxIcon); only the values it uses.
namespace C1.Silverlight
{
    public enum Anchor
    {
        Center,
        MiddleCenter,
        BottomRight,
        Left,
        Bottom
    }

    public enum DropDownDirection
    {
        ForceBelow,
        ForceAbove
    }

    public enum DragDropEffect
    {
        None,
        Copy,
        Move
    }

    public enum C1MessageBoxButton
    {
        OK,
        YesNo,
        YesNoCancel
    }

    public enum C1MessageBoxIcon
    {
        Information,
        Question,
        Tick,
        Warning
    }
}
