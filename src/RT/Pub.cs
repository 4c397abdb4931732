/*
 * Holds the main form in a static field and forwards non-empty ticker symbols to it once it is
 * set.
 */
namespace RT
{
    public static class Pub
    {
        public static frmClient _gMainForm;

        public static void SwitchTicker(string symbol)
        {
            if (!string.IsNullOrEmpty(symbol))
            {
                if (_gMainForm != null)
                {
                    _gMainForm.SwitchTickerExt(symbol);
                }
            }
        }
    }
}
