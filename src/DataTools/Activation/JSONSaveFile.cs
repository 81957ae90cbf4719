/*
 * Keeps a JSON object backed by a .sav file in a subfolder, named after the software, of the
 * user's Personal folder, optionally encrypted through FileCrypto. The constructor loads the file;
 * if it is missing, unreadable or blank, the constructor creates an empty file and sets
 * newSaveFile. The indexer reads and writes curSaveFile in memory and falls back to
 * DEFAULT_VALUES. flush rewrites the whole file from curSaveFile, so changes are lost unless flush
 * is called.
 */
using System.IO;
using SimpleJSON;
using System;
using System.Security.Cryptography;
using System.Web;

namespace BelroRio.DataTools.Activation {
	public class JSONSaveFile : JSONNode {
		public JSONClass curSaveFile;
		public JSONClass DEFAULT_VALUES = (JSONClass)JSON.Parse("{}");
		private string _softN;
		public bool newSaveFile = false;
		public bool isProtected = false;
		public bool encrypted = false;
		FileCrypto fileCrypto;
		private string fName;

		public JSONSaveFile(string softName, string fName, bool encrypted = false) {
			fileCrypto = new FileCrypto();
			this.encrypted = encrypted;
			this._softN = softName;
			// Removes the extension so it is not doubled; Replace strips every occurrence, so
			// "a.sav.sav" becomes "a".
			if (fName.EndsWith(".sav")) fName = fName.Replace(".sav", "");
			this.fName = fName;
			string nativeDir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/" + softName + "/";
			string nativeFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/" + softName + "/" + fName + ".sav";
			bool isExist = File.Exists(nativeFilePath);
			if (!isExist) {
				CreateFile(nativeDir, nativeFilePath);
			} else {
				try {
					string rFile;
					using (TextReader tr = (TextReader)new StreamReader(nativeFilePath)) {
						rFile = tr.ReadToEnd();
						if (encrypted) curSaveFile = (JSONClass)JSON.Parse(fileCrypto.Decrypt(rFile));
						else curSaveFile = (JSONClass)JSON.Parse(rFile);
					}
					newSaveFile = false;
					// Throwing here sends a blank file to the catch below so that it is recreated.
					if (rFile.Trim() == "") throw new IOException("Read error!");
				} catch {
					CreateFile(nativeDir, nativeFilePath);
					newSaveFile = true;
				}
			}
		}

		void CreateFile(string nativeDir, string nativeFilePath) {
			if (!Directory.Exists(nativeDir)) Directory.CreateDirectory(nativeDir);
			FileStream fs = File.Create(nativeFilePath);
			fs.Close();
			curSaveFile = (JSONClass)JSON.Parse("{}");
			newSaveFile = true;
		}

		public void flush() {
			string nativeDir = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/" + _softN + "/";
			string nativeFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/" + _softN + "/" + fName + ".sav";
			if (Directory.Exists(nativeDir)) {
				if (File.Exists(nativeFilePath)) {
					File.Delete(nativeFilePath);
				}
			} else {
				Directory.CreateDirectory(nativeDir);
			}
			string write = this.curSaveFile.ToString();
			if (encrypted) write = fileCrypto.Encrypt(write);
			File.WriteAllText(nativeFilePath, write);
		}

		public override JSONNode this[string aKey] {
			get {
				if (this.curSaveFile.m_Dict.ContainsKey(aKey)) {
					return this.curSaveFile.m_Dict[aKey];
				} else {
					if (DEFAULT_VALUES.m_Dict.ContainsKey(aKey)) {
						// The default is copied into curSaveFile so that the next flush writes it
						// out.
						this.curSaveFile[aKey] = DEFAULT_VALUES.m_Dict[aKey];
						return DEFAULT_VALUES.m_Dict[aKey];
					} else {
						// With isProtected set, reading a key that is neither saved nor defaulted
						// throws instead of returning a lazy placeholder.
						if (isProtected) {
							throw new Exception("Value " + aKey + " does not exist and was not declared in DEFAULT_VALUES");
						}
						return new JSONLazyCreator(curSaveFile, aKey);
					}
				}
			}
			set {
				if (this.curSaveFile.m_Dict.ContainsKey(aKey)) {
					this.curSaveFile.m_Dict[aKey] = value;
				} else {
					this.curSaveFile.m_Dict.Add(aKey, value);
				}
			}
		}
	}
}
