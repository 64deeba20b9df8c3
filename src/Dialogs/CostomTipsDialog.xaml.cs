/*
 * Confirmation window. Sure sets IsUserChoiceSure and copies the never-tips checkbox state into
 * IsCustomNeverTipsChecked, while Cancel only clears IsUserChoiceSure. Both buttons close the
 * window, and the static flags stay readable afterwards.
 */
using System.Windows;
using System.Windows.Controls;

namespace GamingControlCenter.Dialogs;

/// <summary>
///     CostomTipsDialog.xaml 的交互逻辑
/// </summary>
public partial class CostomTipsDialog : Window
{
    public static bool IsUserChoiceSure;
    public static bool IsCustomNeverTipsChecked;

    public CostomTipsDialog()
    {
        InitializeComponent();
    }

    private void SureButton_OnClick(object sender, RoutedEventArgs e)
    {
        IsCustomNeverTipsChecked = NeverTipsEnabledCheckBox.IsChecked.Value;
        IsUserChoiceSure = true;
        Close();
    }

    private void CancelButton_OnClick(object sender, RoutedEventArgs e)
    {
        IsUserChoiceSure = false;
        Close();
    }
}
