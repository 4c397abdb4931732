using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RT.My;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace RT
{
	public partial class frmClient : global::MetroFramework.Forms.MetroForm
	{
		/// <summary>
		/// Loads the general and dynamic hotkey tables, upgrading known older layouts and saving
		/// them back; anything else is replaced by defaults and saved. The general table comes
		/// first because the version 6 dynamic import reads the old general table.
		/// </summary>
		private void Load_DtHotKeys()
		{
			dtHotKeysGen = null;
			bool isVersion6 = false;
			DataTable tmpHotKeysGen = null;
			int lastRow;
			int rowIndex;
			bool isOutdated;
			if (File.Exists(PublicVar.ffnHotKeysGen))
			{
				dtHotKeysGen = ClsDataTableHelper.XmlFileRead2DataTable(PublicVar.ffnHotKeysGen);
				isOutdated = !Operators.CompareString(dtHotKeysGen.TableName, "HotKeys9", false).Equals(0);
				isVersion6 = Operators.CompareString(dtHotKeysGen.TableName, ClsDataTableHelper.hotKeyGenVerOldVerImportPossiable, false).Equals(0);
				// Version 6 rows 0 to 3 keep their place and rows 8 to 14 move to 5 to 11. Row 4
				// of the new table keeps its default, and old rows 4 to 7 go to the dynamic table.
				if (isOutdated && isVersion6)
				{
					tmpHotKeysGen = ClsDataTableHelper.CreateDtHotKeysGen();
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 0, 0);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 1, 1);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 2, 2);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 3, 3);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 8, 5);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 9, 6);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 10, 7);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 11, 8);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 12, 9);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 13, 10);
					this.ImportRow(ref this.dtHotKeysGen, ref tmpHotKeysGen, false, 14, 11);
					// The swap leaves the old version 6 table in tmpHotKeysGen. When no dynamic
					// file exists, its rows 4 to 7 are imported further down, so it must not be
					// cleared before then.
					DataTable oldHotKeysGen = this.dtHotKeysGen;
					this.dtHotKeysGen = tmpHotKeysGen;
					tmpHotKeysGen = oldHotKeysGen;
					ClsDataTableHelper.XmlFileSaveDataTable(ref this.dtHotKeysGen, PublicVar.ffnHotKeysGen);
				}
				else if (isOutdated && Operators.CompareString(dtHotKeysGen.TableName, "HotKeys7", false).Equals(0))
				{
					IEnumerator enumerator = default;
					try
					{
						enumerator = dtHotKeysGen.Rows.GetEnumerator();
						while (enumerator.MoveNext())
						{
							DataRow dataRow = (DataRow)enumerator.Current;
							if (Operators.ConditionalCompareObjectNotEqual(dataRow[1], dtHotKeysGen.Rows.IndexOf(dataRow), false))
							{
								dataRow[1] = dtHotKeysGen.Rows.IndexOf(dataRow);
								// Version 7 has version 8's rows, with no short-market row (4): from row 4 on, the name is the next one.
								dataRow[0] = Enum.GetName(typeof(ClsDataTableHelper.eActHK), Operators.AddObject(dataRow[1], Operators.ConditionalCompareObjectLess(dataRow[1], 4, false) ? 0 : 1));
							}
						}
					}
					finally
					{
						if (enumerator is IDisposable)
						{
							(enumerator as IDisposable).Dispose();
						}
					}
					// Upgraded on as version 8 below, which inserts the short-market row.
					dtHotKeysGen.TableName = "HotKeys8";
				}
				if (isOutdated && Operators.CompareString(dtHotKeysGen.TableName, "HotKeys8", false).Equals(0))
				{
					DataTable hotKeysGen = this.dtHotKeysGen;
					DataRow dataRow = hotKeysGen.NewRow();
					// The new short-market row takes row 3's other values as its starting
					// settings; only its name and action are set.
					dataRow.ItemArray = (object[])hotKeysGen.Rows[3].ItemArray.Clone();
					dataRow[0] = Enum.GetName(typeof(ClsDataTableHelper.eActHK), ClsDataTableHelper.eActHK.Go_Short_Mkt);
					dataRow[1] = ClsDataTableHelper.eActHK.Go_Short_Mkt;
					hotKeysGen.Rows.InsertAt(dataRow, 4);
					lastRow = checked(hotKeysGen.Rows.Count - 1);
					// The general table keeps column 1 equal to the row position, and ImportRow
					// and the version 7 step rely on it. Inserting at 4 shifts later rows down
					// one, so their action goes up by one too: a row at 4 with action 4 moves to 5
					// and gets 5.
					rowIndex = 5;
					while (rowIndex <= lastRow)
					{
						hotKeysGen.Rows[rowIndex][1] = Operators.AddObject(hotKeysGen.Rows[rowIndex][1], 1);
						rowIndex = checked(rowIndex + 1);
					}
					hotKeysGen.TableName = "HotKeys9";
					hotKeysGen = null;
					ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysGen, PublicVar.ffnHotKeysGen);
				}
				else if (isOutdated && !Operators.CompareString(dtHotKeysGen.TableName, "HotKeys9", false).Equals(0))
				{
					Interaction.MsgBox("HotKeys setting was reset due new version of Platfom", MsgBoxStyle.Exclamation, "Import old data is impossiable");
					dtHotKeysGen = null;
				}
			}
			if (dtHotKeysGen == null)
			{
				dtHotKeysGen = ClsDataTableHelper.CreateDtHotKeysGen();
				ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysGen, PublicVar.ffnHotKeysGen);
			}
			// These indexes follow the version 9 layout, so the table needs at least 12 rows.
			EnableTradeHotKeys = Conversions.ToBoolean(dtHotKeysGen.Rows[0][4]);
			EnableSendOrderByEnter = Conversions.ToBoolean(dtHotKeysGen.Rows[10][4]);
			EnableNumPadQtyHotKeys = Conversions.ToBoolean(dtHotKeysGen.Rows[11][4]);
			dtHotKeysDyn = null;
			bool changedDyn;
			if (File.Exists(PublicVar.ffnHotKeysDyn))
			{
				dtHotKeysDyn = ClsDataTableHelper.XmlFileRead2DataTable(PublicVar.ffnHotKeysDyn);
				if (Operators.CompareString(dtHotKeysDyn.TableName, "HotKeysDynamic1", false).Equals(0))
				{
					changedDyn = false;
					IEnumerator enumerator2 = default;
					try
					{
						enumerator2 = dtHotKeysDyn.Rows.GetEnumerator();
						while (enumerator2.MoveNext())
						{
							DataRow dataRow2 = (DataRow)enumerator2.Current;
							if (PublicVar.dicDynamicCboSrc.ContainsKey(Conversions.ToString(dataRow2[0])))
							{
								// A name found in dicDynamicCboSrc keeps its action number and
								// only gets the name for it. Any other row holds a version 6
								// action number and is converted.
								dataRow2[0] = Enum.GetName(typeof(ClsDataTableHelper.eActHK), RuntimeHelpers.GetObjectValue(dataRow2[1]));
								changedDyn = true;
							}
							else
							{
								dataRow2[1] = this.ConvertAction(Conversions.ToInteger(dataRow2[1]));
								dataRow2[0] = Enum.GetName(typeof(ClsDataTableHelper.eActHK), RuntimeHelpers.GetObjectValue(dataRow2[1]));
								changedDyn = true;
							}
						}
					}
					finally
					{
						if (enumerator2 is IDisposable)
						{
							(enumerator2 as IDisposable).Dispose();
						}
					}
					// A row whose old action has no new one (-1, no name) is dropped, as the version 6 import drops it.
					foreach (DataRow dataRow3 in dtHotKeysDyn.Rows.Cast<DataRow>().Where(r => Operators.ConditionalCompareObjectEqual(r[1], -1, false)).ToList())
					{
						dtHotKeysDyn.Rows.Remove(dataRow3);
					}
					// Every row sets changedDyn, so only a table with no rows stays unsaved and
					// named "HotKeysDynamic1"; it is converted again at the next load.
					if (changedDyn)
					{
						dtHotKeysDyn.TableName = "HotKeysDynamic4";
						ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysDyn, PublicVar.ffnHotKeysDyn);
					}
				}
				else if (Operators.CompareString(dtHotKeysDyn.TableName, "HotKeysDynamic2", false).Equals(0) || Operators.CompareString(dtHotKeysDyn.TableName, "HotKeysDynamic3", false).Equals(0))
				{
					DataTable hotKeysDyn = dtHotKeysDyn;
					int lastDynRow = checked(hotKeysDyn.Rows.Count - 1);
					int dynRowIndex = 0;
					while (dynRowIndex <= lastDynRow)
					{
						string actionName = Conversions.ToString(hotKeysDyn.Rows[dynRowIndex][0]);
						// Enum.GetNames is sorted by value, so a name's position equals its value
						// only while eActHK runs 0, 1, 2, ... without gaps.
						string[] names = Enum.GetNames(typeof(ClsDataTableHelper.eActHK));
						bool found = false;
						int lastName = checked(names.Count() - 1);
						int nameIndex = 0;
						while (nameIndex <= lastName)
						{
							if (Operators.CompareString(actionName, names[nameIndex], false).Equals(0))
							{
								hotKeysDyn.Rows[dynRowIndex][1] = nameIndex;
								found = true;
								break;
							}
							nameIndex = checked(nameIndex + 1);
						}
						if (found)
						{
							dynRowIndex = checked(dynRowIndex + 1);
						}
						else
						{
							// One unknown name drops the whole dynamic table, with no message; the
							// default is built and saved below.
							dtHotKeysDyn = null;
							break;
						}
					}
					hotKeysDyn = null;
					if (dtHotKeysDyn != null)
					{
						dtHotKeysDyn.TableName = "HotKeysDynamic4";
						ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysDyn, PublicVar.ffnHotKeysDyn);
					}
				}
				else if (!Operators.CompareString(dtHotKeysDyn.TableName, "HotKeysDynamic4", false).Equals(0))
				{
					Interaction.MsgBox("Dynamic HotKeys setting was reset due new version of Platfom", MsgBoxStyle.Exclamation, "Import old data is impossiable");
					dtHotKeysDyn = null;
				}
			}
			else if (isVersion6)
			{
				DataTable newHotKeysDyn = ClsDataTableHelper.CreateDtHotKeysDynamic();
				// A row is added only when its column 5 is not blank and its action converts; the
				// others are left out.
				this.ImportRow(ref tmpHotKeysGen, ref newHotKeysDyn, true, 4, -1);
				this.ImportRow(ref tmpHotKeysGen, ref newHotKeysDyn, true, 5, -1);
				this.ImportRow(ref tmpHotKeysGen, ref newHotKeysDyn, true, 6, -1);
				this.ImportRow(ref tmpHotKeysGen, ref newHotKeysDyn, true, 7, -1);
				dtHotKeysDyn = newHotKeysDyn;
				newHotKeysDyn = null;
				ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysDyn, PublicVar.ffnHotKeysDyn);
			}
			if (dtHotKeysDyn == null)
			{
				dtHotKeysDyn = ClsDataTableHelper.CreateDtHotKeysDynamic();
				ClsDataTableHelper.XmlFileSaveDataTable(ref dtHotKeysDyn, PublicVar.ffnHotKeysDyn);
			}
			tmpHotKeysGen = null;
			ClsDataTableHelper.FillDicHotKeys(EnableTradeHotKeys, ref PublicVar.dicHotKeys, ref dtHotKeysGen, ref dtHotKeysDyn);
		}

		/// <summary>
		/// Copies one row of dtSrc into dtDst. The source row is used only when its column 1 equals
		/// its position, and its name and action are changed in place before copying. With addRow
		/// the row is appended, so nRowDst must stay -1; otherwise a row with blank column 5 would
		/// fall to the overwrite branch. Without addRow, row nRowDst of dtDst is overwritten and
		/// gets that number as name and action. Both tables need the same column layout for
		/// ItemArray.
		/// </summary>
		private void ImportRow(ref DataTable dtSrc, ref DataTable dtDst, bool addRow, int nRowSrc, int nRowDst = -1)
		{
			DataRow dataRow = dtSrc.Rows[nRowSrc];
			if (Operators.ConditionalCompareObjectEqual(nRowSrc, dataRow[1], false))
			{
				if (addRow && !string.IsNullOrWhiteSpace(dataRow[5].ToString()))
				{
					int newAction = this.ConvertAction(Conversions.ToInteger(dataRow[1]));
					if (newAction > -1)
					{
						dataRow[0] = Enum.GetName(typeof(ClsDataTableHelper.eActHK), newAction);
						dataRow[1] = newAction;
						dtDst.Rows.Add(dataRow.ItemArray);
					}
				}
				else if (nRowDst > -1)
				{
					dataRow[0] = Enum.GetName(typeof(ClsDataTableHelper.eActHK), nRowDst);
					dataRow[1] = nRowDst;
					dtDst.Rows[nRowDst].ItemArray = dataRow.ItemArray;
				}
			}
			dataRow = null;
		}

		/// <summary>
		/// Maps the four version 6 limit-plus-cents actions to their current numbers. Every other
		/// old action gives -1, meaning no counterpart.
		/// </summary>
		private int ConvertAction(int oldEnumAction)
		{
			if (oldEnumAction == (int)ClsDataTableHelper.eActHKv6.Go_Buy_Lmt_AskPlusCents)
			{
				return (int)ClsDataTableHelper.eActHK.Go_Buy_Lmt_Ask_plus_CENTS;
			}
			if (oldEnumAction == (int)ClsDataTableHelper.eActHKv6.Go_Buy_Lmt_BidPlusCents)
			{
				return (int)ClsDataTableHelper.eActHK.Go_Buy_Lmt_Bid_plus_CENTS;
			}
			if (oldEnumAction == (int)ClsDataTableHelper.eActHKv6.Go_Sell_Lmt_AskPlusCents)
			{
				return (int)ClsDataTableHelper.eActHK.Go_Sell_Lmt_Ask_plus_CENTS;
			}
			if (oldEnumAction == (int)ClsDataTableHelper.eActHKv6.Go_Sell_Lmt_BidPlusCents)
			{
				return (int)ClsDataTableHelper.eActHK.Go_Sell_Lmt_Bid_plus_CENTS;
			}
			return -1;
		}

		private void Load_DtRisk()
		{
			if (File.Exists(PublicVar.ffnRisk))
			{
				dtRisk = null;
				dtRisk = ClsDataTableHelper.XmlFileRead2DataTable(PublicVar.ffnRisk);
				// Only "Risk1" is read; any other name is replaced by defaults with no message.
				// The renames below are made in memory only, so they run again at each load.
				if (Operators.CompareString(dtRisk.TableName, "Risk1", false).Equals(0))
				{
					if (Operators.ConditionalCompareObjectEqual(dtRisk.Rows[0]["Description"], "UnReal_MaxLoss", false))
					{
						dtRisk.Rows[0]["Description"] = "Total_Unrealized";
					}
					if (Operators.ConditionalCompareObjectEqual(dtRisk.Rows[1]["Description"], "ProfitLoss_MaxLoss", false))
					{
						dtRisk.Rows[1]["Description"] = "Total_PnL";
					}
				}
				else
				{
					dtRisk = null;
				}
			}
			if (dtRisk == null)
			{
				dtRisk = ClsDataTableHelper.CreateDtRisk();
				ClsDataTableHelper.XmlFileSaveDataTable(ref dtRisk, PublicVar.ffnRisk);
			}
			ClsDataTableHelper.FillDicRisk(ref dtRisk);
		}

		private void Load_dicConnections()
		{
			if (File.Exists(PublicVar.ffnConnections))
			{
				try
				{
					byte[] buffer = File.ReadAllBytes(PublicVar.ffnConnections);
					MemoryStream memoryStream = new MemoryStream(buffer);
					try
					{
						DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, int>));
						dicConnections = (Dictionary<string, int>)serializer.ReadObject(memoryStream);
					}
					finally
					{
						if (memoryStream != null)
						{
							((IDisposable)memoryStream).Dispose();
						}
					}
				}
				catch (Exception ex)
				{
					PublicVar.oLoggerWorker.Print(string.Format("Load_dicConnections: {0}", ex.Message));
					// With an empty ip this only makes sure dicConnections is not null. Nothing is
					// written, so the unreadable file stays until an ip is saved.
					this.CreateAndOrSaveConnectionsDictionary("", 22490);
				}
			}
			else
			{
				CreateAndOrSaveConnectionsDictionary("", 22490);
			}
		}

		/// <summary>
		/// Adds or updates ip with port and writes the file only when that changes something. An
		/// empty ip writes nothing.
		/// </summary>
		private void CreateAndOrSaveConnectionsDictionary(string ip = "", int port = 22490)
		{
			if (dicConnections == null)
			{
				dicConnections = new Dictionary<string, int>();
			}
			if (!string.IsNullOrEmpty(ip))
			{
				bool changed = false;
				if (dicConnections.TryGetValue(ip, out int value))
				{
					if (value != port)
					{
						dicConnections[ip] = port;
						changed = true;
					}
				}
				else
				{
					dicConnections.Add(ip, port);
					changed = true;
				}
				if (changed)
				{
					object dic = dicConnections;
					SaveDictionary2BinaryFile(PublicVar.ffnConnections, ref dic);
					dicConnections = (Dictionary<string, int>)dic;
				}
			}
		}

		private void Load_dicPosColumnSettings()
		{
			if (File.Exists(PublicVar.ffnSettings))
			{
				try
				{
					byte[] buffer = File.ReadAllBytes(PublicVar.ffnSettings);
					MemoryStream memoryStream = new MemoryStream(buffer);
					try
					{
						DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, bool>));
						dicDtPosSettings = (Dictionary<string, bool>)serializer.ReadObject(memoryStream);
					}
					finally
					{
						if (memoryStream != null)
						{
							((IDisposable)memoryStream).Dispose();
						}
					}
					List<string> removedColumns = new List<string>();
					removedColumns.AddRange(dicDtPosSettings.Keys);
					bool changed = false;
					IEnumerator enumerator = default(IEnumerator);
					try
					{
						enumerator = dtPositions.Columns.GetEnumerator();
						while (enumerator.MoveNext())
						{
							string columnName = ((DataColumn)enumerator.Current).ColumnName;
							// Columns whose name starts with '_' get no setting. New columns are
							// shown (true) by default, and keys with no matching column are
							// removed. dtPositions must already have its columns here.
							if (columnName.First() != '_')
							{
								if (dicDtPosSettings.ContainsKey(columnName))
								{
									removedColumns.Remove(columnName);
								}
								else
								{
									dicDtPosSettings.Add(columnName, true);
									changed = true;
								}
							}
						}
					}
					finally
					{
						if (enumerator is IDisposable)
						{
							(enumerator as IDisposable).Dispose();
						}
					}
					foreach (string item in removedColumns)
					{
						changed = true;
						dicDtPosSettings.Remove(item);
					}
					if (changed)
					{
						object dic = dicDtPosSettings;
						SaveDictionary2BinaryFile(PublicVar.ffnSettings, ref dic);
						dicDtPosSettings = (Dictionary<string, bool>)dic;
					}
				}
				catch (Exception ex)
				{
					PublicVar.oLoggerWorker.Print(string.Format("Load_dicDtPosSettings: {0}", ex.Message));
					// Rebuilding clears every stored choice, so all columns go back to shown.
					CreateAndSaveSettingsDictionary();
				}
			}
			else
			{
				CreateAndSaveSettingsDictionary();
			}
		}

		private void CreateAndSaveSettingsDictionary()
		{
			if (dicDtPosSettings == null)
			{
				dicDtPosSettings = new Dictionary<string, bool>();
			}
			else
			{
				dicDtPosSettings.Clear();
			}
			IEnumerator enumerator = default(IEnumerator);
			try
			{
				enumerator = dtPositions.Columns.GetEnumerator();
				while (enumerator.MoveNext())
				{
					DataColumn dataColumn = (DataColumn)enumerator.Current;
					if (dataColumn.ColumnName.First() != '_')
					{
						dicDtPosSettings.Add(dataColumn.ColumnName, true);
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
			object dic = dicDtPosSettings;
			SaveDictionary2BinaryFile(PublicVar.ffnSettings, ref dic);
			dicDtPosSettings = (Dictionary<string, bool>)dic;
		}

		private void SaveDictionary2BinaryFile(string dicFileFullPath, ref object dic)
		{
			try
			{
				// Serializing into memory first means a failure leaves the file on disk as it was.
				// Errors are shown, not thrown, so callers go on with the in-memory dictionary.
				MemoryStream memoryStream = new MemoryStream();
				try
				{
					new DataContractSerializer(dic.GetType()).WriteObject(memoryStream, dic);
					File.WriteAllBytes(dicFileFullPath, memoryStream.ToArray());
				}
				finally
				{
					if (memoryStream != null)
					{
						((IDisposable)memoryStream).Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				MetroFramework.MetroMessageBox.Show(this, ex.Message, "Save settings error");
				FocusMe();
			}
		}

		private void ReadConnData()
		{
			PublicVar._serverIP = client.GetLocalIpAddress().ToString();
			PublicVar._machineID = "Demo";
			PublicVar._machinePass = "";
			PublicVar._serverPort = "22490";
			// 7 with scale 3 is 0.007. This and the values above are the defaults that registry
			// values override.
			PublicVar._fee = new decimal(7, 0, 0, false, 3);
			Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\", true);
			// A new key gets every default written. Form size, place and splitter values then stay
			// as they are in PublicVar and the controls.
			if (registryKey == null)
			{
				registryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\ValdaTec\\DC\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
				registryKey.SetValue("IP", PublicVar._serverIP);
				registryKey.SetValue("USER", PublicVar._machineID);
				registryKey.SetValue("PASS", PublicVar._machinePass);
				registryKey.SetValue("PORT", PublicVar._serverPort);
				registryKey.SetValue("FRMW", PublicVar._frmw);
				registryKey.SetValue("FRMH", PublicVar._frmh);
				registryKey.SetValue("FRMX", PublicVar._frmx);
				registryKey.SetValue("FRMY", PublicVar._frmy);
				registryKey.SetValue("FRMSCM", SplitContMain.SplitterDistance);
				registryKey.SetValue("FRMSCL", SplitContainerLeft.SplitterDistance);
				registryKey.SetValue("FRMSCR", SplitContainerRight.SplitterDistance);
				registryKey.Close();
				return;
			}
			string sIP = Conversions.ToString(registryKey.GetValue("IP"));
			if (string.IsNullOrWhiteSpace(sIP))
			{
				registryKey.SetValue("IP", PublicVar._serverIP);
			}
			else
			{
				PublicVar._serverIP = sIP;
			}
			string sUser = Conversions.ToString(registryKey.GetValue("USER"));
			if (string.IsNullOrWhiteSpace(sUser))
			{
				registryKey.SetValue("USER", PublicVar._machineID);
			}
			else
			{
				PublicVar._machineID = sUser;
			}
			string sPass = Conversions.ToString(registryKey.GetValue("PASS"));
			if (string.IsNullOrWhiteSpace(sPass))
			{
				registryKey.SetValue("PASS", PublicVar._machinePass);
			}
			else
			{
				// frmEntrance saves it protected for this user; a value saved in plain text before reads as none.
				try
				{
					PublicVar._machinePass = System.Text.Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(sPass), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
				}
				catch (Exception ex) when (ex is FormatException || ex is System.Security.Cryptography.CryptographicException)
				{
				}
			}
			string sPort = Conversions.ToString(registryKey.GetValue("PORT"));
			// int.TryParse accepts surrounding spaces, so " 22490" gives "22490" here while the
			// registry keeps its text. Blank or non-numeric values are rewritten with the default.
			if (string.IsNullOrWhiteSpace(sPort) || !int.TryParse(sPort, out int port))
			{
				registryKey.SetValue("PORT", PublicVar._serverPort);
			}
			else
			{
				PublicVar._serverPort = port.ToString();
			}
			string sFrmw = Conversions.ToString(registryKey.GetValue("FRMW"));
			if (string.IsNullOrWhiteSpace(sFrmw) || !int.TryParse(sFrmw, out int frmw))
			{
				registryKey.SetValue("FRMW", PublicVar._frmw);
			}
			else
			{
				PublicVar._frmw = frmw;
			}
			string sFrmh = Conversions.ToString(registryKey.GetValue("FRMH"));
			if (string.IsNullOrWhiteSpace(sFrmh) || !int.TryParse(sFrmh, out int frmh))
			{
				registryKey.SetValue("FRMH", PublicVar._frmh);
			}
			else
			{
				PublicVar._frmh = frmh;
			}
			string sFrmx = Conversions.ToString(registryKey.GetValue("FRMX"));
			if (string.IsNullOrWhiteSpace(sFrmx) || !int.TryParse(sFrmx, out int frmx))
			{
				registryKey.SetValue("FRMX", PublicVar._frmx);
			}
			else
			{
				PublicVar._frmx = frmx;
			}
			string sFrmy = Conversions.ToString(registryKey.GetValue("FRMY"));
			if (string.IsNullOrWhiteSpace(sFrmy) || !int.TryParse(sFrmy, out int frmy))
			{
				registryKey.SetValue("FRMY", PublicVar._frmy);
			}
			else
			{
				PublicVar._frmy = frmy;
			}
			string sFrmscm = Conversions.ToString(registryKey.GetValue("FRMSCM"));
			if (string.IsNullOrWhiteSpace(sFrmscm) || !int.TryParse(sFrmscm, out int frmscm))
			{
				// A missing value writes the control's current distance, and PublicVar._frmscm is
				// left unchanged.
				registryKey.SetValue("FRMSCM", SplitContMain.SplitterDistance);
			}
			else
			{
				PublicVar._frmscm = frmscm;
			}
			string sFrmscl = Conversions.ToString(registryKey.GetValue("FRMSCL"));
			if (string.IsNullOrWhiteSpace(sFrmscl) || !int.TryParse(sFrmscl, out int frmscl))
			{
				registryKey.SetValue("FRMSCL", SplitContainerLeft.SplitterDistance);
			}
			else
			{
				PublicVar._frmscl = frmscl;
			}
			string sFrmscr = Conversions.ToString(registryKey.GetValue("FRMSCR"));
			if (string.IsNullOrWhiteSpace(sFrmscr) || !int.TryParse(sFrmscr, out int frmscr))
			{
				registryKey.SetValue("FRMSCR", SplitContainerRight.SplitterDistance);
			}
			else
			{
				PublicVar._frmscr = frmscr;
			}
			registryKey.Close();
		}

		private void SaveBoolRegestryParametrRT(string paramName, bool value)
		{
			try
			{
				// If the key is absent, OpenSubKey gives null and SetValue throws; like any
				// failure here, it is only logged.
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\", true);
				registryKey.SetValue(paramName, value);
				registryKey.Close();
			}
			catch (Exception ex)
			{
				PublicVar.oLoggerWorker.Print(string.Format("SaveBoolRegestryParametrRT: Param {0} Error - {1}", paramName, ex.Message));
			}
		}

		private bool GetBoolRegestryParametrRT(string paramName, bool defVal)
		{
			bool result = defVal;
			try
			{
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\", true);
				if (registryKey != null)
				{
					string text = Conversions.ToString(registryKey.GetValue(paramName));
					if (!string.IsNullOrEmpty(text))
					{
						// Only the exact text of true.ToString() or false.ToString() is read,
						// compared case-sensitively. "true" or "1" give defVal.
						if (Operators.CompareString(text, true.ToString(), false) != 0 && Operators.CompareString(text, false.ToString(), false) != 0)
						{
							result = defVal;
						}
						else
						{
							result = Conversions.ToBoolean(text);
						}
					}
					registryKey.Close();
				}
			}
			catch (Exception ex)
			{
				PublicVar.oLoggerWorker.Print(string.Format("GetBoolRegestryParametrRT: Param {0} Error - {1}", paramName, ex.Message));
			}
			return result;
		}

		private void SaveIntRegestryParametrRT(string paramName, int value)
		{
			try
			{
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\", true);
				registryKey.SetValue(paramName, value);
				registryKey.Close();
			}
			catch (Exception ex)
			{
				PublicVar.oLoggerWorker.Print(string.Format("SaveIntRegestryParametrRT: Param {0} Error - {1}", paramName, ex.Message));
			}
		}

		private int GetIntRegestryParametrRT(string paramName, int defVal)
		{
			int result = defVal;
			try
			{
				Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\ValdaTec\\DC\\", true);
				if (registryKey != null)
				{
					// A missing value yields defVal, and so do zero, negative or non-numeric
					// values: a stored 0 returns defVal.
					if (int.TryParse(Conversions.ToString(registryKey.GetValue(paramName, defVal)), out int regValue) && regValue > 0)
					{
						result = regValue;
					}
					registryKey.Close();
				}
			}
			catch (Exception ex)
			{
				PublicVar.oLoggerWorker.Print(string.Format("GetIntRegestryParametrRT: Param {0} Error - {1}", paramName, ex.Message));
			}
			return result;
		}
	}
}
