// Stand-in for the Xceed WPF toolkit (Xceed.Wpf.Toolkit), which no package registry here serves.
// It holds only the types and members this program uses, as small working WPF controls.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A named colour, as shown in a picker's list of recent or standard colours.
    /// </summary>
    public class ColorItem
    {
        public ColorItem(Color? color, string name)
        {
            Color = color;
            Name = name;
        }

        public Color? Color { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Picks a colour with red, green and blue sliders over a swatch of the selected colour.
    /// </summary>
    public class ColorCanvas : Control
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            "SelectedColor", typeof(Color?), typeof(ColorCanvas),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorPropertyChanged));

        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedColorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Color?>), typeof(ColorCanvas));

        /// <summary>
        /// Only red, green and blue sliders exist in this stub. The toolkit's ColorCanvas also has
        /// a spectrum, an alpha slider and a hex text box. Here alpha is carried over from the
        /// previous colour but can never be changed.
        /// </summary>
        private readonly Slider[] mSliders = new Slider[3];
        private readonly Border mSwatch = new Border { Height = 24, Margin = new Thickness(2) };
        private bool mUpdating;

        public ColorCanvas()
        {
            var panel = new StackPanel { MinWidth = 160 };
            panel.Children.Add(mSwatch);
            for (int i = 0; i < mSliders.Length; i++)
            {
                mSliders[i] = new Slider { Minimum = 0, Maximum = 255, IsSnapToTickEnabled = true, TickFrequency = 1, Margin = new Thickness(2) };
                mSliders[i].ValueChanged += OnSliderChanged;
                panel.Children.Add(mSliders[i]);
            }
            Template = new ControlTemplate(typeof(ColorCanvas)) { VisualTree = new FrameworkElementFactory(typeof(ContentPresenter)) };
            AddVisualChild(panel);
            mPanel = panel;
        }

        private readonly StackPanel mPanel;

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => mPanel;

        protected override Size MeasureOverride(Size constraint)
        {
            mPanel.Measure(constraint);
            return mPanel.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            mPanel.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        public Color? SelectedColor
        {
            get { return (Color?)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<Color?> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        private void OnSliderChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (mUpdating)
                return;
            byte alpha = SelectedColor.HasValue ? SelectedColor.Value.A : (byte)255;
            SelectedColor = Color.FromArgb(alpha, (byte)mSliders[0].Value, (byte)mSliders[1].Value, (byte)mSliders[2].Value);
        }

        private static void OnSelectedColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var canvas = (ColorCanvas)d;
            var color = (Color?)e.NewValue;
            canvas.mUpdating = true;
            canvas.mSliders[0].Value = color?.R ?? 0;
            canvas.mSliders[1].Value = color?.G ?? 0;
            canvas.mSliders[2].Value = color?.B ?? 0;
            canvas.mUpdating = false;
            canvas.mSwatch.Background = color.HasValue ? new SolidColorBrush(color.Value) : null;
            canvas.RaiseEvent(new RoutedPropertyChangedEventArgs<Color?>((Color?)e.OldValue, color, SelectedColorChangedEvent));
        }
    }

    /// <summary>
    /// A swatch button that opens a popup holding a ColorCanvas. Its template's root Grid holds the
    /// button first and the Popup second.
    /// </summary>
    public class ColorPicker : Control
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            "SelectedColor", typeof(Color?), typeof(ColorPicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedColorPropertyChanged));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            "IsOpen", typeof(bool), typeof(ColorPicker),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnIsOpenPropertyChanged));

        /// <summary>
        /// Stored here but never shown, since this stub's popup holds only a ColorCanvas. The
        /// toolkit's ColorPicker popup lists standard and recent colours, with an Advanced button
        /// (whose caption this sets) leading to the canvas.
        /// </summary>
        public static readonly DependencyProperty AdvancedButtonHeaderProperty = DependencyProperty.Register(
            "AdvancedButtonHeader", typeof(string), typeof(ColorPicker), new PropertyMetadata("Advanced"));

        public static readonly RoutedEvent SelectedColorChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedColorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Color?>), typeof(ColorPicker));

        public static readonly RoutedEvent OpenedEvent = EventManager.RegisterRoutedEvent(
            "Opened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ColorPicker));

        public static readonly RoutedEvent ClosedEvent = EventManager.RegisterRoutedEvent(
            "Closed", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ColorPicker));

        public ColorPicker()
        {
            var self = new RelativeSource(RelativeSourceMode.TemplatedParent);

            var swatch = new FrameworkElementFactory(typeof(Border));
            swatch.SetValue(FrameworkElement.MinWidthProperty, 24.0);
            swatch.SetValue(FrameworkElement.MinHeightProperty, 16.0);
            swatch.SetBinding(Border.BackgroundProperty, new Binding("SelectedColor") { RelativeSource = self, Converter = new ColorToBrushConverter() });

            var button = new FrameworkElementFactory(typeof(ToggleButton));
            button.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsOpen") { RelativeSource = self, Mode = BindingMode.TwoWay });
            button.AppendChild(swatch);

            var canvas = new FrameworkElementFactory(typeof(ColorCanvas));
            canvas.SetBinding(ColorCanvas.SelectedColorProperty, new Binding("SelectedColor") { RelativeSource = self, Mode = BindingMode.TwoWay });

            var popup = new FrameworkElementFactory(typeof(Popup));
            popup.SetValue(Popup.StaysOpenProperty, false);
            popup.SetBinding(Popup.IsOpenProperty, new Binding("IsOpen") { RelativeSource = self, Mode = BindingMode.TwoWay });
            popup.AppendChild(canvas);

            var root = new FrameworkElementFactory(typeof(Grid));
            root.AppendChild(button);
            root.AppendChild(popup);
            Template = new ControlTemplate(typeof(ColorPicker)) { VisualTree = root };
        }

        public Color? SelectedColor
        {
            get { return (Color?)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        public string AdvancedButtonHeader
        {
            get { return (string)GetValue(AdvancedButtonHeaderProperty); }
            set { SetValue(AdvancedButtonHeaderProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<Color?> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        private static void OnSelectedColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColorPicker)d).RaiseEvent(new RoutedPropertyChangedEventArgs<Color?>((Color?)e.OldValue, (Color?)e.NewValue, SelectedColorChangedEvent));
        }

        private static void OnIsOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColorPicker)d).RaiseEvent(new RoutedEventArgs((bool)e.NewValue ? OpenedEvent : ClosedEvent));
        }

        private class ColorToBrushConverter : IValueConverter
        {
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is Color color ? new SolidColorBrush(color) : null;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return (value as SolidColorBrush)?.Color;
            }
        }
    }

    /// <summary>
    /// A number box: the text is parsed into Value; the Up and Down keys step it by Increment.
    /// </summary>
    public class DoubleUpDown : TextBox
    {
        /// <summary>
        /// Unlike the toolkit's DoubleUpDown, which is a Control built on the toolkit's own up-down
        /// base, this stub is a bare TextBox. It has no spinner buttons and no Minimum or Maximum
        /// limit.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double?), typeof(DoubleUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValuePropertyChanged));

        private bool mUpdating;

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// In this stub Increment is a plain property, whereas the toolkit's Increment is a
        /// dependency property. It can be set here but not bound.
        /// </summary>
        public double Increment { get; set; } = 1;

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (mUpdating)
                return;
            mUpdating = true;
            Value = double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double value) ? value : null;
            mUpdating = false;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                Value = (Value ?? 0) + (e.Key == Key.Up ? Increment : -Increment);
                e.Handled = true;
            }
            base.OnPreviewKeyDown(e);
        }

        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = (DoubleUpDown)d;
            if (box.mUpdating)
                return;
            box.mUpdating = true;
            box.Text = ((double?)e.NewValue)?.ToString(CultureInfo.CurrentCulture) ?? "";
            box.mUpdating = false;
        }
    }
}

namespace Xceed.Wpf.Toolkit.PropertyGrid
{
}

namespace Xceed.Wpf.Toolkit.PropertyGrid.Attributes
{
}
