/*
 * Hosts a runtime-built DataGrid whose columns come from a DataType tag and whose rows are
 * ExpandoObject dictionaries, keyed by each column header plus a suffix and by plain metadata keys
 * such as "__rowIdx". Column templates, tab headers and the zoom box send their events to the
 * INavigatorEventHandler in EventHandler, so that property must be set before columns, tabs or the
 * zoom box are built or loaded. Helpers walk the visual and logical trees (FindParent,
 * GetDescendantByType, FindControl) to reach cells, read their text or alignment, and raise
 * synthetic clicks. Row and tab drag-and-drop record source, destination and hover indices. Wheel
 * and horizontal-tilt scrolling are handled by hand, and closing the window only hides it.
 */
#nullable disable

using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Xceed.Wpf.Toolkit;
using RichTextBox = System.Windows.Controls.RichTextBox;

namespace NorlaNix
{
    /// <summary>
    /// Interaction logic for Navigator.xaml
    /// </summary>
    public partial class Navigator : Window
    {
        /// <summary>
        /// Cell kinds that AddDataColumn turns into column templates. kColor, kImage, kCombo,
        /// kList, kStatic and kCheckbox each get their own branch there. kText, kMultiLineText,
        /// kGroup, kInvalid and any other value fall to the default rich-text branch.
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
        };

        /// <summary>
        /// These button names are matched against Button.Name in ColumnMenuEditOptionsBTN_Click and
        /// looked up by name through FindControl, so they must equal the Name given to those
        /// buttons.
        /// </summary>
        private const string kButtonSelectAll = "BTNSelectAll";
        private const string kButtonDeSelectAll = "BTNDeSelectAll";
        private const string kButtonAddNew = "BTNAddNew";
        private const string kButtonEdit = "BTNEdit";

        /// <summary>
        /// Appended to a column header to form both the row dictionary key and the binding path.
        /// For example, header "Name" is stored and bound as "Name~". Metadata keys added without
        /// it, like "__rowIdx", therefore stay apart from column data, because a column named
        /// "__rowIdx" would use "__rowIdx~".
        /// </summary>
        private static string BindingPathSuffix = "~";
        public ObservableCollection<ColorItem> recentColorItems = new ObservableCollection<ColorItem>();

        /// <summary>
        /// Every data method here reads rows through this property. The getter yields null unless
        /// ItemsSource is an ObservableCollection&lt;object&gt;, so it must be set before AddRow,
        /// UpdateRow, the Clear methods or the row lookups are used. The setter turns on row and
        /// column virtualization and refreshes the view.
        /// </summary>
        public ObservableCollection<object> TableData {
            get { return dynamicTableView.ItemsSource as ObservableCollection<object>; }
            set { 
                dynamicTableView.ItemsSource = value;
                dynamicTableView.EnableRowVirtualization = true;
                dynamicTableView.EnableColumnVirtualization = true;
                dynamicTableView.Items.Refresh();
            }
        }
        public string SearchString { get; set; }
        /// <summary>
        /// Only reset to false here, by InitializeDynamicTableView, DoHide and ClearAllTabs;
        /// nothing in this class sets it to true.
        /// </summary>
        public bool ArePanelsInitialized { get; set; }
        /// <summary>
        /// Set by dynamicTableView_Drop from the row under the drop point.
        /// dynamicTableView_MouseMove resets it to -1 before each row drag, so -1 after a drag
        /// means no move took place.
        /// </summary>
        public int DestinationIndex { get; set; }
        /// <summary>
        /// Index of the selected row at the time of the drop. It is set together with
        /// DestinationIndex and is -1 when the drop landed on the source row.
        /// </summary>
        public int SourceIndex { get; set; }
        /// <summary>
        /// Updated on every DragOver to the index of the row under the pointer, or -1 when the
        /// pointer is not over a row, since IndexOf(null) returns -1.
        /// </summary>
        public int DragIndex { get; set; }

        //event handler for expressed data grid
        public INavigatorEventHandler EventHandler { get; set; }

        /// <summary>
        /// InitializeComponent must run first because it creates dynamicTableView, which
        /// InitializeDynamicTableView configures.
        /// </summary>
        public Navigator()
        {
            InitializeComponent();
            InitializeDynamicTableView();
        }

        private static string GetColumnBindingPath(string columnName)
        {
            return columnName + BindingPathSuffix;
        }
        /// <summary>
        /// A header that is not a string becomes null here, and null concatenated with the suffix
        /// gives just "~".
        /// </summary>
        private static string GetColumnBindingPath(DataGridColumn column)
        {
            return GetColumnBindingPath(column.Header as string);
        }
        /// <summary>
        /// Inverse of GetColumnBindingPath: it strips the suffix's length from the end, so "Name~"
        /// becomes "Name". A path shorter than the suffix makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetColumnNameFromBindingPath(string path)
        {
            return path.Substring(0, path.Length - BindingPathSuffix.Length);
        }

        /// <summary>
        /// Columns come only from AddDataColumn because auto-generation is off. With no new-item
        /// placeholder row, an index into dynamicTableView.Items lines up with an index into
        /// TableData, which later methods assume when they check Items indices against
        /// TableData.Count.
        /// </summary>
        private void InitializeDynamicTableView() 
        {
            ArePanelsInitialized = false;
            dynamicTableView.AutoGenerateColumns = false;
            dynamicTableView.CanUserAddRows = false;

            // Replaces the grid's built-in wheel scrolling with the line-by-line scrolling in
            // dynamicTableView_PreviewMouseWheel.
            dynamicTableView.PreviewMouseWheel += dynamicTableView_PreviewMouseWheel;

            // Each realized row goes through dynamicTableView_LoadingRow, which refreshes its
            // border and requests lazy data loading.
            dynamicTableView.LoadingRow += dynamicTableView_LoadingRow;
        }

        /// <summary>
        /// Fills the zoom choices and selects the first one, "75%". Key and focus hooks are
        /// attached only if the template contains a TextBox named PART_EditableTextBox. If that
        /// part is missing, for example on a non-editable combo, the method ends without wiring
        /// them.
        /// </summary>
        private void ZoomComboBox_Loaded(object sender, RoutedEventArgs args)
        {
            List<string> zoomOptionsStrings = new List<string> {
                "75%",
                "100%",
                "125%",
                "150%",
                "175%",
                "200%",
                "250%",
                "300%"
            };
            zoomOptions.ItemsSource = zoomOptionsStrings;
            zoomOptions.SelectedIndex = 0;

            if (zoomOptions.Template.FindName("PART_EditableTextBox", zoomOptions) is not TextBox textBox)
                return;
            textBox.PreviewKeyDown += ZoomComboBox_PreviewKeyDown;
            // EventHandler must already be set when the combo loads, or reading its method here
            // throws.
            textBox.LostKeyboardFocus += EventHandler.OnZoomOptionsLostFocus;
        }

        /// <summary>
        /// When Enter is down, clearing keyboard focus makes the editable text box lose focus, and
        /// that raises the LostKeyboardFocus handler wired in ZoomComboBox_Loaded. Marking the
        /// event handled keeps the combo from acting on the key itself. The check reads the live
        /// keyboard state rather than e.Key.
        /// </summary>
        private void ZoomComboBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Keyboard.IsKeyDown(Key.Return))
                return;

            Keyboard.ClearFocus();
            e.Handled = true;
        }

        public Rect GetRect()
        {
            return new Rect(Left, Top, Width, Height);
        }

        /// <summary>
        /// True when the grid itself or any element inside it has keyboard focus, including an
        /// editor open in a cell.
        /// </summary>
        public bool IsTableActive() 
        {
            if (dynamicTableView.IsKeyboardFocused)
                return true;
            return dynamicTableView.IsKeyboardFocusWithin;
        }

        /// <summary>
        /// Checks in order: the table has focus, the window itself has focus, or a focused Control
        /// has this Navigator as a visual ancestor. The explicit ReferenceEquals on the window is
        /// needed because FindParent starts at the parent and never returns the element itself. A
        /// focused element that is not a Control yields false.
        /// </summary>
        public bool IsAnyFocused()
        {
            if (IsTableActive())
                return true;

            if (Keyboard.FocusedElement is not IInputElement focusedElement)
                return false;

            if (ReferenceEquals(focusedElement, this))
                return true;

            if (focusedElement is not Control focusedControl)
                return false;

            var window = FindParent<Navigator>(focusedControl);
            if (window is null)
                return false;

            return ReferenceEquals(window, this);
        }

        /// <summary>
        /// The focused control counts only if it is a DataGridCell or sits inside one. Read-only
        /// cells never count as editing, even when IsEditing is set.
        /// </summary>
        public bool IsEditingTable()
        {
            if (Keyboard.FocusedElement is not Control focusedControl)
                return false;

            DataGridCell cell = focusedControl as DataGridCell ?? FindParent<DataGridCell>(focusedControl);
            if (cell == null)
                return false;

            if (cell.IsReadOnly)
                return false;

            return cell.IsEditing;
        }

        /// <summary>
        /// Only the nearest StackPanel ancestor of the focused control is examined. A control
        /// nested in an inner StackPanel inside ZoomViewStack therefore reports false.
        /// </summary>
        public bool IsCurrentlyZooming()
        {
            if (Keyboard.FocusedElement is not Control focusedControl)
                return false;

            var stackPanel = FindParent<StackPanel>(focusedControl);
            if (stackPanel == null)
                return false;

            if (stackPanel.Name == "ZoomViewStack")
                return true;

            return false;
        }

        /// <summary>
        /// Builds one column from templates according to dataType. Every branch binds to header
        /// plus suffix, and AddColumnDataToRow writes the same key. Each type wires its interactive
        /// elements to EventHandler, so EventHandler must be non-null here. The column is appended
        /// at the end of Columns, and its visibility, width, sorting and per-cell tooltip are set
        /// the same way for every type.
        /// </summary>
        public void AddDataColumn(string header, int width, bool show, DataType dataType, List<object> options)
        {
            var bindingPath = GetColumnBindingPath(header);
            // With an Explicit trigger, edits in a cell editor reach the row dictionary only when
            // UpdateSource is called, as GetCellData does. The same binding object is reused by
            // several factories within one branch.
            var binding = new Binding(bindingPath) { UpdateSourceTrigger = UpdateSourceTrigger.Explicit };
            DataGridColumn column = null;

            switch (dataType)
            {
                // The display template shows the color converted to an image, and the editing
                // template shows a ColorPicker. Closing the picker calls
                // OnSelectedTextColorChanged, while both Loaded and Opened call
                // OnColorPickerOpened.
                case DataType.kColor:
                    {
                        binding.Converter = new ColorToImageConverter();

                        var imageFactory = new FrameworkElementFactory(typeof(Image));
                        // DownOnly lets a large image shrink to fit the cell but never enlarges a
                        // small one.
                        imageFactory.SetValue(Image.StretchDirectionProperty, StretchDirection.DownOnly);
                        imageFactory.SetBinding(Image.SourceProperty, binding);

                        var colorPickerFactory = new FrameworkElementFactory(typeof(ColorPicker));
                        colorPickerFactory.AddHandler(ColorPicker.ClosedEvent, new RoutedEventHandler(EventHandler.OnSelectedTextColorChanged));
                        colorPickerFactory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(EventHandler.OnColorPickerOpened));
                        colorPickerFactory.AddHandler(ColorPicker.OpenedEvent, new RoutedEventHandler(EventHandler.OnColorPickerOpened));
                        colorPickerFactory.SetValue(ColorPicker.AdvancedButtonHeaderProperty, "Custom");
                        
                        column = new DataGridTemplateColumn
                        {
                            CellTemplate = new DataTemplate { VisualTree = imageFactory },
                            CellEditingTemplate = new DataTemplate { VisualTree = colorPickerFactory }
                        };
                        break;
                    }
                // The column is read-only and has no editing template. Clicks land on the image
                // itself and go to OnCharacterIconClick. CharacterIconOnSelection later finds this
                // image to change its opacity.
                case DataType.kImage:
                    {
                        binding.Converter = new BitmapToImageConverter();

                        var imageFactory = new FrameworkElementFactory(typeof(Image));
                        imageFactory.AddHandler(Image.MouseDownEvent, new MouseButtonEventHandler(EventHandler.OnCharacterIconClick));
                        imageFactory.SetValue(Image.StretchDirectionProperty, StretchDirection.DownOnly);
                        imageFactory.SetBinding(Image.SourceProperty, binding);
                        column = new DataGridTemplateColumn
                        {
                            CellTemplate = new DataTemplate { VisualTree = imageFactory },
                            IsReadOnly = true
                        };
                        break;
                    }
                // The display shows a TextBlock bound to the same path, and the editor is a
                // WPFComboBox whose items are the given options list. kList makes the combo
                // non-editable and read-only, so only listed options can be picked, while kCombo
                // also accepts typed text.
                case DataType.kCombo:
                case DataType.kList:
                    {
                        var comboFactory = new FrameworkElementFactory(typeof(WPFComboBox));
                        if (dataType == DataType.kList) 
                        {
                            comboFactory.SetValue(ComboBox.IsEditableProperty, false);
                            comboFactory.SetValue(ComboBox.IsReadOnlyProperty, true);
                        }
                        else
                        {
                            comboFactory.SetValue(ComboBox.IsEditableProperty, true);
                        }

                        comboFactory.SetValue(ComboBox.ItemsSourceProperty, options);
                        comboFactory.SetBinding(ComboBox.TextProperty, binding);

                        var textFactory = new FrameworkElementFactory(typeof(TextBlock));
                        textFactory.SetBinding(TextBlock.TextProperty, binding);

                        column = new DataGridTemplateColumn
                        {
                            CellTemplate = new DataTemplate { VisualTree = textFactory },
                            CellEditingTemplate = new DataTemplate { VisualTree = comboFactory }
                        };
                        break;
                    }
                // A read-only text column. Because of the Explicit trigger it only displays the
                // row value.
                case DataType.kStatic:
                    {
                        column = new DataGridTextColumn
                        {
                            IsReadOnly = true,
                            Binding = binding,
                        };
                        break;
                    }
                // There is no editing template, so the checkbox in the display template is clicked
                // directly. Both Checked and Unchecked go to one handler, since the Explicit
                // binding does not write the new state into the row by itself.
                case DataType.kCheckbox:
                    {
                        var boolFactory = new FrameworkElementFactory(typeof(CheckBox));
                        boolFactory.SetBinding(ToggleButton.IsCheckedProperty, binding);
                        boolFactory.AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(EventHandler.OnDataGridCellCheckBoxChanged));
                        boolFactory.AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(EventHandler.OnDataGridCellCheckBoxChanged));
                        column = new DataGridTemplateColumn()
                        {
                            CellTemplate = new DataTemplate { VisualTree = boolFactory },
                        };
                        break;
                    }
                // Rich text. The display is a FormattedTextBox bound one-way to the stored RTF
                // string, with its margin computed by IndentConverter from the row's "__rowIdx"
                // value. Display and editor are both capped at a height of 90.
                default:
                    {
                        var unstyledBinding = new Binding(bindingPath) { Mode = BindingMode.OneWay };
                        var rowIdxBinding = new Binding("__rowIdx") { Converter = new IndentConverter(EventHandler, header) };
                        double maxHeight = 90;

                        var textFactory = new FrameworkElementFactory(typeof (FormattedTextBox));
                        textFactory.SetBinding(FormattedTextBoxHelper.RtfStringProperty, unstyledBinding);
                        textFactory.SetBinding(FrameworkElement.MarginProperty, rowIdxBinding);
                        textFactory.SetValue(FrameworkElement.MaxHeightProperty, maxHeight);

                        FrameworkElementFactory inputFactory = null;
                        // kMultiLineText gets the multiline editor and every other type the
                        // single-line one. Both receive EventHandler through their
                        // NavigatorDelegate property.
                        if (dataType == DataType.kMultiLineText)
                        {
                            inputFactory = new FrameworkElementFactory(typeof(MutableFormattedMultilineTextBox));
                            inputFactory.SetValue(MutableFormattedMultilineTextBox.NavigatorDelegateProperty, EventHandler);
                        }
                        else
                        {
                            inputFactory = new FrameworkElementFactory(typeof(MutableFormattedTextBox));
                            inputFactory.SetValue(MutableFormattedTextBox.NavigatorDelegateProperty, EventHandler);
                        }
                        // The editor binds DocumentRtf through the Explicit binding. GetCellData
                        // writes the serialized document into this property and pushes it to the
                        // row when editing ends.
                        inputFactory.SetBinding(MutableFormattedTextBoxHelper.DocumentRtfProperty, binding);
                        inputFactory.SetValue(FrameworkElement.MaxHeightProperty, maxHeight);

                        column = new DataGridTemplateColumn
                        {
                            CellTemplate = new DataTemplate { VisualTree = textFactory },
                            CellEditingTemplate = new DataTemplate { VisualTree = inputFactory }
                        };
                        break;
                    }
            }

            // Hidden columns are dropped from GetColumns and report false from IsColumnVisible.
            column.Header = header;
            column.Visibility = show ? Visibility.Visible : Visibility.Hidden;
            // A positive width is used in pixels, for example 120 gives 120; zero or a negative
            // width sizes the column to its header.
            column.Width = width > 0 ?  (DataGridLength)width : DataGridLength.SizeToHeader;
            
            column.CanUserSort = true;
            // Sorting uses the dictionary key, so clicking a header sorts by the stored value of
            // that column.
            column.SortMemberPath = bindingPath;

            //set tool tip on each DataGridCell of the column
            Binding middleBrushBinding = new Binding("__rowIdx")
            {
                Mode = BindingMode.Default,
                Converter = new ToolTipConverter(EventHandler, header)
            };
            // Each cell's tooltip is bound to the row's "__rowIdx" through a ToolTipConverter that
            // knows this column's header. The new style replaces any CellStyle the column had.
            Setter middleToolTipSetter = new Setter(DataGridCell.ToolTipProperty, middleBrushBinding);
            Style middleStyle = new Style();
            middleStyle.Setters.Add(middleToolTipSetter);
            column.CellStyle = middleStyle;

            dynamicTableView.Columns.Add(column);
        }

        /// <summary>
        /// Only the first column whose header equals the name is removed. The break is required
        /// because removing from Columns while enumerating it would invalidate the loop.
        /// </summary>
        public void RemoveDataColumn(string header) 
        {
            foreach (var column in dynamicTableView.Columns)
            {
                if ((column.Header as string) != header)
                    continue;
                dynamicTableView.Columns.Remove(column);
                break;
            }
        }

        /// <summary>
        /// Returns a new collection in on-screen display order, so user column reordering is
        /// respected, and skips every column that is not Visible. Changing the returned collection
        /// does not change the grid.
        /// </summary>
        public ObservableCollection<DataGridColumn> GetColumns() {
            ObservableCollection<DataGridColumn> columns = new ObservableCollection<DataGridColumn>();
            int columnCount = dynamicTableView.Columns.Count;
            for (int displayIndex = 0; displayIndex < columnCount; displayIndex++)
            {
                DataGridColumn column = dynamicTableView.ColumnFromDisplayIndex(displayIndex);
                if (column.Visibility != Visibility.Visible)
                    continue;
                columns.Add(column);
            }
            return columns;
        }

        /// <summary>
        /// An ExpandoObject exposes its dictionary keys as dynamic properties, which lets WPF
        /// bindings like "Name~" resolve against the row.
        /// </summary>
        public IDictionary<string, object> CreateRow()
        {
            IDictionary<string, object> newRow = new ExpandoObject();
            return newRow;
        }

        /// <summary>
        /// Stores the value under the column's header plus suffix, the same key the column template
        /// binds to and the lookups read.
        /// </summary>
        public void AddColumnDataToRow(IDictionary<string, object> row, DataGridColumn column, object data) {
            row[GetColumnBindingPath(column)] = data;
        }

        /// <summary>
        /// Stores the key exactly as given, with no suffix. dynamicTableView_LoadingRow requires
        /// "__rowIdx" to be present as an int, and the converters bind to it.
        /// </summary>
        public void AddMetadataToRow(IDictionary<string, object> row, string key, object data)
        {
            row[key] = data;
        }

        /// <summary>
        /// Called while a cell edit ends. A plain ComboBox or TextBox editor returns its text
        /// directly. For template editors, the first visual child of the editing element is flushed
        /// into the row: a combo pushes its Text binding, and a RichTextBox is serialized to RTF,
        /// written to DocumentRtf and pushed. The value is then read back from the row at
        /// SelectedIndex, so that row must be the one being edited.
        /// </summary>
        public object GetCellData(DataGridCellEditEndingEventArgs e)
        {
            FrameworkElement editingElement = e.EditingElement;
            Type elementType = editingElement.GetType();
            // The type comparison is exact, so a class derived from ComboBox or TextBox does not
            // match here and goes through the visual-child path below.
            if (elementType == typeof(ComboBox))
                return (editingElement as ComboBox).Text;
            if (elementType == typeof(TextBox))
                return (editingElement as TextBox).Text;

            if (VisualTreeHelper.GetChildrenCount(editingElement) > 0) {
                if (VisualTreeHelper.GetChildrenCount(editingElement) <= 0)
                    return null;

                var child = VisualTreeHelper.GetChild(editingElement, 0);
                if (child is ComboBox comboBox)
                {
                    // Needed because of the Explicit trigger: without UpdateSource the selected
                    // text never reaches the row dictionary.
                    comboBox.GetBindingExpression(ComboBox.TextProperty).UpdateSource();
                }
                else if (child is RichTextBox richTextBox)
                {
                    // The whole document is saved as RTF into a memory stream, and its bytes are
                    // decoded as UTF-8 to form the string stored through DocumentRtf.
                    FlowDocument document = richTextBox.Document;
                    TextRange rangeOfText = new TextRange(document.ContentStart, document.ContentEnd);
                    MemoryStream stream = new MemoryStream();
                    rangeOfText.Save(stream, DataFormats.Rtf);
                    MutableFormattedTextBoxHelper.SetDocumentRtf(richTextBox, Encoding.UTF8.GetString(stream.ToArray()));

                    // The expression is null when DocumentRtf has no binding on this editor, and
                    // the push is then skipped.
                    BindingExpression expression = richTextBox.GetBindingExpression(MutableFormattedTextBoxHelper.DocumentRtfProperty);
                    if (expression != null)
                        expression.UpdateSource();
                }
            }

            // The row comes from the grid's selection, not from the event arguments. A selection
            // index that is negative or past TableData gives null.
            int rowIndex = dynamicTableView.SelectedIndex;
            if (rowIndex < 0)
                return null;
            if (rowIndex >= TableData.Count())
                return null;
            var column = e.Column;
            // The ExpandoObject indexer throws KeyNotFoundException when the row has no entry for
            // this column's key.
            return ((TableData.ElementAt(rowIndex)) as IDictionary<string, object>)[GetColumnBindingPath(column)];
        }

        /// <summary>
        /// Same lookup as the end of GetCellData, but for the grid's current cell. A current cell
        /// must exist, because its Column is read to build the key.
        /// </summary>
        public object GetCurrentCellData()
        {
            int rowIndex = dynamicTableView.SelectedIndex;
            if (rowIndex < 0)
                return null;
            if (rowIndex >= TableData.Count())
                return null;
            var column = dynamicTableView.CurrentCell.Column;
            return ((TableData.ElementAt(rowIndex)) as IDictionary<string, object>)[GetColumnBindingPath(column)];
        }

        /// <summary>
        /// The caller supplies the row index, and the column is found by walking up from the
        /// picker: its TemplatedParent must be a ContentPresenter whose Parent is a DataGridCell.
        /// Any other structure gives null.
        /// </summary>
        public object GetColorCellData(int currentRowIndex, ColorPicker colorPicker) 
        {
            if (currentRowIndex < 0)
                return null;
            if (currentRowIndex >= TableData.Count())
                return null;

            if (colorPicker.TemplatedParent is not ContentPresenter contentPresenter)
                return null;

            if (contentPresenter.Parent is not DataGridCell dataGridCell)
                return null;

            var column = dataGridCell.Column;
            return ((TableData.ElementAt(currentRowIndex)) as IDictionary<string, object>)[GetColumnBindingPath(column)];
        }

        /// <summary>
        /// Uses the same upward walk as GetColorCellData. If the picker's root Grid has a Popup as
        /// its second child, the given scale is applied to that popup's layout. If not, the picker
        /// opens without scaling.
        /// </summary>
        public void OpenColorPicker(ColorPicker colorPicker, ScaleTransform scale)
        {
            if (colorPicker.TemplatedParent is not ContentPresenter contentPresenter)
                return;

            if (contentPresenter.Parent is not DataGridCell dataGridCell)
                return;

            //fix problem where time delay between Mouse Double Click activate color picker and arrow keys move color picker from another cell
            if (!dataGridCell.IsKeyboardFocusWithin)
                return;

            if (VisualTreeHelper.GetChild(colorPicker, 0) is Grid grid
                && VisualTreeHelper.GetChild(grid, 1) is Popup popup)
            {
                popup.LayoutTransform = scale;
            }

            colorPicker.IsOpen = true;
        }

        /// <summary>
        /// Descends through first children from the row until a DataGridCellsPresenter is reached,
        /// then asks it for the container at columnIndex. That index is a position in Columns, as
        /// FindColumnIndex returns. The result is null when the row is null or the cell container
        /// has not been generated, which happens under virtualization.
        /// </summary>
        public DataGridCell GetDataGridCell(DataGridRow row, int columnIndex)
        {
            if (row == null)
                return null;

            DependencyObject parent = row;
            while (parent is not DataGridCellsPresenter)
                parent = VisualTreeHelper.GetChild(parent, 0);

            var presenter = parent as DataGridCellsPresenter;
            if (presenter == null)
                return null;

            if (presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex) is not DataGridCell cell)
                return null;

            return cell;
        }

        /// <summary>
        /// Selected here means keyboard focus is inside one of the row's generated cells, not the
        /// grid's selection state.
        /// </summary>
        public bool IsRowSelected(DataGridRow row)
        {
            for (int i = 0; i < dynamicTableView.Columns.Count; i++)
            {
                var cell = GetDataGridCell(row, i);
                if (cell == null)
                    continue;
                if (cell.IsKeyboardFocusWithin)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the item index of the row containing the cell, or -1 when the cell has no
        /// DataGridRow ancestor.
        /// </summary>
        public int GetRowIndexFromCell(DataGridCell cell)
        {
            var row = FindParent<DataGridRow>(cell);
            if (row == null)
                return -1;
            return dynamicTableView.ItemContainerGenerator.IndexFromContainer(row);
        }

        /// <summary>
        /// Reads the alignment from the second item's cell in the column. It returns null when the
        /// column is unknown or there are fewer than two items. It returns "" when the cell content
        /// has no visual child, or its first child is neither a TextBlock nor a FormattedTextBox.
        /// An ungenerated row or cell, or a FormattedTextBox whose first block is not a Paragraph,
        /// leaves the default and gives "Left".
        /// </summary>
        public object GetColumnJustification(string colName)
        {
            int colIndex = FindColumnIndex(colName);
            if (colIndex == -1)
                return null;
            int rowIndex = 1; //not high row, because high row is title row
            if (dynamicTableView.Items.Count <= rowIndex)
                return null;
            object rowObject = dynamicTableView.Items[rowIndex];
            var row = (DataGridRow)dynamicTableView.ItemContainerGenerator.ContainerFromItem(rowObject);
            var cell = GetDataGridCell(row, colIndex);

            TextAlignment textAlignment = TextAlignment.Left;
            if (cell != null) {
                if (cell.Content is TextBlock contentText) {
                    textAlignment = contentText.TextAlignment;
                }
                else if (cell.Content is DependencyObject contentDependencyObject) {
                    if (VisualTreeHelper.GetChildrenCount(contentDependencyObject) > 0) {
                        var cellContent = VisualTreeHelper.GetChild(contentDependencyObject, 0);
                        if (cellContent is TextBlock cellContentText)
                        {
                            textAlignment = cellContentText.TextAlignment;
                        }
                        else if (cellContent is FormattedTextBox cellContentFormattedTextBox)
                        {
                            if (cellContentFormattedTextBox.Document.Blocks.FirstBlock is Paragraph paragraph)
                                textAlignment = paragraph.TextAlignment;
                        }
                        else
                            return "";
                    }
                    else
                        return "";
                }
            }
            // The alignment is turned into a name, for example TextAlignment.Center becomes
            // "Center".
            switch (textAlignment)
            {
                case TextAlignment.Left: return "Left";
                case TextAlignment.Center: return "Center";
                case TextAlignment.Right: return "Right";
                case TextAlignment.Justify: return "Justify";
                default: return "Unknown Alignment";
            }
        }

        /// <summary>
        /// rowIndex selects from dynamicTableView.Items, which is the view order, while its range
        /// is checked against TableData. It returns null for a bad row or unknown column, and ""
        /// when the cell is not generated or holds no recognized content. Direct TextBlock or
        /// ComboBox content is read first, then the first visual child. A FormattedTextBox yields
        /// the plain text of its whole document, without formatting.
        /// </summary>
        public object GetCellText(int rowIndex, string colName)
        {
            if (rowIndex < 0)
                return null;
            if (rowIndex >= TableData.Count())
                return null;
            int colIndex = FindColumnIndex(colName);
            if (colIndex == -1)
                return null;
            object rowObject = dynamicTableView.Items[rowIndex];
            var row = (DataGridRow)dynamicTableView.ItemContainerGenerator.ContainerFromItem(rowObject);
            var cell = GetDataGridCell(row, colIndex);

            if (cell != null) {
                if (cell.Content is TextBlock textContent) {
                    return textContent.Text;
                }
                else if (cell.Content is ComboBox comboBoxContent) {
                    return comboBoxContent.Text;
                }
                else if (cell.Content is DependencyObject dependencyObject) {
                    if (VisualTreeHelper.GetChildrenCount(dependencyObject) > 0) {
                        var child = VisualTreeHelper.GetChild(dependencyObject, 0);
                        if (child is ComboBox textComboBoxContent)
                        {
                            return textComboBoxContent.Text;
                        }
                        else if (child is TextBlock textTextBlockContent)
                        {
                            return textTextBlockContent.Text;
                        }
                        else if (child is FormattedTextBox textFormattedTextBoxContent)
                        {
                            var document = textFormattedTextBoxContent.Document;
                            var textRange = new TextRange(document.ContentStart, document.ContentEnd);
                            return textRange.Text;
                        }
                    }
                }
            }

            return "";
        }
        /// <summary>
        /// Returns the position in Columns of the first column whose header text equals the name,
        /// or -1. This is collection order, not display order, which matches the indexing
        /// GetDataGridCell uses.
        /// </summary>
        private int FindColumnIndex(string columnName)
        {
            for (int i = 0; i < dynamicTableView.Columns.Count; i++)
            {
                if (dynamicTableView.Columns[i].Header.ToString() == columnName)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Raises a synthetic left button down, then up, on the cell's routed events, with a 50 ms
        /// Thread.Sleep between them on the calling thread. Only the routed events are raised; no
        /// real mouse input occurs. Nothing happens when the row or cell container is not
        /// generated.
        /// </summary>
        public void ClickDataGridCell(int rowIndex, string colName)
        {
            if (rowIndex < 0)
                return;
            if (rowIndex >= TableData.Count())
                return;
            int colIndex = FindColumnIndex(colName);
            if (colIndex == -1)
                return;
            object rowObject = dynamicTableView.Items[rowIndex];
            var row = (DataGridRow)dynamicTableView.ItemContainerGenerator.ContainerFromItem(rowObject);
            var cell = GetDataGridCell(row, colIndex);
            if (cell != null)
            {
                var downArgs = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
                downArgs.RoutedEvent = DataGridCell.MouseLeftButtonDownEvent;
                var upArgs = new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left);
                upArgs.RoutedEvent = DataGridCell.MouseLeftButtonUpEvent;
                cell.RaiseEvent(downArgs);
                Thread.Sleep(50);
                cell.RaiseEvent(upArgs);
            }
        }

        /// <summary>
        /// Works on the first Image in the cell. A positive cellNumber makes it fully opaque,
        /// otherwise half transparent. When the source is not a DrawingImage, a non-positive
        /// cellNumber hides the image completely. For a drawing, only its DrawingGroup opacity is
        /// toggled: adding moves it from 0 to 0.5 and sets the include tooltip, and removing moves
        /// it from 0.5 to 0 and clears the tooltip. Any other opacity, such as 1, is left as is.
        /// </summary>
        public void CharacterIconOnSelection(DataGridRow dataGridRow, int columnIndex, bool shouldAdd, float cellNumber)
        {
            //===================
            //get cell and image data to show and hide
            //===================

            //get data grid cell
            var dataGridCell = GetDataGridCell(dataGridRow, columnIndex);
            if (dataGridCell == null)
                return;

            //get image from data grid cell to show or hide
            if (GetDescendantByType(dataGridCell, typeof(Image), -1) is not Image image)
                return;

            if (cellNumber > 0)
                image.Opacity = 1.0;
            else
                image.Opacity = .5;
            
            //get drawing image from image to show or hide
            if (image.Source is not DrawingImage drawingImage)
            {
                if (cellNumber <= 0)
                    image.Opacity = 0;
                return;
            }

            //get drawing group from drawing image to show or hide
            if (drawingImage.Drawing is not DrawingGroup drawingGroup)
                return;

            //===================
            //Execute clicking icon function here
            //===================
            ToolTip toolTip = new ToolTip();
            if (shouldAdd)
            {
                // if the icon is not shown, and the user wants to add it
                if (drawingGroup.Opacity == 0)
                {
                    drawingGroup.Opacity = 0.5;

                    //set include tool tip
                    toolTip.Content = EventHandler.GetIncludeToolTip();
                    dataGridCell.ToolTip = toolTip;
                }
            }
            else
            {
                // if the icon is shown, and the user wants to remove it
                if (drawingGroup.Opacity == 0.5)
                {
                    drawingGroup.Opacity = 0;

                    // remove tool tip from whole cell
                    dataGridCell.ToolTip = null;
                }
            }
        }

        /// <summary>
        /// TableData must be set. The grid shows the new row through the collection's change
        /// notification.
        /// </summary>
        public void AddRow(IDictionary<string, object> row)
        {
            TableData.Add(row);
        }

        public void ClearColumns()
        {
            dynamicTableView.Columns.Clear();
        }

        public void ClearData()
        {
            TableData.Clear();
        }

        /// <summary>
        /// Empties TableData first, then removes every column. TableData must be non-null.
        /// </summary>
        public void ClearDataGrid()
        {
            ClearData();
            ClearColumns();
        }

        public void Refresh()
        {
            dynamicTableView.Items.Refresh();
        }

        /// <summary>
        /// Replacing the item raises a replace notification, so the grid regenerates that row.
        /// Out-of-range indices are ignored.
        /// </summary>
        public void UpdateRow(int rowIdx, IDictionary<string, object> row) 
        {
            if (rowIdx < 0)
                return;
            if (rowIdx >= TableData.Count)
                return;
            TableData[rowIdx] = row;
        }

        /// <summary>
        /// After scrolling, UpdateLayout forces layout to run now, so the row's container exists
        /// for callers that look up its cells right away.
        /// </summary>
        public void ScrollToRow(int rowIndex) 
        {
            if (dynamicTableView.Items.IsEmpty)
                return;
            if (rowIndex < 0)
                return;
            if (rowIndex >= dynamicTableView.Items.Count)
                return;
            object jumpItem = dynamicTableView.Items[rowIndex];
            if (jumpItem == null)
                return;
            dynamicTableView.ScrollIntoView(jumpItem);
            dynamicTableView.UpdateLayout();
        }

        /// <summary>
        /// Selects and scrolls to the row, then takes cell number colIndex from the grid's
        /// SelectedCells list, not from Columns. The chosen cell becomes current and editing
        /// begins. A negative colIndex, or one at or past the number of selected cells, stops after
        /// the selection and scroll.
        /// </summary>
        public void ActivateCell(int rowIndex, int colIndex)
        {
            if (dynamicTableView.Items.IsEmpty)
                return;
            if (rowIndex < 0)
                return;
            if (rowIndex >= dynamicTableView.Items.Count)
                return;
            object jumpItem = dynamicTableView.Items[rowIndex];
            if (jumpItem == null)
                return;
            dynamicTableView.SelectedIndex = rowIndex;
            dynamicTableView.ScrollIntoView(jumpItem);

            if (colIndex < 0)
                return;
            var cellInfos = dynamicTableView.SelectedCells;
            if (colIndex >= cellInfos.Count)
                return;
            var cellInfo = cellInfos[colIndex];

            dynamicTableView.CurrentCell = cellInfo;
            dynamicTableView.BeginEdit();
        }

        /// <summary>
        /// Sets only the header sort arrow and does not reorder items. Columns before the match
        /// lose their arrow, the match gets the requested direction, and the loop stops there, so
        /// columns after it are left unchanged. An unknown name clears every column's arrow.
        /// </summary>
        public void SetSortColumn(string columnName, bool isAscending = true)
        {
            ListSortDirection direction = isAscending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            foreach (DataGridColumn column in dynamicTableView.Columns)
            {
                if ((column.Header as string) != columnName)
                {
                    column.SortDirection = null;
                    continue;
                }
                column.SortDirection = direction;
                break;
            }
        }

        /// <summary>
        /// Opens the column menu panel at the given width. HideOptionsPanel undoes this by setting
        /// the width to 0 and hiding both elements.
        /// </summary>
        public void ShowOptionsPanel(int width) {
            ColumnMenuPanel.Width = width;
            ColumnMenuPanel.Visibility = Visibility.Visible;
            ColumnMenuView.Visibility = Visibility.Visible;
        }
        public void HideOptionsPanel() {
            ColumnMenuPanel.Width = 0.0;
            ColumnMenuPanel.Visibility = Visibility.Hidden;
            ColumnMenuView.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Shows only the splitter and the aux view. CollapseAuxView also collapses the three inner
        /// panels, and they stay collapsed after this call until something shows them again.
        /// </summary>
        public void ShowAuxView()
        {
            AuxSplitter.Visibility = Visibility.Visible;
            AuxView.Visibility = Visibility.Visible;
        }

        public void CollapseAuxView() {
            InclusivityPanel.Visibility = Visibility.Collapsed;
            TagsPanel.Visibility = Visibility.Collapsed;
            CastListPanel.Visibility = Visibility.Collapsed;
            AuxSplitter.Visibility = Visibility.Collapsed;
            AuxView.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Opens the button's own context menu directly below the button instead of at the pointer.
        /// OnReportClick does the same for its button.
        /// </summary>
        private void OnAddTabClick(object sender, RoutedEventArgs e) {
            ContextMenu cm = (sender as Button).ContextMenu;
            cm.IsEnabled = true;
            cm.PlacementTarget = (sender as Button);
            cm.Placement = PlacementMode.Bottom;
            cm.IsOpen = true;
        }

        private void OnReportClick(object sender, RoutedEventArgs e)
        {
            ContextMenu cm = (sender as Button).ContextMenu;
            cm.IsEnabled = true;
            cm.PlacementTarget = (sender as Button);
            cm.Placement = PlacementMode.Bottom;
            cm.IsOpen = true;
        }

        public ColumnCheckBox GetColumnCheckBox(string content) {
            var checkbox = new ColumnCheckBox {Content = content};
            return checkbox;
        }

        /// <summary>
        /// Resets the panel flag, removes all rows, columns and tabs, then hides the window. The
        /// same window instance is shown again later and is rebuilt from empty.
        /// </summary>
        public void DoHide() {
            ArePanelsInitialized = false;
            ClearDataGrid();
            ClearAllTabs();

            this.Hide();
        }
        /// <summary>
        /// Cancelling the close keeps the window object alive, so a close request only clears and
        /// hides it through DoHide.
        /// </summary>
        private void NavigatorWindow_Closing(object sender, CancelEventArgs e) {
            DoHide();
            e.Cancel = true;
        }

        /// <summary>
        /// Only the first column with a matching header is changed. Hidden, not Collapsed, is used,
        /// the same as in AddDataColumn.
        /// </summary>
        public void ShowHideDataGridColumn(string columnName, bool show) {
            foreach (DataGridColumn column in dynamicTableView.Columns)
            {
                // Properly cast header and compare contents rather than references in case there are multiple rows with the same name 
                if ((column.Header as string) != columnName)
                    continue;
                column.Visibility = show ? Visibility.Visible : Visibility.Hidden;
                break;
            }
        }

        /// <summary>
        /// An unknown header reports false. The first column with the name decides the answer.
        /// </summary>
        public bool IsColumnVisible(string columnName)
        {
            foreach (var column in dynamicTableView.Columns)
            {
                // Properly cast header and compare contents rather than references in case there are multiple rows with the same name 
                if ((column.Header as string) != columnName)
                    continue;
                return column.Visibility == Visibility.Visible;
            }
            return false;
        }

        private void NavigatorWindow_Deactivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Adds the trailing tab whose header is the shared "addTabButton" resource. It is named
        /// "Addtab", which the drag-and-drop handlers skip. AddTab inserts before the last item, so
        /// this tab must be added before any AddTab call and must stay last.
        /// </summary>
        public void AddNewTabButton() {
            var tabitem = new TabItem();
            {
                tabitem.Width = 30;
                tabitem.VerticalAlignment = VerticalAlignment.Center;
                tabitem.HorizontalAlignment = HorizontalAlignment.Center;
                tabitem.MouseEnter += new MouseEventHandler(EventHandler.OnTabMouseEnter);
                tabitem.MouseLeave += new MouseEventHandler(EventHandler.OnTabMouseLeave);
                Button plusButton = Resources["addTabButton"] as Button;
                plusButton.Width = 30;
                tabitem.Header = plusButton;
                tabitem.Name = "Addtab";
                
                actionTabs.Items.Add(tabitem);
            }
        }

        /// <summary>
        /// Builds a header from a glyph image, a title box and a delete button, and stores the
        /// identifier in the tab's Uid. The tab is inserted just before the last item, which keeps
        /// the "Addtab" tab at the end. At least one tab must already exist, because an empty list
        /// would make the insert index -1.
        /// </summary>
        public void AddTab(string identifier, string title, string glyph)
        {
            var tabimage = new Image() {
                Source = GlyphImageForText(glyph),
                Width = 15,
                Height = 15,
                VerticalAlignment = VerticalAlignment.Center
            };

            // The title box starts read-only and unfocusable, so a click selects the tab instead
            // of editing the title. ActivateTabTextBox later switches it into editing.
            var tabname = new TextBox() {
                Width = 120,
                IsReadOnly = true,
                Focusable = false,
                BorderThickness = new Thickness(0),
                BorderBrush = Brushes.Transparent,
                Background = Brushes.Transparent,
                VerticalAlignment = VerticalAlignment.Center,
                Cursor = Cursors.Arrow,
                Text = title,
            };
            tabname.LostKeyboardFocus += new KeyboardFocusChangedEventHandler(EventHandler.OnTabLostFocus);
            tabname.MouseDoubleClick += new MouseButtonEventHandler(EventHandler.OnTabDoubleClick);

            // The button's content is a character drawn in the FDGlyphs font, the same font
            // GlyphImageForText uses for the tab icons.
            var deletetabbutton = new Button()
            {
                FontFamily = new FontFamily("FDGlyphs"),
                FontSize = 14,
                Content = "!",
                Width = 15,
                Height = 15,
                Visibility = Visibility.Visible,
                ToolTip = "Remove tab",
            };
            deletetabbutton.Click += new RoutedEventHandler(EventHandler.OnTabDeleteClick);
            deletetabbutton.BorderThickness = new Thickness(0);
            deletetabbutton.Background = Brushes.Transparent;
            deletetabbutton.VerticalAlignment = VerticalAlignment.Center;
            deletetabbutton.HorizontalAlignment = HorizontalAlignment.Right;

            var nameholder = new StackPanel() {
                Orientation = Orientation.Horizontal,
                Height = 21,
                Width = 150,
            };
            nameholder.Children.Add(tabimage);
            nameholder.Children.Add(tabname);
            nameholder.Children.Add(deletetabbutton);
            nameholder.VerticalAlignment = VerticalAlignment.Center;

            var tabitem = new TabItem() {
                Uid = identifier,
                Header = nameholder,
            };
            tabitem.MouseEnter += new MouseEventHandler(EventHandler.OnTabMouseEnter);
            tabitem.MouseLeave += new MouseEventHandler(EventHandler.OnTabMouseLeave);
            actionTabs.Items.Insert(actionTabs.Items.Count - 1, tabitem);
        }

        /// <summary>
        /// Each tab's Header and Template are set to null before the items are removed, which
        /// detaches the header elements, including the shared addTabButton, from their tabs.
        /// </summary>
        public void ClearAllTabs() {
            ArePanelsInitialized = false;
            foreach (TabItem tabItem in actionTabs.Items)
            {
                tabItem.Header = null;
                tabItem.Template = null;
            }
            actionTabs.Items.Clear();
        }
        /// <summary>
        /// Enables or disables the first TextBox in each tab header. The loop stops at the first
        /// tab whose header is not a StackPanel. The "Addtab" tab's header is a Button, so when
        /// that tab is last every title tab before it is processed.
        /// </summary>
        private void MakeTabsReadyforDragDrop(bool enable) {
            foreach (TabItem tabItem in actionTabs.Items) 
            {
                if (tabItem.Header is not StackPanel header)
                    return;
                int headerCount = header.Children.Count;
                for (int i = 0; i < headerCount; i++)
                {
                    if (header.Children[i] is not TextBox)
                        continue;
                    (header.Children[i] as TextBox).IsEnabled = enable;
                    break;
                }
            }
        }

        //editing tab in navigator
        private void TabItem_Drag(object sender, MouseEventArgs e)
        {
            // Only a drag that starts on a title tab, with the left button held, begins a move.
            // The title boxes are disabled for the drag and are enabled again only in
            // TabItem_Drop. DoDragDrop blocks until the drop or cancel.
            if (e.Source is not TabItem draggedTab)
                return;
            if (draggedTab.Name == "Addtab")
                return;
            if (Mouse.PrimaryDevice.LeftButton != MouseButtonState.Pressed)
                return;

            MakeTabsReadyforDragDrop(false);
            DragDrop.DoDragDrop(draggedTab, draggedTab, DragDropEffects.Move);
        }

        /// <summary>
        /// Returns the TabItem under the pointer, either the hit element itself or its nearest
        /// TabItem ancestor, or null when the pointer is outside any tab.
        /// </summary>
        private TabItem GetTargetTabItem(object originalSource)
        {
            if (originalSource is not DependencyObject elementAt)
                return null;
            if (elementAt is not TabItem
                && FindParent<TabItem>(elementAt) is not TabItem)
            {
                return null;
            }
            return elementAt as TabItem ?? FindParent<TabItem>(elementAt);
        }

        /// <summary>
        /// The dragged tab is taken to be the selected tab. The order is rebuilt from a copy of the
        /// list. For example, with tabs [A, B, C, +], dragging the selected A onto C gives index 2;
        /// removing A leaves [B, C, +], and inserting at 2 gives [B, C, A, +]. Because the target
        /// is never the "Addtab" tab, the "+" stays last.
        /// </summary>
        private void TabItem_Drop(object sender, DragEventArgs e)
        {
            MakeTabsReadyforDragDrop(true);
            var targetTab = GetTargetTabItem(e.OriginalSource);
            if (targetTab == null)
                return;
            if (targetTab.Name == "Addtab")
                return;
            if (actionTabs.SelectedItem is not TabItem sourceTab)
                return;
            if (sourceTab.Name == "Addtab")
                return;

            // The index is read before the source is removed, so the moved tab ends up at the
            // target's original position.
            int index = actionTabs.Items.IndexOf(targetTab);

            if (targetTab == sourceTab)
                return;

            // Create list from current TabItems collection
            var items = new List<TabItem>();
            foreach (TabItem item in actionTabs.Items)
                items.Add(item);

            // Clear TabHolder without disposing TabItems
            actionTabs.Items.Clear();

            // Apply changes to copy of TabItems
            items.Remove(sourceTab);
            items.Insert(index, sourceTab);

            // Add to TabHolder all TabItems from changed list
            foreach (TabItem tabItem in items)
                actionTabs.Items.Add(tabItem);

            // Reselecting by index keeps the moved tab selected after the collection was cleared
            // and refilled.
            actionTabs.SelectedIndex = index;
        }

        /// <summary>
        /// Returns the item of the DataGridRow that is the hit element or contains it, as an
        /// ExpandoObject, or null when the point is not inside a row.
        /// </summary>
        private ExpandoObject GetTargetRowItem(object originalSource)
        {
            if (originalSource is not DependencyObject elementAt)
                return null;
            if (elementAt is not DataGridRow
                && FindParent<DataGridRow>(elementAt) is not DataGridRow) 
            {
                return null;
            }
            return (elementAt as DataGridRow ?? FindParent<DataGridRow>(elementAt)).Item as ExpandoObject;
        }

        /// <summary>
        /// Needs a loaded tab whose template contains an element named "Border". Otherwise it
        /// returns null.
        /// </summary>
        public Border GetBorder(TabItem tabItem)
        {
            if (tabItem.IsLoaded == false)
                return null;
            if (tabItem.Template.FindName("Border", tabItem) is not Border border)
                return null;
            return border;
        }

        /// <summary>
        /// Turns the title box of a tab into a focused, fully selected editor and hides the tab's
        /// delete button. All three parts are found as the first StackPanel, TextBox and Button in
        /// depth-first order. If any is missing, nothing changes.
        /// </summary>
        public void ActivateTabTextBox(TabItem tabItem)
        {
            if (GetDescendantByType(tabItem, typeof(StackPanel), -1) is not StackPanel stackPanel)
                return;
            if (GetDescendantByType(stackPanel, typeof(TextBox), -1) is not TextBox textBox)
                return;
            if (GetDescendantByType(stackPanel, typeof(Button), -1) is not Button button)
                return;

            textBox.Focusable = true;
            textBox.IsReadOnly = false;
            textBox.Focus();
            textBox.SelectAll();
            textBox.Cursor = Cursors.IBeam;
            button.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// A row drag may start only when the focused element is exactly a DataGridCell, so
        /// dragging inside an open cell editor does not start a row move.
        /// </summary>
        private bool CanDrag() {
            var focusedElem = Keyboard.FocusedElement;
            if (focusedElem == null || focusedElem.GetType() != typeof(DataGridCell))
                return false;
            
            return true;
        }

        /// <summary>
        /// Row drops are accepted only while EventHandler reports an empty filter and the script
        /// tab. Both indices are reset to -1, then the grid itself is packed as the drag data,
        /// which is what IsRowDragData looks for. DoDragDrop blocks, so once it returns,
        /// SourceIndex and DestinationIndex hold the outcome of this drag.
        /// </summary>
        private void dynamicTableView_MouseMove(object sender, MouseEventArgs e)
        {
            if (Mouse.PrimaryDevice.LeftButton != MouseButtonState.Pressed)
                return;
            if (!EventHandler.IsFilterEmpty() || !EventHandler.IsInScriptTab()) 
            {
                dynamicTableView.AllowDrop = false;
            }
            else
            {
                dynamicTableView.AllowDrop = true;
            }

            SourceIndex = -1;
            DestinationIndex = -1;

            if (CanDrag())
                DragDrop.DoDragDrop(dynamicTableView, dynamicTableView, DragDropEffects.All);
        }

        /// <summary>
        /// Recognizes only the payload built by dynamicTableView_MouseMove, which carries a
        /// DataGrid.
        /// </summary>
        private static bool IsRowDragData(DragEventArgs e)
        {
            if (e.Data == null)
                return false;
            if (!e.Data.GetDataPresent(typeof(DataGrid)))
                return false;
            return true;
        }

        /// <summary>
        /// True when the focused element is a RichTextBox and the drop point has that same
        /// RichTextBox as a logical ancestor, which is text being dragged within one editor. Text
        /// dragged between editors, or from outside, is not matched.
        /// </summary>
        private static bool IsTextDragWithinSourceTextBox(DragEventArgs e)
        {
            if (Keyboard.FocusedElement is not RichTextBox sourceRichTextBox)
                return false;
            if (e.OriginalSource is not DependencyObject elementAt)
                return false;
            var targetRichTextBox = FindParent<RichTextBox>(elementAt, false);
            if (targetRichTextBox == null)
                return false;
            return ReferenceEquals(sourceRichTextBox, targetRichTextBox);
        }

        /// <summary>
        /// Every other drag is refused by setting no effect and marking the event handled in the
        /// preview phase, before any element inside the grid can accept it. PreviewDrop below
        /// applies the same rule to the drop.
        /// </summary>
        private void dynamicTableView_PreviewDragOver(object sender, DragEventArgs e)
        {
            if (IsRowDragData(e) || IsTextDragWithinSourceTextBox(e))
                return;
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        private void dynamicTableView_PreviewDrop(object sender, DragEventArgs e)
        {
            if (IsRowDragData(e) || IsTextDragWithinSourceTextBox(e))
                return;
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// The target row is the sender when a row raised the event, otherwise the row around the
        /// hit element. The source is the selected item. For example, dragging selected row 2 onto
        /// row 5 sets SourceIndex 2 and DestinationIndex 5. A drop on the source row leaves both at
        /// -1, and a drop outside any row sets DestinationIndex to -1.
        /// </summary>
        private void dynamicTableView_Drop(object sender, DragEventArgs e)
        {
            if (!IsRowDragData(e))
                return;
            ExpandoObject target;
            if (sender is not DataGridRow row)
            { 
                target = GetTargetRowItem(e.OriginalSource);
            }
            else
            {
                target = row.Item as ExpandoObject;
            }
            var source = dynamicTableView.SelectedItem;
            if (target != source)
            {
                DestinationIndex = dynamicTableView.Items.IndexOf(target);
                SourceIndex = dynamicTableView.Items.IndexOf(source);
            }
        }

        /// <summary>
        /// Runs whenever a row is realized, including after scrolling under virtualization. The row
        /// border is refreshed first. Then, if the row's "__rowIdx" metadata is negative,
        /// EventHandler is asked to load that row's data. The value must be stored as an int,
        /// because it is unboxed directly.
        /// </summary>
        private void dynamicTableView_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            int rowIndex = e.Row.GetIndex();
            if (rowIndex < 0)
                return;
            if (rowIndex >= TableData.Count())
                return;

            if (e.Row is DataGridRow row)
                EventHandler.RefreshRowBorder(row, rowIndex);

            IDictionary<string, object> rowData = TableData[rowIndex] as IDictionary<string, object>;
            if (rowData is null) return;

            if ((int)rowData["__rowIdx"] >= 0)
                return;

            EventHandler.LoadDataForRow(rowIndex);
        }

        /// <summary>
        /// Auto-scrolls while dragging near the edges. The bands come from the scroll viewer's
        /// height: at 500 high, the top band is 500/5 + 20 = 120 and the bottom is 400, so Y below
        /// 120 scrolls up one line and Y above 400 scrolls down one line per DragOver. The scroll
        /// viewer is found by following first children down from the grid.
        /// </summary>
        private void dynamicTableView_DragOver(object sender, DragEventArgs e)
        {
            // Find the scroll viewer
            DependencyObject temp = dynamicTableView;
            while (temp is not ScrollViewer)
                temp = VisualTreeHelper.GetChild(temp, 0);
            var scrollViewer = temp as ScrollViewer;

            // Get the source
            var presentationsource = PresentationSource.FromVisual(this);

            // Verify valid
            if (presentationsource == null) return;
            
            var mousePos = e.GetPosition(dynamicTableView);
            
            // condition of over top 20% ==> scroll up
            double top = scrollViewer.ActualHeight / 5 + 20;
            // condition of bottom 20% ==> scroll down
            double bottom = scrollViewer.ActualHeight * 4 / 5;

            // DragIndex is set to the row under the pointer on every DragOver, before any
            // scrolling.
            var targetRowItem = GetTargetRowItem(e.OriginalSource);
            DragIndex = dynamicTableView.Items.IndexOf(targetRowItem);

            if (mousePos.Y < top)
            {
                scrollViewer.LineUp();
            }

            if (mousePos.Y > bottom)
            {
                scrollViewer.LineDown();
            }
        }

        /// <summary>
        /// Ignored while a cell is being edited, so the editor's own menu is left alone. It passes
        /// the row index, the current column's display index (or -1) and the pointer in screen
        /// coordinates, then marks the event handled.
        /// </summary>
        private void dynamicTableView_RightClick(object sender, MouseButtonEventArgs e)
        {
            if (IsEditingTable())
                return;

            if (sender is not DataGridRow row)
                return;

            var mousePos = dynamicTableView.PointToScreen(Mouse.GetPosition(dynamicTableView));
            var rowIndex = row.GetIndex();
            var currentColumnIndex = (dynamicTableView.CurrentColumn != null) ? dynamicTableView.CurrentColumn.DisplayIndex : -1;
            
            EventHandler.OnRightClick(rowIndex, currentColumnIndex, mousePos);
            e.Handled = true;
        }

        /// <summary>
        /// A click on either repeat button of the slider track jumps the value straight to the
        /// clicked point instead of stepping by one increment. Marking the event handled stops the
        /// button's own repeat stepping.
        /// </summary>
        private void ZoomSlider_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is not RepeatButton button)
                return;
            Track track = FindParent<Track>(button);
            if (track == null)
                return;
            if (track.TemplatedParent is not Slider slider)
                return;

            // Slider Click to increase
            var pos = e.GetPosition(track);
            double val = track.ValueFromPoint(pos);
            slider.Value = val;
            e.Handled = true;
        }

        //used to map edit glyphs to image sources when setting the tab button glyphs
        public static DrawingImage GlyphImageForText(string text)
        {
            var visual = new DrawingVisual();
            var context = visual.RenderOpen();
            var typeface = new Typeface("FDGlyphs");
            double emSize = 32.0;
            var brush = Brushes.Black;
            string tabImageText = text;
            var formattedText = new FormattedText(tabImageText, System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight, typeface, emSize, brush);
            context.DrawText(formattedText, new Point(0, 0));
            context.Close();
            return new DrawingImage(visual.Drawing);
        }
        
        /// <summary>
        /// Scrolls the panel's parent ScrollViewer by the wheel delta. For example, a delta of +120
        /// moves the offset 120 units toward the top. The event is not marked handled.
        /// </summary>
        private void ColumnMenuPanel_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is not StackPanel stackPanel)
                return;
            if (stackPanel.Parent is ScrollViewer parent)
                parent.ScrollToVerticalOffset(parent.VerticalOffset - e.Delta);
        }

        /// <summary>
        /// Hooks the window procedure as soon as the handle exists, so horizontal wheel messages
        /// can be read from the raw message stream.
        /// </summary>
        private void NavigatorWindow_SourceInitialized(object sender, EventArgs args) 
        {
            var window = new WindowInteropHelper(this);
            HwndSource source = HwndSource.FromHwnd(window.EnsureHandle());
            source?.AddHook(new HwndSourceHook(Hook));
        }
 
        /// <summary>
        /// Only the horizontal wheel message is acted on. Its signed delta is taken from the high
        /// word of wParam and passed on as the tilt. Every other message returns zero and is left
        /// to normal processing.
        /// </summary>
        private IntPtr Hook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) 
        {
            if (msg == WM_MOUSEHWHEEL)
            {
                int tilt = (short)HIWORD(wParam);
                OnMouseTilt(tilt);
                return (IntPtr)1;
            }
            else
            {
                return IntPtr.Zero;
            }
        }
        
        private const int WM_MOUSEHWHEEL = 0x020E;
        /// <summary>
        /// Shifts right by 16, keeps the low 16 bits and casts to short, so the sign is restored.
        /// For example, 0x00780000 gives 120 and 0xFF880000 gives -120. On a 64-bit system the
        /// pointer is read as a long before shifting.
        /// </summary>
        private static int HIWORD(IntPtr ptr) {
            if (Environment.Is64BitOperatingSystem)
                return unchecked((short)((long)ptr >> 16 & 0xffffL));
            else
                return unchecked((short)((int)ptr >> 16 & 0xffff));
        }
        
        /// <summary>
        /// Scrolls the element under the pointer horizontally, or its nearest ScrollViewer
        /// ancestor, by the tilt. For example, a tilt of 120 adds 120 to the horizontal offset, and
        /// -120 subtracts it.
        /// </summary>
        private void OnMouseTilt(int tilt) {
            if (Mouse.DirectlyOver is not UIElement mouseOver)
                return;
            ScrollViewer viewer = null;
            if (mouseOver is ScrollViewer view)
            {
                viewer = view;
            }
            else if (FindParent<ScrollViewer>(mouseOver) is ScrollViewer parent)
            {
                viewer = parent;
            }
            if (viewer == null)
                return;
            viewer.ScrollToHorizontalOffset(viewer.HorizontalOffset + tilt);
        }

        /// <summary>
        /// Walks upward recursively and returns the nearest ancestor of type T, or null at the
        /// root. It starts at the parent, so the child itself is never returned. Passing isVisual
        /// false follows the logical tree instead of the visual tree.
        /// </summary>
        public static T FindParent<T>(DependencyObject child, bool isVisual = true) where T : DependencyObject
        {
            // Get the parent
            DependencyObject parentObject = isVisual ? VisualTreeHelper.GetParent(child) : LogicalTreeHelper.GetParent(child);

            // We’ve reached the end of the tree
            if (parentObject == null) 
                return null;

            // Check if the parent matches the type
            if (parentObject is T parent) 
                return parent;
            
            //Keep looking
            return FindParent<T>(parentObject, isVisual);
        }

        /// <summary>
        /// Depth-first search that returns the first element whose runtime type equals the given
        /// type exactly, so subclasses do not match. Templates are applied first, so controls that
        /// are not yet rendered still expose their parts. A depth of 1 checks only the direct
        /// children of the element; any other depth searches the whole subtree.
        /// </summary>
        private DependencyObject GetDescendantByType(DependencyObject element, Type type, int depth = -1)
        {
            if (element == null)
                return null;

            if (element.GetType() == type)
                return element;

            DependencyObject found = null;

            // Support template applied controls
            if (element is FrameworkElement fElmt)
                fElmt.ApplyTemplate();

            int numVisuals = VisualTreeHelper.GetChildrenCount(element);

            for (int i = 0; i < numVisuals; i++)
            {
                DependencyObject visual = VisualTreeHelper.GetChild(element, i);
                if (depth == 1)
                {
                    if (visual != null && visual.GetType() == type)
                        return visual;
                    continue;
                }
                found = GetDescendantByType(visual, type, -1);
                if (found != null)
                    break;
            }

            return found;
        }

        /// <summary>
        /// Returns the first ScrollViewer in the grid's visual tree, the one that scrolls its rows.
        /// </summary>
        public ScrollViewer GetScrollView() 
        {
            return GetDescendantByType(dynamicTableView, typeof(ScrollViewer), -1) as ScrollViewer;
        }

        /// <summary>
        /// The event is marked handled first, so the grid's default scrolling never runs, even when
        /// no ScrollViewer is found. Each event scrolls exactly one line whatever the delta's size.
        /// Shift switches to horizontal scrolling, and a delta of zero does nothing.
        /// </summary>
        private void dynamicTableView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            e.Handled = true;
            if (sender is not DataGrid grid)
                return;
            if (GetDescendantByType(grid, typeof(ScrollViewer), -1) is not ScrollViewer scrollViewer)
                return;

            if (Keyboard.Modifiers != ModifierKeys.Shift)
            {
                if (e.Delta < 0) scrollViewer.LineDown();
                //happen when scrolling the wheel up
                else if (e.Delta > 0) scrollViewer.LineUp();
            }
            else
            {
                if (e.Delta < 0) scrollViewer.LineRight();
                //happen when scrolling the wheel up
                else if (e.Delta > 0) scrollViewer.LineLeft();
            }
        }

        /// <summary>
        /// The nearest TreeViewItem above the button is the column group, and each of its Items is
        /// a per-column TreeViewItem. Select all and deselect all set every column's checkbox. Edit
        /// switches every column into rename mode, and add new is passed to EventHandler. A column
        /// item without the expected panels or checkbox ends the whole loop early.
        /// </summary>
        private void ColumnMenuEditOptionsBTN_Click(object sender, RoutedEventArgs e) {
            
            var tableOptionsButton = sender as Button;

            // Parent = CheckBoxPanel(Grid)
            // GrandParent = columnMenuTreeViewItem
            var columnMenuTreeViewItem = FindParent<TreeViewItem>(tableOptionsButton);
            if (columnMenuTreeViewItem == null)
                return;

            // Parent = columnOptionsTreeViewItem
            var editOptionsPanel = FindControl<StackPanel>(columnMenuTreeViewItem, "EditOptionsPanel");
            if (editOptionsPanel == null)
                return;

            // Parent = columnOptionsTreeViewItem
            var editOptionsDonePanel = FindControl<StackPanel>(columnMenuTreeViewItem, "EditOptionsDonePanel");
            if (editOptionsDonePanel == null)
                return;

            // Only Select All checks the boxes; Deselect All keeps the false value and unchecks
            // them.
            bool willCheck = false;
            switch (tableOptionsButton.Name) {
                case kButtonSelectAll:
                case kButtonDeSelectAll: 
                case kButtonEdit: {
                    
                    if (tableOptionsButton.Name == kButtonSelectAll)
                        willCheck = true;
                    
                    foreach (var columnNames in columnMenuTreeViewItem.Items)
                    {
                        var columnNamesTreeViewItem = columnNames as TreeViewItem;

                        // Grand Parent = columngNamesTreeViewItem
                        var checkBoxPanel = FindControl<StackPanel>(columnNamesTreeViewItem, "CheckBoxPanel");
                        if (checkBoxPanel == null)
                            return;

                        // Grand Parent = columngNamesTreeViewItem
                        var editBoxPanel = FindControl<StackPanel>(columnNamesTreeViewItem, "EditBoxPanel");
                        if (editBoxPanel == null)
                            return;

                        // Grand Parent = checkBoxPanel
                        int nonDepreciatedCheckboxIndex = 1;
                        // A depth of 1 accepts only a ColumnCheckBox that is a direct child of the
                        // panel.
                        var checkBox = GetDescendantByType(checkBoxPanel, typeof(ColumnCheckBox), nonDepreciatedCheckboxIndex) as CheckBox;
                        if (checkBox == null)
                            return;
                        if (tableOptionsButton.Name != kButtonEdit)
                        {
                            // Check/Uncheck all checkboxes
                            checkBox.IsChecked = willCheck;
                        }
                        else
                        {
                            // Parent of Parent = columnNamesTreeViewItem
                            var editName = FindControl<CustomTextBox>(editBoxPanel, "TXTEditColumnName");
                            if (editName == null)
                                return;

                            // Text is what the user edits, while columnName keeps the accepted
                            // name. TXTEditColumnName_LostFocus compares the two to detect a
                            // rename, and BTNEditDone_Click copies columnName back to the
                            // checkbox.
                            editName.Text = checkBox.Content.ToString();
                            editName.columnName = checkBox.Content.ToString();

                            checkBoxPanel.Visibility = Visibility.Collapsed;
                            editBoxPanel.Visibility = Visibility.Visible;
                            editOptionsPanel.Visibility = Visibility.Collapsed;
                            editOptionsDonePanel.Visibility = Visibility.Visible;
                        }
                    }} break;
                case kButtonAddNew: {
                    EventHandler.AddNewColumnMenuItem();
                    } break;
            }
        }

        /// <summary>
        /// Loads a name into the edit box as both its text and its accepted baseline, then focuses
        /// it with all text selected, ready to be typed over.
        /// </summary>
        public static void SetColumnEditName(StackPanel editPanel, string columnName)
        {
            var editName = FindControl<CustomTextBox>(editPanel, "TXTEditColumnName");
            if (editName == null)
                return;

            editName.Text = columnName;
            editName.columnName = columnName;
            editName.Focus();
            editName.SelectAll();
        }

        /// <summary>
        /// Acts only on groups that have column items. Expanding shows the edit options, and for a
        /// group tagged "editable" it also shows the Add New and Edit buttons; expanding a group
        /// without that tag leaves those buttons as they were. Collapsing hides the edit options
        /// and the done panel, and returns every column item from rename mode to checkbox mode.
        /// </summary>
        public static void ColumnMenuGroupExpandedOrCollapsed(TreeViewItem treeView, bool isExpanded) 
        {
            if (treeView.Header is not Grid grid)
                return;

            // treeView has items in it (columnNamesTreeViewItem)
            if (treeView.Items.Count > 0)
            {
                var editOptionsPanel = FindControl<StackPanel>(grid, "EditOptionsPanel");
                if (editOptionsPanel == null)
                    return;

                var editOptionsDonePanel = FindControl<StackPanel>(grid, "EditOptionsDonePanel");
                if (editOptionsDonePanel == null)
                    return;
               
                // Expanding treeView
                if (isExpanded)
                {
                    editOptionsPanel.Visibility = Visibility.Visible;

                    if ((string)treeView.Tag == "editable")
                    {
                        FindControl<Button>(grid, kButtonAddNew).Visibility = Visibility.Visible;
                        FindControl<Button>(grid, kButtonEdit).Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    editOptionsPanel.Visibility = Visibility.Collapsed;

                    foreach (var columnNames in treeView.Items)
                    {
                        var columnNamesTreeViewItem = columnNames as TreeViewItem;

                        // Parent = columnName(Grid)
                        var checkBoxPanel = FindControl<StackPanel>(columnNamesTreeViewItem, "CheckBoxPanel");
                        if (checkBoxPanel == null)
                            return;

                        // Parent = columnName(Grid)
                        var editBoxPanel = FindControl<StackPanel>(columnNamesTreeViewItem, "EditBoxPanel");
                        if (editBoxPanel == null)
                            return;

                        checkBoxPanel.Visibility = Visibility.Visible;
                        editBoxPanel.Visibility = Visibility.Collapsed;
                        editOptionsDonePanel.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search that returns the first element of type T whose Name equals the given
        /// name, checking the element itself before its children. A null parent gives null.
        /// </summary>
        public static T FindControl<T>(UIElement parent, string ControlName) where T : FrameworkElement
        {
            if (parent == null)
                return null;

            if (parent is T tParent)
            {  
                if (tParent.Name == ControlName)
                    return tParent;
            }

            T result = null;
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < childrenCount; i++)
            {
                var child = (UIElement)VisualTreeHelper.GetChild(parent, i);
                var childContol = FindControl<T>(child, ControlName);

                if (childContol != null) {
                    result = FindControl<T>(child, ControlName);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the tab's position among its parent TabControl's items, compared by reference.
        /// It gives -1 for null, for a tab whose direct parent is not a TabControl, and for a tab
        /// not found.
        /// </summary>
        public static int GetTabIndex(TabItem tabItem) {
            if (tabItem == null)
                return -1;

            if (tabItem.Parent is TabControl tabControl) {
                int itemIndex = 0;
                foreach (var item in tabControl.Items)
                {
                    if (item == tabItem)
                        return itemIndex;
                    itemIndex++;
                }
            }

            return -1;
        }

        private void DataGridRowDoubleClick(object sender, MouseButtonEventArgs e)
        {
            EventHandler.OnDataGridRowDoubleClick(sender, e);
        }

        /// <summary>
        /// Deletes the column named in the sibling edit box through EventHandler. Only if that
        /// succeeds is the column's TreeViewItem removed from its parent group item; otherwise the
        /// menu is left as is.
        /// </summary>
        private void BTNColumnDelete_Click(object sender, RoutedEventArgs e) {
            if ((sender as Button).Parent is not StackPanel editPanel)
                return;
            var editColumnName = FindControl<CustomTextBox>(editPanel, "TXTEditColumnName");
            if (editColumnName == null)
                return;

            string columnDeletedText = editColumnName.Text.ToString();

            bool deleted = EventHandler.DeleteColumnMenuItem(columnDeletedText);
            if (deleted == true) {
                var columnMenuItem = FindParent<TreeViewItem>(editPanel);
                if (columnMenuItem == null)
                    return;

                // find columnClass handle = columnInstanceName
                // editPanel.Parent = columnInstance
                // columnInstance.Parent = columnClass
                (columnMenuItem.Parent as TreeViewItem).Items.Remove(columnMenuItem);
            }
        }

        /// <summary>
        /// Compares the typed text with the stored baseline and does nothing when they are equal.
        /// For example, with baseline "Age" and typed "Years", ColumnMenuItemTextChanged("Age",
        /// "Years") is called. On success, both text and baseline take the name returned by
        /// GetMarkedColumnName. On failure, both revert to "Age".
        /// </summary>
        private void TXTEditColumnName_LostFocus(object sender, RoutedEventArgs e) {
            var editCustomTextBox = sender as CustomTextBox;
            string currTextBoxName = editCustomTextBox.Text.ToString();
            string prevTextBoxName = editCustomTextBox.columnName;
            
            // check if text changed before updating
            if (currTextBoxName != prevTextBoxName) {
                bool success = EventHandler.ColumnMenuItemTextChanged(prevTextBoxName, currTextBoxName);
                if (success == true)
                {
                    string markedColumnName = EventHandler.GetMarkedColumnName(currTextBoxName);
                    editCustomTextBox.Text = markedColumnName;
                    editCustomTextBox.columnName = markedColumnName;
                }
                else
                {
                    editCustomTextBox.Text = prevTextBoxName;
                    editCustomTextBox.columnName = prevTextBoxName;
                }
            }
        }

        /// <summary>
        /// Leaves rename mode for the group and copies each column's accepted name, not its raw
        /// text, into the checkbox label. A rename that was rejected in TXTEditColumnName_LostFocus
        /// therefore still shows the old name. A column item missing any expected part ends the
        /// loop early.
        /// </summary>
        private void BTNEditDone_Click(object sender, RoutedEventArgs e) {
            
            var doneButton = sender as Button;

            // doneButton.Parent = scrollViewer(Panel?)
            // doneButtonParent.Parent = columnOptionsTreeViewItem
            var columnMenuTreeViewItem = FindParent<TreeViewItem>(doneButton);
            if (columnMenuTreeViewItem == null)
                return;

            var editOptionsPanel = FindControl<StackPanel>(columnMenuTreeViewItem, "EditOptionsPanel");
            if (editOptionsPanel == null)
                return;

            var editOptionsDonePanel = FindControl<StackPanel>(columnMenuTreeViewItem, "EditOptionsDonePanel");
            if (editOptionsDonePanel == null)
                return;

            editOptionsPanel.Visibility = Visibility.Visible;
            editOptionsDonePanel.Visibility = Visibility.Collapsed;

            foreach (var columnNames in columnMenuTreeViewItem.Items) {
                
                var columnNamesTreeViewItem = columnNames as TreeViewItem;

                // doneButton.Parent = scrollViewer(Panel?)
                // doneButtonParent.Parent = columnOptionsTreeViewItem
                // columnsTreeViewItem.Parent = columnName
                var checkBoxPanel = FindControl<StackPanel>(columnNamesTreeViewItem, "CheckBoxPanel");
                if (checkBoxPanel == null)
                    return;

                var editBoxPanel = FindControl<StackPanel>(columnNamesTreeViewItem, "EditBoxPanel");
                if (editBoxPanel == null)
                    return;

                int nonDepreciatedCheckboxIndex = 1;
                var checkBox = GetDescendantByType(checkBoxPanel, typeof(ColumnCheckBox), nonDepreciatedCheckboxIndex) as CheckBox;
                if (checkBox == null)
                    return;

                var editName = FindControl<CustomTextBox>(editBoxPanel, "TXTEditColumnName");
                if (editName == null)
                    return;

                checkBox.Content = editName.columnName;

                checkBoxPanel.Visibility = Visibility.Visible;
                editBoxPanel.Visibility = Visibility.Collapsed;
            }
        }
    }
}
