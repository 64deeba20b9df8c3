/*
 * The records that ComputerInfo fills from WMI and PCInfoFormat turns into text and CSV.
 */
namespace GamingControlCenter
{
    /// <summary>
    /// Plain value-type records, so copying one copies its fields, and in a default instance the
    /// string fields are null and the numbers are zero.
    /// </summary>
    public struct CPU_INTERNAL_INFO
    {
        public string name;
        public int physics_cores;
        public int logic_cores;
        public int base_speed;
    }

    public struct MEM_INTERNAL_INFO
    {
        public int count;
        public string index;
        public int speed;
        /// <summary>
        /// Sizes are ulong, so values beyond the range of int still fit.
        /// </summary>
        public ulong size;
    }

    public struct DISK_INTERNAL_INFO
    {
        public int count;
        public int index;
        public string name;
        public ulong size;
    }

    public struct GPU_INTERNAL_INFO
    {
        public int count;
        public string index;
        public string name;
        public ulong ramSize;
    }

    public struct NET_INTERNAL_INFO
    {
        public int count;
        public int index;
        public string name;
        public string macAddr;
    }

    public struct OS_INTERNAL_INFO
    {
        public string name;
        public string version;
    }

    /// <summary>
    /// Unlike the other records, a drive is held as a string.
    /// </summary>
    public struct DISK_INSTANCE_INFO
    {
        public int count;
        public int index;
        public string Drive;
    }
}
