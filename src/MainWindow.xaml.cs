/*
 * The main window shows a hardware report and a CPU temperature that refreshes every two seconds,
 * and it turns button clicks into device settings through WMIMethodServices.SetValue. On load it
 * builds the hardware snapshot, logging any failure, then shows the report, takes a first
 * temperature reading and starts the timer. The power and GPU buttons open a modal dialog, and the
 * value is sent only when that dialog's static IsUserChoiceSure is true afterwards. The Fastest
 * and Custom buttons skip their dialog once its static "never tips" flag has been set. The
 * keyboard colour is sent as three bytes.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using BLD.WMIOperation;
using GamingControlCenter.Dialogs;
using GamingControlCenter.Provider;

namespace GamingControlCenter;

/// <summary>
///     MainWindow.xaml 的交互逻辑
/// </summary>
public partial class MainWindow : Window
{
    /// <summary>
    /// DispatcherTimer raises Tick on the UI thread, so the handler can set control text directly.
    /// </summary>
    private readonly DispatcherTimer tempTimer = new() { Interval = TimeSpan.FromSeconds(2) };

    public MainWindow()
    {
        InitializeComponent();
        // The handler is attached here, but the timer runs only after Window_Loaded starts it.
        tempTimer.Tick += (sender, e) => ShowCPUTemp();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // A failure here is logged and not rethrown, so the window still fills in whatever report
        // text ComputerInformation produces.
        try
        {
            PCInfoFormat.InitComputerInformation();
        }
        catch (Exception ex)
        {
            LogHelper.WriteLog("MainWindow", ex);
        }

        PCInfoFormat.ComputerInformation(out var text);
        InfoTextBox.Text = text;
        // This gives a reading at once; without it the text would stay unset for the first
        // two-second interval.
        ShowCPUTemp();
        tempTimer.Start();
    }

    private void ShowCPUTemp()
    {
        PCInfoFormat.GetCPUTemp(out var temp);
        // F1 keeps one decimal, so a reading of 47.5 shows as "CPU 温度：47.5 °C".
        CpuTempTextBlock.Text = $"CPU 温度：{temp:F1} °C";
    }

    private void SaveButton_OnClick(object sender, RoutedEventArgs e)
    {
        PCInfoFormat.SaveComputerInfomation();
    }

    private void QuietButton_OnClick(object sender, RoutedEventArgs e)
    {
        SetPowerMode("确定要切换到安静模式吗？", WMISystemPerMode.QuietMode);
    }

    private void PerformanceButton_OnClick(object sender, RoutedEventArgs e)
    {
        SetPowerMode("确定要切换到性能模式吗？", WMISystemPerMode.PerformanceMode);
    }

    private void SetPowerMode(string tips, WMISystemPerMode mode)
    {
        // ShowDialog blocks until the dialog closes, so the static result read next reflects this
        // choice.
        new PowerTips(tips) { Owner = this }.ShowDialog();
        if (PowerTips.IsUserChoiceSure)
            WMIMethodServices.SetValue(WMIMethodName.SystemPerMode, mode);
    }

    private void FastestButton_OnClick(object sender, RoutedEventArgs e)
    {
        // Once the flag is true, the mode is set without asking.
        if (!FastestTipsDialog.IsNeverTipsChecked)
        {
            new FastestTipsDialog { Owner = this }.ShowDialog();
            if (!FastestTipsDialog.IsUserChoiceSure) return;
        }

        WMIMethodServices.SetValue(WMIMethodName.SystemPerMode, WMISystemPerMode.FastestMode);
    }

    private void CustomButton_OnClick(object sender, RoutedEventArgs e)
    {
        if (!CostomTipsDialog.IsCustomNeverTipsChecked)
        {
            new CostomTipsDialog { Owner = this }.ShowDialog();
            if (!CostomTipsDialog.IsUserChoiceSure) return;
        }

        WMIMethodServices.SetValue(WMIMethodName.SystemPerMode, WMISystemPerMode.CustomMode);
    }

    private void HybridButton_OnClick(object sender, RoutedEventArgs e)
    {
        SetGPUMode(WMIGPUMode.HybridMode);
    }

    private void DiscreteButton_OnClick(object sender, RoutedEventArgs e)
    {
        SetGPUMode(WMIGPUMode.DiscreteMode);
    }

    private void SetGPUMode(WMIGPUMode mode)
    {
        new GraphicsTipsDialog { Owner = this }.ShowDialog();
        if (GraphicsTipsDialog.IsUserChoiceSure)
            WMIMethodServices.SetValue(WMIMethodName.GPUMode, mode);
    }

    private void KeyboardColorButton_OnClick(object sender, RoutedEventArgs e)
    {
        new ColorPickerDialog { Owner = this }.ShowDialog();
        if (ColorPickerDialog.IsUserChoiceSure)
            WMIMethodServices.SetValue(WMIMethodName.RGBKeyboardColor,
                new byte[] { ColorPickerDialog.pickRed, ColorPickerDialog.pickGreen, ColorPickerDialog.pickBlue });
    }
}
