/*
 * A single startup test that reads what the shared App fixture recorded while starting, then
 * checks the main window's state afterwards and that no errors were logged.
 */
using Xunit;

namespace RT.Tests
{
    [Collection("app")]
    public class StartTests
    {
        private readonly App _app;

        public StartTests(App app)
        {
            _app = app;
        }

        [Fact]
        public void Start_ShowsLoginOverMainWindow_RefusesEmptyPassword_ThenMainWindow()
        {
            Assert.True(_app.LoginShownOverMain);
            Assert.Contains("Please, enter password", _app.EmptyPasswordMessage);
            Assert.True(Ui.Do(() => _app.Main.btConnect.Enabled && _app.Main.btConnect.Text == "Connect"));
            Assert.Equal("127.0.0.1", PublicVar._serverIP);
            Assert.True(_app.LocaterHiddenAtStart);
            // Panel2 must be taller than its minimum size, so the lower part of the right split is
            // open at start.
            Assert.True(Ui.Do(() => _app.Main.SplitContainerRight.Panel2.Height > _app.Main.SplitContainerRight.Panel2MinSize));
            Assert.Empty(_app.Errors);
        }
    }
}
