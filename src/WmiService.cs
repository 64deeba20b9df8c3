/*
 * Builds a WMI SELECT from a class name and a comma-separated property list. The matching rows are
 * returned as JSON text of the form {"count":N,"data":[{property:value,...}]}, and every value is
 * written as a string. The method returns 0 on success. If the query or the serialization throws,
 * it returns -1 with empty text.
 */
using System;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;

namespace GamingControlCenter
{
    /// <summary>
    /// WMI类
    /// </summary>
    public class WmiService
    {
        public int GetValueByKey(string wmiClassName, string itemId, out string resultInfo)
        {
            // For example, itemId "Name,Size" and wmiClassName "Win32_DiskDrive" give "SELECT
            // Name,Size FROM Win32_DiskDrive".
            string commandStr = "SELECT ";
            MemoryStream memStream = new MemoryStream();
            Utf8JsonWriter jsonWriter = new Utf8JsonWriter(memStream);

            commandStr += itemId;
            commandStr += " FROM ";
            commandStr += wmiClassName;

            try
            {
                // On other platforms nothing is written to the stream, so the result is an empty
                // string and the return value is still 0.
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    using ManagementObjectSearcher searcher = new ManagementObjectSearcher(new ObjectQuery(commandStr));
                    using ManagementObjectCollection wmiobjs = searcher.Get();
                    jsonWriter.WriteStartObject();

                    jsonWriter.WriteNumber("count", wmiobjs.Count);

                    jsonWriter.WriteStartArray("data");
                    foreach (ManagementObject item in wmiobjs)
                    {
                        jsonWriter.WriteStartObject();
                        // Splits the same property list the query used. Empty entries, such as the
                        // one after a trailing comma, are skipped.
                        string[] itemids = itemId.Split(',');
                        for (int i = 0; i < itemids.Length; i++)
                        {
                            string id = itemids[i];
                            if (!string.IsNullOrEmpty(id))
                            {
                                // A null property is written as an empty string, so every
                                // requested key appears in every row object.
                                if (Object.Equals(item[id], null))
                                {
                                    jsonWriter.WriteString(id, "");
                                }
                                else
                                {
                                    jsonWriter.WriteString(id, item[id].ToString());
                                }
                            }
                        }
                        jsonWriter.WriteEndObject();
                        item.Dispose();
                    }
                    jsonWriter.WriteEndArray();
                    jsonWriter.WriteEndObject();
                    // Utf8JsonWriter buffers its output, so it must be flushed before memStream is
                    // read. Otherwise the JSON would come out cut short.
                    jsonWriter.Flush();
                }
                resultInfo = UTF8Encoding.UTF8.GetString(memStream.ToArray());
            }
            catch (Exception ex)
            {
                ex.ToString();
                resultInfo = "";
                return -1;
            }
            return 0;
        }
    }
}
