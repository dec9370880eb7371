using System;
using System.Runtime.InteropServices;
using belleria.win.navigatorWindow;

namespace FDTableTypes
{
    /// <summary>
    /// A native table column: its identifier (the header) at offset 0 and its data type.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct Column
    {
        /// <summary>
        /// The same values as NorlaNix.Navigator.DataType.
        /// </summary>
        public enum DataType
        {
            kInvalid = -1,
            kText,
            kImage,
            kCheckbox,
            kColor,
            kCombo,
            kGroup,
            kStatic,
            kList,
            kMultiLineText
        }

        [FieldOffset(0)] public ControlKeyText Identifier;
        [FieldOffset(24)] public DataType Datatype;
    }
}

namespace FD
{
    public enum Direction
    {
        Stay,
        Up,
        Down,
        Left,
        Right
    }
}

/// <summary>
/// The native dynamic table behind the navigator's grid: its model and view (GCHandles), the
/// selected cell, and at offset 112 the move the next edit asks for.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 120)]
public struct FDDynamicTable
{
    public enum Direction
    {
        Stay,
        Up,
        Down,
        Left,
        Right
    }

    [FieldOffset(0)] public IntPtr mModel;
    [FieldOffset(8)] public IntPtr mView;
    [FieldOffset(16)] public IntPtr mContextMenu;
    [FieldOffset(24)] public int mSelectedRow;
    [FieldOffset(28)] public int mSelectedColumn;
    [FieldOffset(112)] public Direction mNextPageRecommendation;
}

namespace belleria.win.wpf
{
    /// <summary>
    /// The native owner of the Navigator: the window, its handler and the dynamic table over the
    /// open script. One navigator a script; a hidden one shows again with its settings.
    /// </summary>
    public unsafe struct NavigatorViewController
    {
        public IntPtr mWindow;   // GCHandle of the NorlaNix.Navigator window
        public IntPtr mHandler;  // GCHandle of the NavigatorWindowEventHandler
        public FDDynamicTable* mTable;

        public static NorlaNix.Navigator GetWindow(NavigatorViewController* controller) => (NorlaNix.Navigator)GCHandle.FromIntPtr(controller->mWindow).Target;

        internal static NavigatorWindowEventHandler GetHandler(NavigatorViewController* controller) => (NavigatorWindowEventHandler)GCHandle.FromIntPtr(controller->mHandler).Target;

        public static FDNavigatorModel GetModel(FDDynamicTable* table) => (FDNavigatorModel)GCHandle.FromIntPtr(table->mModel).Target;

        public static NavigatorViewController* Create(FDScript script)
        {
            var controller = (NavigatorViewController*)Marshal.AllocHGlobal(sizeof(NavigatorViewController));
            controller->mTable = (FDDynamicTable*)Marshal.AllocHGlobal(sizeof(FDDynamicTable));
            *controller->mTable = default;
            controller->mTable->mModel = NativeSlot.Hold(new FDNavigatorModel(script));
            var window = new NorlaNix.Navigator();
            // The add-tab menu holds the tab kinds; the handler wires its items.
            var addTabMenu = ((System.Windows.Controls.Button)window.Resources["addTabButton"]).ContextMenu;
            foreach (var kind in FDNavigatorModel.kTabKinds)
            {
                addTabMenu.Items.Add(new System.Windows.Controls.MenuItem { Header = kind.title, Tag = kind.kind });
            }
            var handler = new NavigatorWindowEventHandler(controller, window);
            window.EventHandler = handler;
            controller->mWindow = NativeSlot.Hold(window);
            controller->mHandler = NativeSlot.Hold(handler);
            controller->mTable->mView = NativeSlot.Hold(window);
            handler.RegisterEvents();
            return controller;
        }

        private static readonly System.Collections.Generic.Dictionary<FDScript, IntPtr> sControllers = new System.Collections.Generic.Dictionary<FDScript, IntPtr>();

        /// <summary>
        /// The script's navigator, made the first time.
        /// </summary>
        public static void Show(FDScript script)
        {
            if (!sControllers.TryGetValue(script, out IntPtr controller))
            {
                controller = (IntPtr)Create(script);
                sControllers[script] = controller;
            }
            Show((NavigatorViewController*)controller);
        }

        /// <summary>
        /// Shows the navigator (built again after it was hidden) or brings it to the front.
        /// </summary>
        public static void Show(NavigatorViewController* controller)
        {
            NorlaNix.Navigator window = GetWindow(controller);
            if (!window.IsVisible)
            {
                GetHandler(controller).LoadNavigator();
                window.Show();
            }
            window.Activate();
        }
    }
}
