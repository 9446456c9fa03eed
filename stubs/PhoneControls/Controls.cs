// Stand-in for the phone control library, which can't be had here: an empty public class for each
// control type that the design-metadata folders name, in its namespace and spelt as they spell it.
namespace Syncfusion.WP.Controls.Input
{
    /// <summary>
    /// Empty class with no base type or members, unlike the library's control, so only its
    /// namespace and name match.
    /// </summary>
    public class TickBar { }

    public class CalendarView { }

    public class CalendarDayButton { }

    public class CalcConstatnts { }

    public class CalculatorButton { }

    public class DisplayPane { }

    public class ExpressionList { }

    public class FunctionsPane { }

    public class InputPane { }
}

namespace Syncfusion.WP.Controls.Barcode
{
    public class SfBarcode { }
}

namespace Syncfusion.WP.Controls.Layout
{
    public class TileViewPanel { }

    public class TileItemsControl { }

    public class SfTileViewItem { }
}

namespace Syncfusion.WP.Controls.Notification
{
    public class SfMosaicTile { }

    public class SfPulsingTile { }

    public class SfSplitMosaicTile { }
}

namespace Syncfusion.WP.Controls.Navigation
{
    public class SfTreeNavigatorItem { }

    public class TreeNavigatorItemsHost { }

    public class RadialLabel { }

    public class RadialList { }

    public class RadialPanel { }

    public class RadialPointer { }

    public class RadialPreviewPointer { }

    public class RadialTick { }

    public class SfRadialMenuItem { }

    public class SfRadialColorItem { }

    public class CircularPanel { }

    public class InnerRim { }

    public class OuterRim { }

    public class OuterRimItem { }

    public class OuterRimPanel { }
}

namespace Syncfusion.WP.Primitives
{
    public class HeaderedContentControl { }

    public class HeaderedItemsControl { }

    public class Selector { }
}

namespace Syncfusion.WP.Controls
{
    public class TransitionContentControl { }

    public class SfNavigator { }

    public class SfUpDown { }
}
