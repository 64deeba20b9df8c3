/*
 * Collects CPU, memory, disk, GPU, network, OS and drive-letter-to-disk data through WMI, and
 * exercises a set of WMI getters, setters and events from the console. Each info method builds a
 * WMI class name and a comma-separated property list, hands them to the shared static WmiService,
 * and parses the returned JSON text. That text has a "count" number and a "data" array of objects
 * keyed by the requested property names. The CPU and OS methods read only the first data element
 * into an out struct. The other methods loop count times and append one entry per element to the
 * caller's list.
 */
using ACPI;
using BLD.WMIOperation;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Management;
using System.Text.Json;

namespace GamingControlCenter
{
    /// <summary>
    /// The methods hold no per-call state. Everything they need comes from their arguments and the
    /// one static WMI service below.
    /// </summary>
    public class ComputerInfo
    {
        /// <summary>
        /// Shared by every static info method below. Each call passes a class name and a key list
        /// and receives the JSON result through an out string.
        /// </summary>
        static WmiService wmiQuery = new WmiService();

        /*
        * ########################################################### CPU信息 ################################################################
        */
        private int brisk_pc_cpu_setBits()
        {
            return 0;
        }

        private int brisk_pc_cpu_decode()
        {
            return 0;
        }

        /// <summary>
        /// Fills cpuInfo from the first Win32_Processor instance only, so on a machine with several
        /// processor sockets the later ones are ignored. It returns 0 whenever it finishes, and any
        /// parse or lookup failure surfaces as an exception rather than a code. Because cpuInfo is
        /// an out struct whose fields are all assigned on every path, the caller always gets a
        /// fully set value when no exception occurs.
        /// </summary>
        public static int brisk_pc_cpu_info(out CPU_INTERNAL_INFO cpuInfo)
        {
            string ClassName = "Win32_Processor";
            string Name = "Name";
            string NumberOfCores = "NumberOfCores";
            string NumberOfLogicalProcessors = "NumberOfLogicalProcessors";
            string MaxClockSpeed = "MaxClockSpeed";

            // Produces "Name,NumberOfCores,NumberOfLogicalProcessors,MaxClockSpeed". The same
            // constants are reused as the JSON property names when reading the result, so the two
            // must stay spelled alike.
            string Keys = Name + "," + NumberOfCores + "," + NumberOfLogicalProcessors + "," + MaxClockSpeed;
            string Values = "";

            // The return value of GetValueByKey is not checked. JsonDocument.Parse throws if
            // Values is not valid JSON, for example if it is left as the empty string.
            wmiQuery.GetValueByKey(ClassName, Keys, out Values);

            using JsonDocument jsonDoc = JsonDocument.Parse(Values);
            JsonElement jsonRoot = jsonDoc.RootElement;

            JsonElement dataObj = jsonRoot.GetProperty("data");
            // Indexing the data array throws if the array is empty, so a result with no processor
            // rows raises an exception here.
            JsonElement dataItem = dataObj[0];
            // GetProperty throws KeyNotFoundException if the service omitted the key, so every
            // requested name must be present in the first object.
            dataItem = dataItem.GetProperty(Name);
            cpuInfo.name = dataItem.ToString();
            dataItem = dataObj[0];
            dataItem = dataItem.GetProperty(NumberOfCores);
            // JsonElement.ToString returns an empty string for a JSON null, so a null WMI property
            // lands in the else branch and becomes 0. A number yields its raw text, for example
            // "8", which int.Parse turns into 8. A non-numeric string would make int.Parse throw.
            if (!String.IsNullOrEmpty(dataItem.ToString()))
            {
                dataItem = dataObj[0];
                dataItem = dataItem.GetProperty(NumberOfCores);
                cpuInfo.physics_cores = int.Parse(dataItem.ToString());
            }
            else {
                cpuInfo.physics_cores = 0;
            }
            dataItem = dataObj[0];
            dataItem = dataItem.GetProperty(NumberOfLogicalProcessors);
            if (!String.IsNullOrEmpty(dataItem.ToString()))
            {
                dataItem = dataObj[0];
                dataItem = dataItem.GetProperty(NumberOfLogicalProcessors);
                cpuInfo.logic_cores = int.Parse(dataItem.ToString());
            }
            else {
                cpuInfo.logic_cores = 0;
            }
            dataItem = dataObj[0];
            dataItem = dataItem.GetProperty(MaxClockSpeed);
            if (!String.IsNullOrEmpty(dataItem.ToString()))
            {
                dataItem = dataObj[0];
                dataItem = dataItem.GetProperty(MaxClockSpeed);
                // MaxClockSpeed is reported by Win32_Processor in MHz, so a value of 3200 is
                // stored as 3200 with no unit conversion.
                cpuInfo.base_speed = int.Parse(dataItem.ToString());
            }
            else { 
                cpuInfo.base_speed = 0;

            }

            return 0;
        }

        /*
        * ########################################################### MEM信息 ################################################################
        */
        public static int brisk_pc_mem_info(List<MEM_INTERNAL_INFO> memInfo)
        {
            // Appends one entry per Win32_PhysicalMemory module to the caller's list, without
            // clearing it first. Calling the method twice on the same list duplicates the entries.
            string ClassName = "Win32_PhysicalMemory";
            string BankLabel = "BankLabel";
            string ConfiguredClockSpeed = "ConfiguredClockSpeed";
            string Capacity = "Capacity";

            // {"count":1,"data":[{"BankLabel":"DIMM 1 Channel 0","ConfiguredClockSpeed":2400,"Capacity":17179869184}]}

            string Keys = BankLabel + "," + ConfiguredClockSpeed + "," + Capacity;
            string Values = "";

            wmiQuery.GetValueByKey(ClassName, Keys, out Values);

            using JsonDocument jsonDoc = JsonDocument.Parse(Values);
            JsonElement jsonRoot = jsonDoc.RootElement;
            int jsonCount;
            JsonElement dataObj;
            MEM_INTERNAL_INFO[] memInfoOut;

            // The loop bound comes from "count", not from the length of the data array. If count
            // were larger than the array, indexing dataObj[i] would throw partway through, after
            // some entries had already been added to memInfo.
            JsonElement MemCount = jsonRoot.GetProperty("count");
            jsonCount = int.Parse(MemCount.ToString());

            dataObj = jsonRoot.GetProperty("data");

            // The temporary array is only a staging area. Each element is filled and then handed
            // to memInfo.Add inside the same iteration.
            memInfoOut = new MEM_INTERNAL_INFO[jsonCount];

            for (int i = 0; i < jsonCount; i++)
            {
                // Every element carries the total module count, so a caller holding a single entry
                // still knows how many were found.
                memInfoOut[i].count = jsonCount;

                JsonElement dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(BankLabel);
                // The BankLabel text, such as "DIMM 1 Channel 0" in the sample above, is stored as
                // the entry's index. It is kept as a string and never parsed.
                memInfoOut[i].index = dataItem.ToString();
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(ConfiguredClockSpeed);
                if (!String.IsNullOrEmpty(dataItem.ToString()))
                {
                    dataItem = dataObj[i];
                    dataItem = dataItem.GetProperty(ConfiguredClockSpeed);
                    // ConfiguredClockSpeed is stored as reported. The sample's 2400 becomes speed
                    // 2400.
                    memInfoOut[i].speed = int.Parse(dataItem.ToString());
                }
                else
                {
                    memInfoOut[i].speed = 0;
                }
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Capacity);
                if (!String.IsNullOrEmpty(dataItem.ToString()))
                {
                    dataItem = dataObj[i];
                    dataItem = dataItem.GetProperty(Capacity);
                    // Capacity is in bytes. Shifting right by 20 gives binary mebibytes, so the
                    // sample's 17179869184 becomes 16384. A null capacity becomes 0 through the
                    // else branch.
                    memInfoOut[i].size = ulong.Parse(dataItem.ToString()) >> 20;
                }
                else
                {
                    memInfoOut[i].size = 0;
                }

                memInfo.Add(memInfoOut[i]);
            }
            return 0;
        }

        /*
        * ########################################################### DISK信息 ################################################################
        */
        public static int brisk_pc_disk_info(List<DISK_INTERNAL_INFO> diskInfo)
        {
            // Appends one entry per Win32_DiskDrive to diskInfo, following the same count-driven
            // loop as the memory method.
            string ClassName = "Win32_DiskDrive";
            string Index = "Index";
            string Model = "Model";
            string Size = "Size";

            string Keys = Index + "," + Model + "," + Size;
            string Values = "";

            wmiQuery.GetValueByKey(ClassName, Keys, out Values);

            using JsonDocument jsonDoc = JsonDocument.Parse(Values);
            JsonElement jsonRoot = jsonDoc.RootElement;
            int jsonCount;
            JsonElement dataObj;
            DISK_INTERNAL_INFO[] diskInfoOut;

            JsonElement DiskCount = jsonRoot.GetProperty("count");
            jsonCount = int.Parse(DiskCount.ToString());

            dataObj = jsonRoot.GetProperty("data");

            diskInfoOut = new DISK_INTERNAL_INFO[jsonCount];

            for (int i = 0; i < jsonCount; i++)
            {
                diskInfoOut[i].count = jsonCount;

                JsonElement dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Index);
                if (!String.IsNullOrEmpty(dataItem.ToString()))
                {
                    dataItem = dataObj[i];
                    dataItem = dataItem.GetProperty(Index);
                    // Win32_DiskDrive Index is the physical disk number. It is the same number
                    // that brisk_pc_disk_instance extracts from the "Disk #N" text, so the two
                    // lists can be matched on it.
                    diskInfoOut[i].index = int.Parse(dataItem.ToString());
                }
                else
                {
                    diskInfoOut[i].index = 0;
                }
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Model);
                // Model is copied as text. A null model becomes an empty string.
                diskInfoOut[i].name = dataItem.ToString();
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Size);
                if (!String.IsNullOrEmpty(dataItem.ToString()))
                {
                    dataItem = dataObj[i];
                    dataItem = dataItem.GetProperty(Size);
                    // Size in bytes is divided by 1000 three times, giving decimal gigabytes, with
                    // integer truncation at each step. For example, 512110190592 becomes
                    // 512110190, then 512110, then 512. This differs from the binary shift used
                    // for memory and GPU RAM.
                    diskInfoOut[i].size = ulong.Parse(dataItem.ToString()) / 1000 / 1000 / 1000;
                }
                else
                {
                    diskInfoOut[i].size = 0;
                }

                diskInfo.Add(diskInfoOut[i]);
            }
            return 0;
        }

        /*
        * ########################################################### GPU信息 ################################################################
        */
        public static int brisk_pc_gpu_info(List<GPU_INTERNAL_INFO> gpuInfo)
        {
            // Appends one entry per Win32_VideoController, keeping DeviceID as text and AdapterRAM
            // in mebibytes.
            string ClassName = "Win32_VideoController";
            string DeviceID = "DeviceID";
            string Name = "Name";
            string AdapterRAM = "AdapterRAM";
            string Keys = DeviceID + "," + Name + "," + AdapterRAM;
            string Values = "";

            wmiQuery.GetValueByKey(ClassName, Keys, out Values);

            using JsonDocument jsonDoc = JsonDocument.Parse(Values);
            JsonElement jsonRoot = jsonDoc.RootElement;
            int jsonCount;
            JsonElement dataObj;
            GPU_INTERNAL_INFO[] gpuInfoOut;

            JsonElement GpuCount = jsonRoot.GetProperty("count");
            jsonCount = int.Parse(GpuCount.ToString());

            dataObj = jsonRoot.GetProperty("data");

            gpuInfoOut = new GPU_INTERNAL_INFO[jsonCount];

            for (int i = 0; i < jsonCount; i++)
            {
                gpuInfoOut[i].count = jsonCount;

                JsonElement dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(DeviceID);
                // DeviceID is stored as a string, unlike the disk and network methods, which parse
                // their identifiers to int.
                gpuInfoOut[i].index = dataItem.ToString();
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Name);
                gpuInfoOut[i].name = dataItem.ToString();
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(AdapterRAM);
                if (!String.IsNullOrEmpty(dataItem.ToString()))
                {
                    dataItem = dataObj[i];
                    dataItem = dataItem.GetProperty(AdapterRAM);
                    // AdapterRAM in bytes shifted right by 20 gives mebibytes. For example,
                    // 4294967296 becomes 4096. A null value becomes 0.
                    gpuInfoOut[i].ramSize = ulong.Parse(dataItem.ToString()) >> 20;
                }
                else
                {
                    gpuInfoOut[i].ramSize = 0;
                }

                gpuInfo.Add(gpuInfoOut[i]);
            }
            return 0;
        }

        /*
        * ########################################################### NET信息 ################################################################
        */
        public static int brisk_pc_net_info(List<NET_INTERNAL_INFO> netInfo)
        {
            // The class name text carries a WHERE clause that limits results to adapters whose
            // PhysicalAdapter property is true, so virtual adapters are not listed.
            string ClassName = "Win32_NetworkAdapter WHERE PhysicalAdapter = True";
            string DeviceID = "DeviceID";
            string Name = "Name";
            string MACAddress = "MACAddress";
            string Keys = DeviceID + "," + Name + "," + MACAddress;
            string Values = "";

            wmiQuery.GetValueByKey(ClassName, Keys, out Values);

            using JsonDocument jsonDoc = JsonDocument.Parse(Values);
            JsonElement jsonRoot = jsonDoc.RootElement;
            int jsonCount;
            JsonElement dataObj;
            NET_INTERNAL_INFO[] netInfoOut;

            JsonElement NetCount = jsonRoot.GetProperty("count");
            jsonCount = int.Parse(NetCount.ToString());

            dataObj = jsonRoot.GetProperty("data");

            netInfoOut = new NET_INTERNAL_INFO[jsonCount];

            for (int i = 0; i < jsonCount; i++)
            {
                // As in the other list methods, each entry records the total number of adapters
                // returned.
                netInfoOut[i].count = jsonCount;
                JsonElement dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(DeviceID);
                if (!String.IsNullOrEmpty(dataItem.ToString()))
                {
                    dataItem = dataObj[i];
                    dataItem = dataItem.GetProperty(DeviceID);
                    // DeviceID must be numeric text for int.Parse to succeed. A non-numeric value
                    // throws and stops the loop midway.
                    netInfoOut[i].index = int.Parse(dataItem.ToString());
                }
                else
                {
                    netInfoOut[i].index = 0;
                }
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Name);
                netInfoOut[i].name = dataItem.ToString();
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(MACAddress);
                // MACAddress is copied as text. An adapter with a null MAC address gets an empty
                // string rather than null.
                netInfoOut[i].macAddr = dataItem.ToString();

                netInfo.Add(netInfoOut[i]);
            }
            return 0;
        }

        /*
        * ########################################################### OS信息 ################################################################
        */
        public static int brisk_pc_os_info(out OS_INTERNAL_INFO osInfo)
        {
            // Reads Caption and Version of the first Win32_OperatingSystem instance into an out
            // struct, assigning both fields on every successful path.
            string ClassName = "Win32_OperatingSystem";
            string Caption = "Caption";
            string Version = "Version";

            string Keys = Caption + "," + Version;

            string Values = "";
            wmiQuery.GetValueByKey(ClassName, Keys, out Values);

            using JsonDocument jsonDoc = JsonDocument.Parse(Values);
            JsonElement jsonRoot = jsonDoc.RootElement;
            // Only data[0] is read. An empty array throws at the index below.
            JsonElement dataObj = jsonRoot.GetProperty("data");

            JsonElement dataItem = dataObj[0];
            dataItem = dataItem.GetProperty(Caption);
            osInfo.name = dataItem.ToString();
            dataItem = dataObj[0];
            dataItem = dataItem.GetProperty(Version);
            // Version is kept as the text WMI returns and is not parsed into parts.
            osInfo.version = dataItem.ToString();
            return 0;
        }

        /*
        * ########################################################### DISK索引 ################################################################
        */
        public static int brisk_pc_disk_instance(List<DISK_INSTANCE_INFO> diskInstance)
        {
            // Builds a list that pairs each logical drive with its physical disk number, using the
            // Win32_LogicalDiskToPartition associations. Each row links a partition reference
            // (Antecedent) to a logical disk reference (Dependent).
            string ClassName = "Win32_LogicalDiskToPartition";
            string Antecedent = "Antecedent";
            string Dependent = "Dependent";
            string Keys = Antecedent + "," + Dependent;
            // Both strings are overwritten on every iteration. The initial empty values are never
            // read.
            string KeyJsonStart = "";
            string KeyJsonEnd = "";
            string Values = "";

            wmiQuery.GetValueByKey(ClassName, Keys, out Values);

            using JsonDocument jsonDoc = JsonDocument.Parse(Values);
            JsonElement jsonRoot = jsonDoc.RootElement;
            int jsonCount;
            JsonElement dataObj;
            DISK_INSTANCE_INFO[] diskInstanceOut;

            JsonElement InstanceCount = jsonRoot.GetProperty("count");
            jsonCount = int.Parse(InstanceCount.ToString());

            dataObj = jsonRoot.GetProperty("data");

            diskInstanceOut = new DISK_INSTANCE_INFO[jsonCount];

            for (int i = 0; i < jsonCount; i++)
            {
                // Each entry records how many drive-to-partition links were found.
                diskInstanceOut[i].count = jsonCount;

                JsonElement dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Antecedent);
                KeyJsonStart = dataItem.ToString();
                // The Antecedent is an object path ending in a form like DeviceID="Disk #0,
                // Partition #1". Splitting on the marker ="Disk # and taking the second piece
                // leaves 0, Partition #1". If the marker is absent, Split returns one piece and
                // [1] throws.
                KeyJsonStart = KeyJsonStart.Split("=\"Disk #",StringSplitOptions.None)[1];
                // Splitting at the first comma keeps only the disk number, so 0, Partition #1"
                // yields "0", which int.Parse turns into 0.
                KeyJsonStart = KeyJsonStart.Split(",", StringSplitOptions.None)[0];
                diskInstanceOut[i].index = int.Parse(KeyJsonStart);
                dataItem = dataObj[i];
                dataItem = dataItem.GetProperty(Dependent);
                KeyJsonEnd = dataItem.ToString();
                // The Dependent path ends in a form like DeviceID="C:". Splitting on =" and taking
                // the second piece gives C:" followed by anything after it.
                KeyJsonEnd = KeyJsonEnd.Split("=\"", StringSplitOptions.None)[1];
                // Cutting at the next double quote leaves just the drive text, such as "C:".
                diskInstanceOut[i].Drive = KeyJsonEnd.Split("\"", StringSplitOptions.None)[0];

                diskInstance.Add(diskInstanceOut[i]);
            }
            return 0;
        }

        /// <summary>
        /// Walks through every getter, then every setter, printing each result and waiting for
        /// Enter between steps so each change can be observed. It then starts WMI event listening
        /// with wMIEventArrived as the callback. The set calls change device state, and the last
        /// value written for each setting remains after the method ends. That leaves the
        /// performance mode quiet, the GPU mode discrete, FnLock off, TPLock on, Ambientlight off
        /// and the keyboard mode fixed.
        /// </summary>
        public static void WMI_METHOD_DEMO()
        {
            var info = WMIMethodServices.GetValue<WMISystemPerMode>(WMIMethodName.SystemPerMode);
            Console.WriteLine("GetValue=SystemPerMode");
            Console.WriteLine(info);
            Console.WriteLine("=======================\n");
            // Console.ReadLine pauses here until Enter is pressed, before moving to the next
            // getter.
            Console.ReadLine();
            var infogpumode = WMIMethodServices.GetValue<WMIGPUMode>(WMIMethodName.GPUMode);
            Console.WriteLine("GetValue=GPUMode");
            Console.WriteLine(infogpumode);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var fnlockinfo = WMIMethodServices.GetValue<WMIResultState>(WMIMethodName.FnLock);
            Console.WriteLine("GetValue=FnLock");
            Console.WriteLine(fnlockinfo);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var tplockinfo = WMIMethodServices.GetValue<WMIResultState>(WMIMethodName.TPLock);
            Console.WriteLine("GetValue=TPLock");
            Console.WriteLine(tplockinfo);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            // This getter returns a pair of ints, which are printed as Item1 then Item2 separated
            // by a space.
            var gpuCPUFanSpeedinfo = WMIMethodServices.GetValue<Tuple<int, int>>(WMIMethodName.CPUGPUFanSpeed);
            Console.WriteLine("GetValue=CPUGPUFanSpeed");
            Console.WriteLine($"{gpuCPUFanSpeedinfo.Item1} {gpuCPUFanSpeedinfo.Item2}");
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var Ambientinfo = WMIMethodServices.GetValue<WMIResultState>(WMIMethodName.Ambientlight);
            Console.WriteLine("GetValue=Ambientlight");
            Console.WriteLine(Ambientinfo);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var RGBkeyboardModeinfo = WMIMethodServices.GetValue<WMIRGBKeyboardMode>(WMIMethodName.RGBKeyboardMode);
            Console.WriteLine("GetValue=RGBKeyboardMode");
            Console.WriteLine(RGBkeyboardModeinfo);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var RGBkeyboardBrightnessinfo = WMIMethodServices.GetValue<WMIRGBKeyboardBrightnessLevel>(WMIMethodName.RGBKeyboardBrightness);
            Console.WriteLine("GetValue=RGBKeyboardBrightness");
            Console.WriteLine(RGBkeyboardBrightnessinfo);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            Console.WriteLine("=Set===========================================");
            // The setters run in pairs that write one value and then another. Each pair leaves the
            // second value in effect.
            var syssetresult = WMIMethodServices.SetValue(WMIMethodName.SystemPerMode, WMISystemPerMode.PerformanceMode);
            Console.WriteLine("=SET SystemPerMode PerformanceMode");
            Console.WriteLine(syssetresult);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var syssetresult2 = WMIMethodServices.SetValue(WMIMethodName.SystemPerMode, WMISystemPerMode.QuietMode);
            Console.WriteLine("=SET SystemPerMode QuietMode");
            Console.WriteLine(syssetresult2);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var gpusetresult = WMIMethodServices.SetValue(WMIMethodName.GPUMode, WMIGPUMode.HybridMode);
            Console.WriteLine("=SET GPUMode HybridMode");
            Console.WriteLine(gpusetresult);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var gpusetresult2 = WMIMethodServices.SetValue(WMIMethodName.GPUMode, WMIGPUMode.DiscreteMode);
            Console.WriteLine("=SET GPUMode DiscreteMode");
            Console.WriteLine(gpusetresult2);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var FnLocksetresult = WMIMethodServices.SetValue(WMIMethodName.FnLock, WMIResultState.ON);
            Console.WriteLine("=SET FnLock ON");
            Console.WriteLine(FnLocksetresult);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var FnLocksetresult2 = WMIMethodServices.SetValue(WMIMethodName.FnLock, WMIResultState.OFF);
            Console.WriteLine("=SET FnLock OFF");
            Console.WriteLine(FnLocksetresult2);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var TPLocksetresult = WMIMethodServices.SetValue(WMIMethodName.TPLock, WMIResultState.OFF);
            Console.WriteLine("=SET TPLock OFF");
            Console.WriteLine(TPLocksetresult);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var TPLocksetresult2 = WMIMethodServices.SetValue(WMIMethodName.TPLock, WMIResultState.ON);
            Console.WriteLine("=SET TPLock ON");
            Console.WriteLine(TPLocksetresult2);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var Ambientsetresult = WMIMethodServices.SetValue(WMIMethodName.Ambientlight, WMIResultState.ON);
            Console.WriteLine("=SET Ambientlight ON");
            Console.WriteLine(Ambientsetresult);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var Ambientsetresult2 = WMIMethodServices.SetValue(WMIMethodName.Ambientlight, WMIResultState.OFF);
            Console.WriteLine("=SET Ambientlight OFF");
            Console.WriteLine(Ambientsetresult2);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var RGBkeyboardModesetresult = WMIMethodServices.SetValue(WMIMethodName.RGBKeyboardMode, WMIRGBKeyboardMode.Mode_RGBAutoCyclic);
            Console.WriteLine("=SET RGBKeyboardMode Single mode");
            Console.WriteLine(RGBkeyboardModesetresult);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            var RGBkeyboardModesetresult2 = WMIMethodServices.SetValue(WMIMethodName.RGBKeyboardMode, WMIRGBKeyboardMode.Mode_RGBFixedMode);
            Console.WriteLine("=SET RGBKeyboardMode RGB");
            Console.WriteLine(RGBkeyboardModesetresult2);
            Console.WriteLine("=======================\n");
            Console.ReadLine();
            // The colour is passed as a raw three-byte array. No ReadLine follows this step, so
            // execution goes straight on to starting the event listener.
            var RGBkeyboardColorsetresult = WMIMethodServices.SetValue(WMIMethodName.RGBKeyboardColor, new byte[] { 0xff, 0x09, 0x43 });
            Console.WriteLine("=SET RGBKeyboardColor xxxxx");
            Console.WriteLine(RGBkeyboardColorsetresult);
            Console.WriteLine("=======================\n");

            var WMIEvent = new WMIEventService();
            // The listening message is printed only when InitAndStart returns true. On false the
            // method returns silently.
            if (WMIEvent.InitAndStart(wMIEventArrived))
            {
                Console.WriteLine("WMI EVENT Listening...");
            }
        }

        /// <summary>
        /// Prints each event's type, name and value on one line. A null eventValue prints as
        /// nothing after the label, because of the null-conditional call and string concatenation.
        /// </summary>
        private static void wMIEventArrived(WMIEventType wMIEventType, WMIEventName wMIEventName, object eventValue)
        {
            Console.WriteLine("WMIEventType: " + wMIEventType.ToString() + " wMIEventName: " + wMIEventName.ToString() + " eVENTvalue: " + eventValue?.ToString());
        }
    }
}
