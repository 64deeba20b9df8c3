using System.Windows;

namespace GamingControlCenter {
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application {
    }
}
