/*
 * Builds a machine fingerprint by querying WMI for disk serial numbers, processor names and the
 * system product UUID. Each value is Base64-encoded, values of one kind are joined with commas,
 * and the three groups follow in that order, each ending in a semicolon, such as
 * "d1,d2;cpu;uuid;".
 */
using System.Collections.Generic;
using System.Management;
using System.Text;

namespace BelroRio.DataTools.Activation {
	public class UniqueID {

		public static string getID() {
			string id = "";
			id += getAllHddID() + ";";
			id += getCPUName() + ";";
			id += getMBUUID() + ";";
			return id;
		}

		static string Base64Encode(string plainText) {
			var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
			return System.Convert.ToBase64String(plainTextBytes);
		}
		static string getCPUName() {
			var CpuList = new List<string>();
			ManagementObjectSearcher processorIds = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
			foreach (ManagementObject obj in processorIds.Get()) {
				// Base64 output contains no commas or semicolons, so names cannot break the
				// separators.
				CpuList.Add(Base64Encode(obj["Name"].ToString()));
			}
			return string.Join(",", CpuList.ToArray());
		}
		static string getMBUUID() {
			ObjectQuery objectQuery = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
			ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(objectQuery);
			var mothMan = new List<string>();
			foreach (ManagementObject mo in managementObjectSearcher.Get()) {
				mothMan.Add(Base64Encode(mo["UUID"].ToString()));
			}
			return string.Join(",", mothMan.ToArray());
		}
		static string getAllHddID() {
			var ids = new List<string>();
			ManagementObjectSearcher mSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
			foreach (ManagementObject mObject in mSearcher.Get()) {
				// Disks without a serial number are skipped; if none has one, the ID starts with
				// ";".
				if (mObject["SerialNumber"] != null)
					ids.Add(Base64Encode(mObject["SerialNumber"].ToString()));
			}
			return string.Join(",", ids.ToArray());
		}
	}
}
