/*
 * Reads the volume serial number of the first logical disk that WMI returns from
 * Win32_LogicalDisk. Returns an empty string if there is no disk.
 */
using System.Management;

namespace QuateTor.Domain.ValueObjects.Geral
{
    public class Hardware
    {
        public static string ObterDiscoLogico()
        {
            ManagementClass mc = new ManagementClass("Win32_LogicalDisk");
            ManagementObjectCollection moc = mc.GetInstances();

            string strHDSerial = string.Empty;

            foreach (ManagementObject mo in moc)
            {
                strHDSerial = mo["VolumeSerialNumber"].ToString();

                break;
            }

            return strHDSerial;
        }
    }
}
