/*
 * Confirmation window whose buttons set the static IsUserChoiceSure and close it, leaving the
 * answer readable afterwards. The string constructor replaces the text of powertipsTextBlock with
 * the given message.
 */
using System.Windows;
using System.Windows.Controls;

namespace GamingControlCenter.Dialogs;

/// <summary>
///     PowerTips.xaml 的交互逻辑
/// </summary>
public partial class PowerTips : Window
{
    public static bool IsUserChoiceSure;

    public PowerTips()
    {
        InitializeComponent();
    }

    public PowerTips(string tipstr)
    {
        InitializeComponent();
        powertipsTextBlock.Text = tipstr;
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
