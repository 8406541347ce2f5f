/*
 * Exercises the remote-connect customer files: registering a customer under the next free file
 * name, finding and listing it, then deleting it. The settings folder under the application folder
 * is removed afterwards only if the test created it.
 */
using System.IO;
using System.Windows.Forms;
using Selvaro.Framework.CommunicationEngine.Kernel.Mnet;
using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;
using Selvaro.Framework.MaintenanceToolLibrary.Properties;
using Xunit;

namespace MaintenanceTool.Tests.RemoteConnect
{
    public class RemoteConnectCustomerFileTests
    {
        [Fact]
        public void RegisteredCustomerIsListedFoundAndDeleted()
        {
            string folder = Path.Combine(Application.StartupPath, "RemoteConnectCustomer");
            bool existed = Directory.Exists(folder);
            var library = new RemoteConnectCustomerFileLibrary();
            try
            {
                string first = library.GetCreatableFileName();
                library.CreateSettingFile(first, "TestCustomerA", "03-1234", MNConverterModemTone.DP);
                // Once the first name holds a file, the next free name differs from it.
                string second = library.GetCreatableFileName();
                Assert.NotEqual(first, second);

                Assert.Equal(first, library.GetSettingFileNameFromCustomer("TestCustomerA"));
                string[] record = library.GetSettingFileDataModel().SettingFileDataList.Find(data => data[1] == "TestCustomerA");
                // A listed record holds the file name, customer, phone number and the tone's
                // display text, here the pulse text for DP.
                Assert.Equal(new[] { first, "TestCustomerA", "03-1234", Resources.ToneType_Pulse }, record);

                library.DeleteSettingFile("TestCustomerA");
                Assert.Null(library.GetSettingFileNameFromCustomer("TestCustomerA"));
                // Deleting the customer frees its file name, so that name is offered again.
                Assert.Equal(first, library.GetCreatableFileName());
            }
            finally
            {
                if (!existed && Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
