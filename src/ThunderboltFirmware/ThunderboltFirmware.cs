#region HPIA constants
#if !WITH_CONSOLE
#define HPIA
#endif
#endregion

using FwUpdaterCore;
using System;
using System.Collections.Generic;

namespace IXVEVO.ImageAssistant.ThunderboltFirmware
{
    class Program
    {
        enum ReturnCode
        {
            NoError = 0,
            NotSupported = 1,
        };

        static int Main(string[] args)
        {
            ReturnCode error = ReturnCode.NoError;

#if HPIA
            bool isForHpia;
            isForHpia = (args.Length > 0) && (string.Compare(args[0], "/HPIA", true) == 0);
            char separationChar = (char)26;
#endif

            try
            {
                  FwUpdateCoreAPI.LoadControllers();

                List<HostController> hostControllers = FwUpdateCoreAPI.LoadedControllersList;
                if (hostControllers != null && hostControllers.Count > 0)
                {
                    Console.WriteLine("Host Controller: " + hostControllers[0].Version);
                    List<DeviceController> deviceControllers = FwUpdateCoreAPI.LoadedDevicesList;
                    if (deviceControllers != null && deviceControllers.Count > 0)
                    {
                        foreach (DeviceController devCrt in deviceControllers)
                        {
                            Console.WriteLine(string.Format("Device Controller: {0} | {1} | {2}", devCrt.Description, devCrt.Version, devCrt.ModelId));
                        }
                    }
                    else
                    {
                        Console.WriteLine("No device controllers found!");
                    }
                }
                else
                {
                    Console.WriteLine("Not supported!");
                    error = ReturnCode.NotSupported;
                }
            }
            catch
            {
                Console.WriteLine("Not supported!");
                error = ReturnCode.NotSupported;
            }
            
#if HPIA
            if (isForHpia) // HPIA requires the end of file character!
            {
                Console.Write(separationChar);
            }
#endif
            
            return (int)error;
            
        }
    }
}
