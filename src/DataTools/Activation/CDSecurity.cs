/*
 * Runs a background check that scans every logical drive for a data.dll whose first four bytes
 * match the supplied int array, and stores the outcome in State. A caller constructs it with the
 * expected marker, starts it through BackgroundWorker.RunWorkerAsync, and reads State once the
 * work has completed: -1 before the run, 1 on a match, 0 otherwise.
 */
using System.ComponentModel;
using System.IO;
namespace BelroRio.DataTools.Activation {
	public class CDSecurity : BackgroundWorker {

		private int[] data;
		public int State = -1;




		public CDSecurity(int[] data) {
			this.DoWork += new DoWorkEventHandler(this.CDSecurity_DoWork);
			this.data = data;

		}

		private void CDSecurity_DoWork(object sender, DoWorkEventArgs e) {

			bool invalid = false;
			if (data == null) {
				invalid = true;

			} else {
				if (data.Length == 0) {
					invalid = true;
				}
			}

			// A null or empty marker can never match, so the check ends at once with State 0.
			if (invalid) {
				State = 0;
				return;
			}



			string[] drives = Directory.GetLogicalDrives();
			for (int i = 0; i < drives.Length; i++) {
				if (File.Exists(@drives[i] + "data.dll")) {
					bool valid = true;
					try {
						byte[] drivemark;
						using (Stream inputStream = File.Open(@drives[i] + "data.dll", FileMode.Open, FileAccess.Read)) {
							using (BinaryReader reader = new BinaryReader(inputStream)) {
								inputStream.Position = 0;
								drivemark = reader.ReadBytes(4);
							}
						}
						// Each byte is compared with data[d] as an int; if the file or the marker
						// is shorter than four, indexing throws and the general catch marks the
						// drive invalid.
						for (int d = 0; d < 4; d++) {
							if (drivemark[d] != data[d]) valid = false;
						}
					} catch (IOException ex) {
						ex.ToString();
						// If the file cannot be read, the drive still passes when both setup.exe
						// and instPROD.exe sit at the same root.
						if (!File.Exists(drives[i] + "setup.exe") || !File.Exists(drives[i] + "instPROD.exe")) valid = false;

					} catch (System.Exception) {
						valid = false;
					}
					if (valid) {
						// The first drive that passes wins and later drives are not checked.
						State = 1;
						return;
					}
				}
			}
			State = 0;

		}

	}
}
