/*
 * Forces the process-wide default culture and UI culture to the invariant culture at startup, so
 * formatting and parsing do not follow the user's regional settings. It does this by writing
 * private static fields of CultureInfo through reflection.
 */
namespace RaltaTo
{
    using System.Globalization;
    using System.Windows;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            SetCultureToInvariant();
        }

        private void SetCultureToInvariant()
        {
            var type = typeof(CultureInfo);
            var invariantCulture = CultureInfo.InvariantCulture;
            try
            {
                // Static field, so the target argument is not used; any exception (for example,
                // the field not existing on this runtime) is swallowed below and leaves the
                // culture unchanged.
                type.InvokeMember(
                    "s_userDefaultCulture",
                    System.Reflection.BindingFlags.Static |
                    System.Reflection.BindingFlags.SetField |
                    System.Reflection.BindingFlags.NonPublic,
                    null, invariantCulture, new object[] { invariantCulture });
                type.InvokeMember(
                    "s_userDefaultUICulture",
                    System.Reflection.BindingFlags.Static |
                    System.Reflection.BindingFlags.SetField |
                    System.Reflection.BindingFlags.NonPublic,
                    null, invariantCulture, new object[] { invariantCulture });
            }
            catch
            { }
        }
    }
}
