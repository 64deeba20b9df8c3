/*
 * Confirmation window whose Sure and Cancel buttons set the static IsUserChoiceSure to true or
 * false and then close it, so the answer can still be read once the window is gone.
 */
using System.Windows;
using System.Windows.Controls;

namespace GamingControlCenter.Dialogs;

/// <summary>
///     GraphicsTipsDialog.xaml 的交互逻辑
/// </summary>
public partial class GraphicsTipsDialog : Window
{
    public static bool IsUserChoiceSure;

    public GraphicsTipsDialog()
    {
        InitializeComponent();
    }

    private void SureButton_OnClick(object sender, RoutedEventArgs e)
    {
        IsUserChoiceSure = true;
        Close();
    }

    private void CancelButton_OnClick(object sender, RoutedEventArgs e)
    {
        IsUserChoiceSure = false;
        Close();
    }
}
