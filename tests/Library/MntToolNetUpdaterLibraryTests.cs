/*
 * Runs the updater process with the UpdateSetting command for a temporary folder that does not
 * exist yet and waits for it to exit. The test expects a Successful exit code, with mnttoolNet.db
 * created in that folder.
 */
using System.Collections.Generic;
using System.IO;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Xunit;

namespace MaintenanceTool.Tests.Library
{
    public class MntToolNetUpdaterLibraryTests
    {
        [Fact]
        public void UpdateSettingCreatesTheMissingMainDatabaseThroughTheUpdaterProcess()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mainDb" + Path.GetRandomFileName());
            string message = "";
            var library = new MntToolNetUpdaterLibrary();

            var code = library.CallWaitForExit(MntToolNetUpdaterLibrary.Command.UpdateSetting, false, null, new List<string> { dir }, ref message);

            Assert.Equal(MntToolNetUpdaterLibrary.MntUpdateExitCode.Successful, code);
            // The updater's message becomes the failure text if the file is missing.
            Assert.True(File.Exists(Path.Combine(dir, "mnttoolNet.db")), message);
        }
    }
}
