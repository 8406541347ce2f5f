using System;
using System.IO;
using System.Linq;
using MaintenanceTool.Tests.CommunicationEngine;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.ValteFen.API.Json;
using Xunit;

namespace MaintenanceTool.Tests.ValteFen
{
    /// <summary>The uploader's client against the service's stand-in (stubs/ValteFenService), at the connection setting's protocol://host.</summary>
    public class ValteFenServiceTests
    {
        [Fact]
        public void SignsInListsThePropertiesAndPostsAMonitoringThatTheServiceStores()
        {
            string dir = Path.Combine(Path.GetTempPath(), "valtefen" + Path.GetRandomFileName());
            string store = Path.Combine(dir, "posted");
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            using (var service = new StandIn("ValteFenService", "--user tech secret U1 --property P1 Tower --equipment P1 E51 SysA 51 --store \"" + store + "\""))
            {
                string[] setting = service.Address.Split(new[] { "://" }, StringSplitOptions.None);
                var valteFen = new ValteFenLibrary(lib) { Protocol = setting[0], Host = setting[1] };

                Assert.Equal(eAPIResult.LoginId_PasswordNG, valteFen.Login("tech", "wrong").ResponseData.result);
                LoginRes login = valteFen.Login("tech", "secret").ResponseData;
                Assert.Equal(eAPIResult.Sucess, login.result);

                PropertyInfo.Property property = valteFen.GetProperties(login.userId).ResponseData.properties.Single();
                Assert.Equal(new[] { "P1", "Tower" }, new[] { property.propertyId, property.name });
                EquipmentInfo.Equipment unit = valteFen.GetEquipmentInfo(login.userId, property.propertyId).ResponseData.equipments.Single();
                Assert.Equal(new[] { "E51", "SysA", "51" }, new[] { unit.equipmentId, unit.systemName, unit.mnetAddress });

                var monitoring = new MaintenanceData { userId = login.userId, propertyId = "P1", equipmentId = "E51", systemName = "SysA", mnetAddress = "51", name = "site" };
                monitoring.data.Add(new MaintenanceData.Data { datetime = "2024-05-01T01:00:00Z" });
                monitoring.data[0].items.Add(new MaintenanceData.Data.Item { name = "TH1", value = "21.5" });
                ValteFenAPIResponse<MaintenanceDataRes> posted = valteFen.PostMaintenanceData(monitoring);
                Assert.Equal(eAPIResult.Sucess, posted.ResponseData.result);

                MaintenanceData stored = JsonSerializer.Deserialize<MaintenanceData>(File.ReadAllText(Directory.GetFiles(store).Single()));
                Assert.Equal(new[] { "U1", "E51", "51", "site" }, new[] { stored.userId, stored.equipmentId, stored.mnetAddress, stored.name });
                Assert.Equal("21.5", stored.data.Single().items.Single().value);
            }
        }

        /// <summary>A request the service answers 401 (not signed in) asks for a new sign-in; declining it cancels the request.</summary>
        [Fact]
        public void RequestOfAUserNotSignedInAsksForASignInAndIsCancelledWithoutOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "valtefen" + Path.GetRandomFileName());
            var lib = new MainteToolNetLibrary("MT" + DateTime.Now.ToString("yyyyMMddHH"), dir, dir, false, false, false, false, MtNetModeKind.MainteTool);
            using (var service = new StandIn("ValteFenService", "--user tech secret U1 --property P1 Tower --store \"" + Path.Combine(dir, "posted") + "\""))
            {
                string[] setting = service.Address.Split(new[] { "://" }, StringSplitOptions.None);
                var valteFen = new ValteFenLibrary(lib) { Protocol = setting[0], Host = setting[1] };
                int asked = 0;
                valteFen.OnLoginRequired += () => ++asked == 1 && valteFen.Login("tech", "secret").ResponseData.result == eAPIResult.Sucess;

                Assert.Equal("P1", valteFen.GetProperties("U1").ResponseData.properties.Single().propertyId);
                Assert.Throws<ValteFenLibrary.LoginCancelException>(() => valteFen.GetProperties("U2"));
                Assert.Equal(2, asked);
            }
        }
    }
}
