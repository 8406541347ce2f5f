using System.Runtime.CompilerServices;

using Selvaro.Framework.MaintenanceTool.MaintenanceToolNet;

[assembly: MntToolNetVersion("Ver.{0}")]
[assembly: InternalsVisibleTo("MaintenanceTool.Tests")]
