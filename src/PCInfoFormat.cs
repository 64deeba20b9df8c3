/*
 * Takes a one-time snapshot of processor, memory, disk, GPU, network adapter, OS and disk-instance
 * data into static fields, then turns it into display text, single values for the UI and a CSV
 * report. InitComputerInformation must run before any getter. Until it does, the lists are empty
 * and the CPU and OS fields are unset. The snapshot is filled once and never refreshed, because
 * nothing sets the init flag back to false. Results are passed back through out parameters. The
 * text and value getters return 0 every time, so their return value carries no status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LibreHardwareMonitor.Hardware;

namespace GamingControlCenter
{
    public class PCInfoFormat
    {
        /// <summary>
        /// Filled through an out parameter by InitComputerInformation; every CPU getter and both
        /// report builders read it.
        /// </summary>
        private static CPU_INTERNAL_INFO cpu_info;
        /// <summary>
        /// Filled in place by InitComputerInformation. The list object stays the same, so the
        /// getters always see the one shared snapshot.
        /// </summary>
        private static List<MEM_INTERNAL_INFO> mem_list = new List<MEM_INTERNAL_INFO>();
        private static List<DISK_INTERNAL_INFO> disk_list = new List<DISK_INTERNAL_INFO>();
        private static List<GPU_INTERNAL_INFO> gpu_list = new List<GPU_INTERNAL_INFO>();
        private static List<NET_INTERNAL_INFO> net_list = new List<NET_INTERNAL_INFO>();
        private static OS_INTERNAL_INFO os_info;
        /// <summary>
        /// Links a disk index to its drives. It is read only by GetInstanceName, never by the text
        /// or CSV builders.
        /// </summary>
        private static List<DISK_INSTANCE_INFO> disk_inst = new List<DISK_INSTANCE_INFO>();

        /// <summary>
        /// Guards InitComputerInformation so the hardware queries run at most once per process,
        /// counting only runs that finish.
        /// </summary>
        private static bool init = false;

        // Opened once, on the first temperature read, and kept for the reads that follow.
        private static Computer cpu_monitor;

        public static bool GetInit()
        {
            return init;
        }
        /// <summary>
        /// Runs the seven collection calls in a fixed order and sets init only after all of them
        /// return. If one throws, init stays false and the next call repeats every query. Later
        /// calls after a success do nothing and return 0.
        /// </summary>
        public static int InitComputerInformation()
        {
            if (!init)
            {
                ComputerInfo.brisk_pc_cpu_info(out cpu_info);
                ComputerInfo.brisk_pc_mem_info(mem_list);
                ComputerInfo.brisk_pc_disk_info(disk_list);
                ComputerInfo.brisk_pc_gpu_info(gpu_list);
                ComputerInfo.brisk_pc_net_info(net_list);
                ComputerInfo.brisk_pc_os_info(out os_info);
                ComputerInfo.brisk_pc_disk_instance(disk_inst);
                init = true;
            }
            return (0);
        }

        /// <summary>
        /// Builds one summary with a header and divider for each section. Memory is a single line
        /// of module sizes; disks and GPUs give one "name, tab, size" line each; adapters give
        /// "index, tab, name"; the OS gives one line.
        /// </summary>
        public static int ComputerInformation(out string totalinfo_show)
        {
            totalinfo_show = "";

            totalinfo_show += "[CPU]\n";
            totalinfo_show += "--------------------------------------------------\n";
            totalinfo_show += cpu_info.name + " for ";
            totalinfo_show += cpu_info.physics_cores.ToString() + " (P)/";
            totalinfo_show += cpu_info.logic_cores.ToString() + " (T).\n";

            totalinfo_show += "\n[Memory]\n";
            totalinfo_show += "--------------------------------------------------\n";
            // Counts the modules already written so the " + " separator goes only between entries.
            // For modules of 8192 and 8192 the line reads "8192 + 8192 (MiB).". With no modules it
            // reads " (MiB).".
            int memIndex = 0;
            foreach (MEM_INTERNAL_INFO mem in mem_list)
            {
                totalinfo_show += mem.size.ToString();
                memIndex++;
                if (memIndex < mem_list.Count)
                {
                    totalinfo_show += " + ";
                }
            }
            totalinfo_show += " (MiB).\n";

            totalinfo_show += "\n[Disk]\n";
            totalinfo_show += "--------------------------------------------------\n";
            foreach (DISK_INTERNAL_INFO item in disk_list)
            {
                totalinfo_show += item.name + "\t";
                totalinfo_show += item.size.ToString() + " (GB).\n";
            }

            totalinfo_show += "\n[GPU]\n";
            totalinfo_show += "--------------------------------------------------\n";
            foreach (GPU_INTERNAL_INFO item in gpu_list)
            {
                totalinfo_show += item.name + "\t";
                totalinfo_show += item.ramSize.ToString() + " (MiB).\n";
            }

            totalinfo_show += "\n[Network Adapter]\n";
            totalinfo_show += "--------------------------------------------------\n";
            foreach (NET_INTERNAL_INFO item in net_list)
            {
                totalinfo_show += item.index.ToString() + "\t";
                totalinfo_show += item.name + "\n";
            }

            totalinfo_show += "\n[OS]\n";
            totalinfo_show += "--------------------------------------------------\n";
            totalinfo_show += os_info.name + ", " + os_info.version + "\n";

            return (0);
        }

        /// <summary>
        /// Get CPU Name
        /// </summary>
        public static int GetCPUName(out string pcinformations)
        {
            pcinformations = cpu_info.name;
            return (0);
        }

        /// <summary>
        /// Get CPU Core Count
        /// </summary>
        public static int GetCPUPhysicsCores(out int PhysicsCores)
        {
            PhysicsCores = cpu_info.physics_cores;
            return (0);
        }

        /// <summary>
        /// Returns base_speed, the value the CSV report labels as MHz.
        /// </summary>
        public static int GetCPUFreq(out int pcinformations)
        {
            pcinformations = cpu_info.base_speed;
            return (0);
        }

        /// <summary>
        /// Updates every hardware node of a LibreHardwareMonitor computer with only the CPU
        /// enabled, opened on the first call, then takes the first CPU temperature sensor that has
        /// a value. Without one the result stays 0.
        /// </summary>
        public static int GetCPUTemp(out double temp)
        {
            temp = 0;
            if (cpu_monitor == null)
            {
                cpu_monitor = new Computer { IsCpuEnabled = true };
                cpu_monitor.Open();
            }
            cpu_monitor.Accept(new UpdateVisitor());
            foreach (IHardware hardware in cpu_monitor.Hardware)
            {
                if (hardware.HardwareType != HardwareType.Cpu)
                {
                    continue;
                }
                foreach (ISensor sensor in hardware.Sensors)
                {
                    if (sensor.SensorType == SensorType.Temperature && sensor.Value.HasValue)
                    {
                        temp = sensor.Value.Value;
                        break;
                    }
                }
                break;
            }
            return 0;
        }

        /// <summary>
        /// Writes one block per module with its index, speed in MHz and size in MiB, and a blank
        /// line after each block.
        /// </summary>
        public static int GetMemoryInformation(out string pcinformations)
        {

            pcinformations = "[Memory]\n\n";
            foreach (MEM_INTERNAL_INFO item in mem_list)
            {
                pcinformations += "Index:\t";
                pcinformations += item.index;
                pcinformations += "\nSpeed:\t";
                pcinformations += item.speed.ToString();
                pcinformations += " (MHz)\n";
                pcinformations += "Size:\t";
                pcinformations += item.size.ToString();
                pcinformations += " (MiB)\n\n";
            }

            return (0);
        }

        /// <summary>
        /// Returns the total of all module sizes as text. For modules of 8192 and 16384 it gives
        /// "24576". With no modules it gives "0".
        /// </summary>
        public static int GetMemSize(out string pcinformations)
        {
            pcinformations = "";
            ulong total = 0;
            foreach (MEM_INTERNAL_INFO item in mem_list)
            {
                total += item.size;
            }
            pcinformations += total.ToString();
            return (0);
        }

        /// <summary>
        /// Reports only the first module's speed, for example "3200 MHz". With no modules the text
        /// is empty.
        /// </summary>
        public static int GetMemFreq(out string pcinformations)
        {
            pcinformations = "";

            if (mem_list.Count > 0)
            {
                pcinformations += mem_list[0].speed.ToString();
                pcinformations += " MHz";
            }

            return (0);
        }
        public static int GetDiskInformation(out string pcinformations)
        {
            pcinformations = "[Disk]\n\n";
            foreach (DISK_INTERNAL_INFO item in disk_list)
            {
                pcinformations += "Index:\t";
                pcinformations += item.index.ToString();

                pcinformations += "\tName:\t";
                pcinformations += item.name;

                pcinformations += "\nSize:\t";
                pcinformations += item.size.ToString();
                pcinformations += " (GB)\n\n";
            }

            return (0);
        }

        /// <summary>
        /// Takes the name of the first disk whose index is 0. If there is none, the text stays
        /// empty.
        /// </summary>
        public static int GetDiskName(out string pcinformations)
        {
            pcinformations = "";
            foreach (DISK_INTERNAL_INFO item in disk_list)
            {
                if (item.index == 0)
                {
                    pcinformations += item.name;
                    break;
                }
            }
            return (0);
        }

        /// <summary>
        /// Uses the same index-0 selection as GetDiskName, so the name and the size describe the
        /// same disk. The size has no unit suffix.
        /// </summary>
        public static int GetDiskSize(out string pcinformations)
        {
            pcinformations = "";
            foreach (DISK_INTERNAL_INFO item in disk_list)
            {
                if (item.index == 0)
                {
                    pcinformations += item.size.ToString();
                    break;
                }
            }
            return (0);
        }

        public static int GetGPUInformation(out string pcinformations)
        {
            pcinformations = "[GPU]\n\n";
            foreach (GPU_INTERNAL_INFO item in gpu_list)
            {
                pcinformations += "Index:\t";
                pcinformations += item.index;

                pcinformations += "\nName:\t";
                pcinformations += item.name;

                pcinformations += "\nRAM Size:\t";
                pcinformations += item.ramSize.ToString();
                pcinformations += " (MiB)\n\n";
            }

            return (0);
        }

        /// <summary>
        /// Picks the first GPU in list order whose name begins with the case-sensitive prefix
        /// "NVIDIA". If none matches, the text stays empty and no other GPU is used instead.
        /// </summary>
        public static int GetMainGPUName(out string pcinformations)
        {
            pcinformations = "";
            foreach (GPU_INTERNAL_INFO item in gpu_list)
            {
                if (item.name.StartsWith("NVIDIA"))
                {
                    pcinformations += item.name;
                    return 0;
                }
            }

            return (0);
        }

        /// <summary>
        /// Picks the first GPU, in list order, whose index string begins with "VideoController1".
        /// It divides ramSize by 1024 to turn MiB into GiB, so 8192 gives 8.0 and 6144 gives 6.0.
        /// If none matches, the result stays 0.
        /// </summary>
        public static int GetMainGPU_MemoryTotal(out double pcinformations)
        {
            pcinformations = 0;
            foreach (GPU_INTERNAL_INFO item in gpu_list)
            {
                if (item.index.StartsWith("VideoController1"))
                {
                    pcinformations += (double)item.ramSize / 1024;
                    return 0;
                }
            }
            return (0);
        }

        /// <summary>
        /// Picks by position, not by vendor: the second GPU when there are two or more, the only
        /// GPU when there is one, and empty text when there are none.
        /// </summary>
        public static int GetSecondGPUName(out string pcinformations)
        {
            pcinformations = "";
            if (gpu_list.Count > 1)
            {
                pcinformations += gpu_list[1].name;
            }
            else if (gpu_list.Count == 1)
            {
                pcinformations += gpu_list[0].name;
            }

            return (0);
        }

        public static int GetNetworkInformation(out string pcinformations)
        {
            pcinformations = "[Network Adapter]\n\n";
            foreach (NET_INTERNAL_INFO item in net_list)
            {
                pcinformations += "Index:\t";
                pcinformations += item.index.ToString();

                pcinformations += "\nName:\t";
                pcinformations += item.name;

                pcinformations += "\nMac Address:\t";
                pcinformations += item.macAddr;
                pcinformations += "\n\n";
            }

            return (0);
        }

        public static int GetOSInformation(out string pcinformations)
        {
            pcinformations = "[OS]\n\n";
            pcinformations += "Name:\t";
            pcinformations += os_info.name;

            pcinformations += "\nVersion:\t";
            pcinformations += os_info.version;

            return (0);
        }

        /// <summary>
        /// Matches the keys "Memory", "Disk", "GPU" and "Network" exactly and with case. Any other
        /// key, including "Net", returns 0.
        /// </summary>
        public static int GetHardwareCount(string name)
        {
            int index = 0;
            if ("Memory" == name)
            {
                index = mem_list.Count;
            }
            else if ("Disk" == name)
            {
                index = disk_list.Count;
            }
            else if ("GPU" == name)
            {
                index = gpu_list.Count;
            }
            else if ("Network" == name)
            {
                index = net_list.Count;
            }
            return (index);
        }

        /// <summary>
        /// For "Disk", starts from the index number and adds a space and a drive for each disk
        /// instance with that index. For example, index 1 with two instances becomes "1 X Y". For
        /// "Net", the index is a position in net_list and must be below
        /// GetHardwareCount("Network"), or the list access throws. Any other key gives empty text.
        /// </summary>
        public static int GetInstanceName(string name, int index, out string instanceName)
        {
            if ("Disk" == name)
            {
                instanceName = index.ToString();
                for (int i = 0; i < disk_inst.Count; i++)
                {
                    if (disk_inst[i].index == index)
                    {
                        instanceName += " " + disk_inst[i].Drive;
                    }
                }

                // If no instance matched, the text is still just the number. It is cleared so the
                // caller gets empty text rather than a bare index.
                if (index.ToString() == instanceName)
                {
                    instanceName = "";
                }
            }
            else if ("Net" == name)
            {
                // Replaces each '#' with '_', '(' with '[' and ')' with ']'. For example, "Adapter
                // (2) #2" becomes "Adapter [2] _2".
                string tmpString = net_list[index].name;
                tmpString = tmpString.Replace('#', '_');
                tmpString = tmpString.Replace('(', '[');
                tmpString = tmpString.Replace(')', ']');

                instanceName = tmpString;
            }
            else
            {
                instanceName = "";
            }
            return (0);
        }

        /// <summary>
        /// Writes the whole snapshot as a CSV in the current working directory. The sections appear
        /// in a fixed order, CPU, memory, disk, GPU, network and OS, and are separated by blank
        /// lines. Each row holds a label, a value and, where there is one, a unit in a third
        /// column.
        /// </summary>
        public static int SaveComputerInfomation()
        {
            string save_fix_name = "pc_info";
            // The date and time parts are not zero-padded, so a single-digit month or minute adds
            // one digit. Because the name has one-second resolution, FileMode.Create overwrites a
            // report saved earlier in the same second.
            string save_file_name = save_fix_name + "-" + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "-" + DateTime.Now.Hour.ToString() + "_" + DateTime.Now.Minute.ToString() + "_" + DateTime.Now.Second.ToString() + ".csv";
            string cpu_info_str = "";
            string mem_info_str = "";
            string disk_info_str = "";
            string gpu_info_str = "";
            string net_info_str = "";
            string os_info_str = "";

            // The file is created before any text is built. The StreamWriter wraps this stream and
            // owns it from here on.
            FileStream fs_write = new FileStream(save_file_name, FileMode.Create, FileAccess.Write);
            StreamWriter sw_write = new StreamWriter(fs_write);

            cpu_info_str += "CPU Informations\n";
            cpu_info_str += "Name,";
            cpu_info_str += cpu_info.name;
            cpu_info_str += "\nPhysical Cores,";
            cpu_info_str += cpu_info.physics_cores.ToString();
            cpu_info_str += "\nLogic Cores,";
            cpu_info_str += cpu_info.logic_cores.ToString();
            cpu_info_str += "\nClock Speed,";
            cpu_info_str += cpu_info.base_speed.ToString();
            // The unit goes in its own column after the value, for example "Clock
            // Speed,3600,(MHz)".
            cpu_info_str += ",(MHz)\n\n\n";

            mem_info_str += "Memory Informations\n";
            foreach (MEM_INTERNAL_INFO item in mem_list)
            {
                mem_info_str += "Index,";
                mem_info_str += item.index;
                mem_info_str += "\nSpeed,";
                mem_info_str += item.speed.ToString();
                mem_info_str += ",(MHz)\n";
                mem_info_str += "Size,";
                mem_info_str += item.size.ToString();
                mem_info_str += ",(MiB)\n";
            }
            mem_info_str += "\n\n";

            disk_info_str += "Disk Informations\n";
            foreach (DISK_INTERNAL_INFO item in disk_list)
            {
                disk_info_str += "Index,";
                disk_info_str += item.index.ToString();

                disk_info_str += "\nName,";
                disk_info_str += item.name;

                disk_info_str += "\nSize,";
                disk_info_str += item.size.ToString();
                disk_info_str += ",(GB)\n";
            }
            disk_info_str += "\n\n";

            gpu_info_str += "GPU Informations\n";
            foreach (GPU_INTERNAL_INFO item in gpu_list)
            {
                gpu_info_str += "Index,";
                gpu_info_str += item.index;

                gpu_info_str += "\nName,";
                gpu_info_str += item.name;

                gpu_info_str += "\nRAM Size,";
                gpu_info_str += item.ramSize.ToString();
                gpu_info_str += ",(MiB)\n";
            }
            gpu_info_str += "\n\n";

            net_info_str += "Network Adapter Informations\n";
            foreach (NET_INTERNAL_INFO item in net_list)
            {
                net_info_str += "Index,";
                net_info_str += item.index.ToString();

                net_info_str += "\nName,";
                net_info_str += item.name;

                net_info_str += "\nMac Address,";
                net_info_str += item.macAddr;
                net_info_str += "\n";
            }
            net_info_str += "\n\n";

            os_info_str += "OS Informations\n";
            os_info_str += "Name,";
            os_info_str += os_info.name;

            os_info_str += "\nVersion,";
            os_info_str += os_info.version;
            os_info_str += "\n";

            // All six sections are written only after every string has been built, in the same
            // order as the headings.
            sw_write.Write(cpu_info_str);
            sw_write.Write(mem_info_str);
            sw_write.Write(disk_info_str);
            sw_write.Write(gpu_info_str);
            sw_write.Write(net_info_str);
            sw_write.Write(os_info_str);

            // Disposing the writer flushes its buffer and closes the underlying FileStream.
            // Without this, the end of the report could stay unwritten and the file would stay
            // locked.
            sw_write.Dispose();

            return (0);
        }
    }
}
