/*
 * Lets the user pick an RGB colour in three ways: clicking a pixel of an image, pressing a preset,
 * or typing 0–255 per channel. Every path ends in setColor, which stores the channels in static
 * fields, fills the text boxes and repaints the preview. Because the fields are static, a new
 * instance reloads the last colour on load, and callers can read the Sure/Cancel result after the
 * window closes.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GamingControlCenter.Dialogs;

/// <summary>
///     ColorPickerDialog.xaml 的交互逻辑
/// </summary>
public partial class ColorPickerDialog : Window
{
    public static byte pickRed;
    public static byte pickGreen;
    public static byte pickBlue;

    public static bool IsUserChoiceSure;

    public ColorPickerDialog()
    {
        InitializeComponent();
    }

    private void ColorPicker_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
        PickColor(sender as Image);
    }

    private void PickColor(Image colorPicker)
    {
        var mousePosition = Mouse.GetPosition(colorPicker);
        var bmp = colorPicker.Source as BitmapSource;
        // An ArgumentException, such as from a point that maps outside the bitmap, is ignored and
        // keeps the current colour.
        try
        {
            // Scales the layout-unit mouse position to bitmap pixels: with ActualWidth 200,
            // PixelWidth 400 and X 50, the column is 400*50/200 = 100.
            CroppedBitmap cb = new(bmp, new Int32Rect(
                (int)(bmp.PixelWidth * mousePosition.X / colorPicker.ActualWidth),
                (int)(bmp.PixelHeight * mousePosition.Y / colorPicker.ActualHeight), 1, 1));
            var pixels = new byte[bmp.Format.BitsPerPixel / 8];
            cb.CopyPixels(pixels, bmp.Format.BitsPerPixel / 8, 0);
            // Bytes 2, 1 and 0 are read as red, green and blue, which is a blue-first byte order
            // such as Bgra32.
            setColor(pixels[2], pixels[1], pixels[0]);
        }
        catch (ArgumentException)
        {
            //ignore.
        }
    }

    private void setColor(byte r, byte g, byte b)
    {
        // The fields are set first because each Text assignment raises Color_TextChanged, which
        // calls setColor again and takes the other two channels from these fields.
        pickRed = r;
        pickGreen = g;
        pickBlue = b;
        ColorR.Text = r.ToString();
        ColorG.Text = g.ToString();
        ColorB.Text = b.ToString();
        Color color = Color.FromRgb(r, g, b);
        SettingColor.Background = new SolidColorBrush(color);
    }

    private void DefaultRed_Click(object sender, RoutedEventArgs e)
    {
        setColor(255, 0, 0);
    }

    private void DefaultGreen_Click(object sender, RoutedEventArgs e)
    {
        setColor(0, 128, 0);
    }

    private void DefaultBlue_Click(object sender, RoutedEventArgs e)
    {
        setColor(0, 0, 255);
    }

    private void DefaultYellow_Click(object sender, RoutedEventArgs e)
    {
        setColor(255, 255, 0);
    }

    private void DefaultPurple_Click(object sender, RoutedEventArgs e)
    {
        setColor(128, 0, 128);
    }

    private void DefaultIndigo_Click(object sender, RoutedEventArgs e)
    {
        setColor(0, 255, 255);
    }

    private void SureButton_OnClick(object sender, RoutedEventArgs e)
    {
        // This is static, so the caller can read it after the window closes.
        IsUserChoiceSure = true;
        Close();
    }

    private void CancelButton_OnClick(object sender, RoutedEventArgs e)
    {
        IsUserChoiceSure = false;
        Close();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        setColor(pickRed, pickGreen, pickBlue);
    }

    private void PreviewTextInput1(object sender, TextCompositionEventArgs e)
    {
        // Tests only the typed chunk, not the whole resulting text. Digits up to 255 pass.
        // Anything else is blocked, including an empty chunk, which fails int.Parse.
        // Color_TextChanged enforces limits on the full text.
        var regex = new Regex(@"^\d{0,3}$");
        //正则匹配：仅允许0或多个数值； 
        if (regex.IsMatch(e.Text))
        {
            var strTemp = e.Text;
            if (strTemp.Length <= 3)
                try
                {
                    var res = int.Parse(strTemp);
                    if (res <= 255)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                catch
                {
                    e.Handled = true;
                    return;
                }
        }

        e.Handled = true;
    }

    private void Color_TextChanged(object sender, TextChangedEventArgs e)
    {
        lock (this)
        {
            var textBox = sender as TextBox;
            // Each corrective assignment returns at once because the new Text raises this handler
            // again, and that pass applies it: typing 300 becomes 255, and the next pass sets the
            // channel to 255.
            if (textBox.Text.Length < 1)
            {
                textBox.Text = "0";

                return;
            }

            if (textBox.Text.Length > 3)
            {
                textBox.Text = textBox.Text.Substring(0, 3);

                return;
            }

            try
            {
                var num = int.Parse(textBox.Text);
                if (num > 255)
                {
                    textBox.Text = "255";

                    return;
                }

                // The box's Tag picks which channel changes; the other two keep their stored
                // values.
                switch (textBox.Tag as string)
                {
                    case "R":
                        setColor((byte)num, pickGreen, pickBlue);
                        break;
                    case "G":
                        setColor(pickRed, (byte)num, pickBlue);
                        break;
                    case "B":
                        setColor(pickRed, pickGreen, (byte)num);
                        break;
                }
            }
            catch
            {
                // Text that does not parse is trimmed by one character per pass until it parses or
                // is one character long, which then becomes 0: 12a becomes 12.
                if (textBox.Text.Length <= 1)
                {
                    textBox.Text = "0";

                    return;
                }

                try
                {
                    if (textBox.Text.Length <= 1)
                    {
                        textBox.Text = "0";
                        return;
                    }

                    textBox.Text = textBox.Text[..^1];
                }
                catch
                {
                    textBox.Text = "0";
                }
            }
        }
    }
}
