// Stand-in for Intel's FwUpdaterCore: reads the Thunderbolt controllers from the file that THUNDERBOLT_CONTROLLERS names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FwUpdaterCore
{
    public class HostController
    {
        public string Version;
    }

    public class DeviceController
    {
        public string Description;
        public string Version;
        public string ModelId;
    }

    public static class FwUpdateCoreAPI
    {
        public static List<HostController> LoadedControllersList;
        public static List<DeviceController> LoadedDevicesList;

        public static void LoadControllers()
        {
            string[] lines = File.ReadAllLines(Environment.GetEnvironmentVariable("THUNDERBOLT_CONTROLLERS"));
            LoadedControllersList = lines.Take(1).Select(line => new HostController { Version = line }).ToList();
            LoadedDevicesList = lines.Skip(1).Select(line => line.Split('|'))
                .Select(fields => new DeviceController { Description = fields[0], Version = fields[1], ModelId = fields[2] }).ToList();
        }
    }
}
