/*
 * Requests share locates for a symbol and quantity through a Client connection and shows what the
 * server sends back. Server events are posted with BeginInvoke to LocateUIevents, which either
 * swaps the whole grid table for an unzipped, deserialized snapshot or handles a single reply:
 * logging it, adding a confirmed row, or asking the user to accept or decline an offer. A
 * successful order send records orderedSym and orderedQty, and the offer handler checks incoming
 * offers against them. bInitDgvLocateDataSourse is raised while the grid is rebound so the
 * selection and click handlers leave the symbol box alone until DataBindingComplete clears it.
 */
using MetroFramework;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PublicClassLibrary;
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static PublicClassLibrary.GeneralClasses;
namespace RT
{
	public partial class frmLocater : global::MetroFramework.Forms.MetroForm
	{
		/// <summary>
		/// The table gets its schema from SetLocateDataTable4Transfer before it is bound, and
		/// hiding the "_User" column relies on that schema containing it.
		/// </summary>
		public frmLocater(Client client)
		{
			Closing += new System.ComponentModel.CancelEventHandler(frmLocater_Closing);
			Activated += new System.EventHandler(frmLocater_Activated);
			MouseEnter += new System.EventHandler(frmLocater_MouseEnter);
			_client = null;
			dtLocates = new DataTable();
			bInitDgvLocateDataSourse = false;
			InitializeComponent();
			PublicVar.TakeTypedText(nud_Quantity);
			_client = client;
			MyFunctions.SetLocateDataTable4Transfer(ref dtLocates);
			dgvLocates.DataSource = dtLocates;
			dgvLocates.ClearSelection();
			dgvLocates.Columns["_User"].Visible = false;
		}

		public void FocusMe()
		{
			Activate();
		}

		/// <summary>
		/// Cancelling the close and hiding the form keeps this instance alive, so it can still
		/// receive events and be shown again.
		/// </summary>
		private void frmLocater_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			Hide();
		}

		/// <summary>
		/// The symbol travels as an object array element, so at runtime it must be a string to
		/// match SwitchTickerUIdlg.
		/// </summary>
		public void SwitchLocateTicker(object symbol)
		{
			BeginInvoke(new SwitchTickerUIdlg(SwitchTickerUI), new[] { symbol });
		}

		private void SwitchTickerUI(string symbol)
		{
			tbSymbol.Text = symbol;
		}

		public void LocateEvents(byte[] bytes, int IdEvent)
		{
			BeginInvoke(new LocateUIdlg(LocateUIevents), new object[] { bytes, IdEvent });
		}

		/// <summary>
		/// Tabs become "-" for display only; for example "AAPL\t100" is logged as "AAPL-100".
		/// </summary>
		private void LocateUIevents(byte[] bytes, int IdEvent)
		{
			string localBytesToString = Utilities.BytesToString(bytes);
			string msg = localBytesToString.Replace(Conversions.ToString(Constants.vbTab), "-");
			if (IdEvent == (int)Id_Channel.Locate2RtDtZipped)
			{
				PublicVar.oLoggerWorker.Print("LocateUIevents: received Zipped dtLocate4Share (ByteArray.Lenght=" + bytes.Length + " bytes)");
				DataTable tmpDt = default;
				{
					byte[] unZippedBytes = MyFunctions.UnZip2ByteArray(ref bytes);
					ClsDataTableHelper.dt_DeserializationByteArray(ref tmpDt, ref unZippedBytes);
				}
				// The grid is detached before the swap; if deserialization leaves tmpDt null, the
				// previous table is bound again.
				dgvLocates.DataSource = null;
				if (tmpDt != null)
				{
					dtLocates = tmpDt;
					dtLocates.DefaultView.Sort = "Time DESC";
					// Only this machine's rows are shown, newest first; a quote in the ID is
					// doubled for the filter literal, so O'X becomes 'O''X'.
					dtLocates.DefaultView.RowFilter = "_User = '" + string.Format("{0}", PublicVar._machineID).Replace("'", "''") + "'";
				}

				// Set before rebinding so the selection events raised during binding do not write
				// into tbSymbol.
				bInitDgvLocateDataSourse = true;
				dgvLocates.DataSource = dtLocates;
				return;
			}

			switch (IdEvent)
			{
				case (int)Id_Channel.Locate2RtReceived:
					{
						tbSymbol.Text = "";
						AppendToRtb("Locate Order [" + msg + "] received by server. Please wait for the order of execution");
						break;
					}

				case (int)Id_Channel.Locate2RtOffer:
					{
						var arg = localBytesToString.Split(Conversions.ToChar(Constants.vbTab));
						// An offer needs five tab-separated fields whose symbol and quantity text
						// equal the last sent order; for example, after sending AAPL and 100,
						// "AAPL\t100\t..." matches but "AAPL\t200\t..." does not.
						if (arg.Length == 5 && Operators.CompareString(arg[0], orderedSym, false) == 0 && Operators.CompareString(arg[1], orderedQty, false) == 0)
						{
							AppendToRtb("Locate offer received [" + msg + "]");
							// The reply echoes fields 0, 2, 3 and 4 and leaves out the quantity in
							// field 1.
							string rspstn = arg[0] + Conversions.ToString(Constants.vbTab) + arg[2] + Conversions.ToString(Constants.vbTab) + arg[3] + Conversions.ToString(Constants.vbTab) + arg[4];
							try
							{
								using (var frmYN = new frmYesNoTimer(arg[4], arg[1], arg[2], arg[3], arg[0]))
								{
									// OK accepts; any other dialog result declines.
									if (frmYN.ShowDialog(this) == DialogResult.OK)
									{
										SendLctMsg2Dts(rspstn, Id_Channel.Locate2StiAccept);
										AppendToRtb("Locate offer [" + msg + "] Accepted");
									}
									else
									{
										SendLctMsg2Dts(rspstn, Id_Channel.Locate2StiCancel);
										AppendToRtb("Locate offer [" + msg + "] Declined");
									}
								}
							}
							catch (Exception)
							{
							}
						}
						else
						{
							AppendToRtb("Locate offer received, but it's different than we expect [" + msg + "]", true);
						}

						break;
					}

				case (int)Id_Channel.Locate2RtOrderedInfo:
					{
						var rspstn = localBytesToString.Split(Conversions.ToChar(Constants.vbTab));
						// Fields are server time, symbol, quantity and price; a non-numeric
						// quantity makes Conversions.ToInteger throw.
						if (rspstn.Length == 4)
						{
							var rw = dtLocates.NewRow();
							rw["Time"] = MyFunctions.txtSrvTime2DateTime(rspstn[0]);
							// Stamping the machine ID lets the new row pass the DefaultView filter
							// set by the snapshot path.
							rw["_User"] = PublicVar._machineID;
							rw["Sym"] = rspstn[1];
							rw["Qty"] = Conversions.ToInteger(rspstn[2]);
							rw["Price_per_Share"] = PublicVar.txtEnCult2decimal(rspstn[3]);
							dtLocates.Rows.Add(rw);
							AppendToRtb("Locate confirmed [" + msg + "]");
							dgvLocates.ClearSelection();
						}
						else
						{
							AppendToRtb("Locate confirmed, but can't parse [" + msg + "]");
						}

						break;
					}

				case (int)Id_Channel.Locate2RtRejected:
					{
						AppendToRtb("Locate Order [" + msg + "] rejected. Unknown reason", true);
						break;
					}

				case (int)Id_Channel.Locate2RtToLate:
					{
						AppendToRtb("Locate Order [" + msg + "] rejected. Too late answer", true);
						break;
					}

				case (int)Id_Channel.Locate2RtTimeOut:
					{
						AppendToRtb("Locate Order [" + msg + "] rejected. Timeout. No answer", true);
						break;
					}
			}
		}

		private void AppendToRtb(string msg, bool bRed = false)
		{
			PublicVar.oLoggerWorker.Print(msg);
			// The zero-length selection at the end makes SelectionColor apply only to the text
			// appended next.
			rtb_inMsg.Select(rtb_inMsg.TextLength, 0);
			if (bRed)
			{
				rtb_inMsg.SelectionColor = System.Drawing.Color.OrangeRed;
			}
			else
			{
				rtb_inMsg.SelectionColor = rtb_inMsg.ForeColor;
			}

			rtb_inMsg.AppendText("> " + msg + Environment.NewLine);
			rtb_inMsg.SelectionStart = rtb_inMsg.Text.Length;
			rtb_inMsg.ScrollToCaret();
		}

		/// <summary>
		/// Validation sends nothing when the symbol is blank; orderedSym and orderedQty change only
		/// after a successful send, so a failed send keeps the previous expectation for offers.
		/// </summary>
		private void btOrderLocate_Click(object sender, EventArgs e)
		{
			string Sym = tbSymbol.Text.Trim();
			int Qty = Convert.ToInt32(nud_Quantity.Value);
			if (string.IsNullOrEmpty(Sym))
			{
				MetroMessageBox.Show(this, "Symbol not defined", "Not enought data");
				return;
			}

			if (Qty <= 0)
			{
				MetroMessageBox.Show(this, "Qty not defined", "Not enought data");
				return;
			}

			if (SendLctMsg2Dts(Sym + Conversions.ToString(Constants.vbTab) + Qty, Id_Channel.Locate2StiOrder))
			{
				orderedSym = Sym;
				orderedQty = Qty.ToString();
			}
		}

		/// <summary>
		/// Enter repeats the button's checks and send, and SuppressKeyPress stops the keystroke
		/// from also reaching the text box.
		/// </summary>
		private void tbSymbol_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				string Sym = tbSymbol.Text.Trim();
				int Qty = Convert.ToInt32(nud_Quantity.Value);
				if (string.IsNullOrEmpty(Sym))
				{
					MetroMessageBox.Show(this, "Symbol not defined", "Not enought data");
				}
				else if (Qty <= 0)
				{
					MetroMessageBox.Show(this, "Qty not defined", "Not enought data");
				}
				else if (SendLctMsg2Dts(Sym + Conversions.ToString(Constants.vbTab) + Qty, Id_Channel.Locate2StiOrder))
				{
					orderedSym = Sym;
					orderedQty = Qty.ToString();
				}

				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// Returns true only when the client exists, is running and SendText succeeds; the channel
		/// value is sent as a single byte.
		/// </summary>
		private bool SendLctMsg2Dts(string msg, Id_Channel chnl)
		{
			string logMsg = Enum.GetName(typeof(Id_Channel), chnl);
			if (_client is object && _client.isClientRunning())
			{
				string e_msg = string.Empty;
				if (_client.SendText(msg, (byte)chnl, ref e_msg))
				{
					PublicVar.oLoggerWorker.Print("SendLctMsg2Dts [" + logMsg + "]: " + msg);
					return true;
				}
				else
				{
					MetroMessageBox.Show(this, "Error while sending Locate order", "Sending error");
					PublicVar.oLoggerWorker.Print("SendLctMsg2Dts [" + logMsg + "]: Error " + e_msg);
					return false;
				}
			}
			else
			{
				MetroMessageBox.Show(this, "RT client are not connected", "Sending error");
				PublicVar.oLoggerWorker.Print("SendLctMsg2Dts [" + logMsg + "]: Warning! Client not running");
				return false;
			}
		}

		private void frmLocater_Activated(object sender, EventArgs e)
		{
			tbSymbol.Focus();
		}

		/// <summary>
		/// Latin letters are upper-cased, for example "a" becomes "A"; control keys and "/" pass
		/// through, a comma becomes "p", and every other key is dropped.
		/// </summary>
		private void tbSymbol_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsLetter(e.KeyChar) && IsLatin(e.KeyChar.ToString()))
			{
				if (char.IsLower(e.KeyChar))
				{
					e.KeyChar = char.ToUpper(e.KeyChar);
				}

				return;
			}
			if (!char.IsControl(e.KeyChar) && e.KeyChar != Conversions.ToChar("/"))
			{
				if (Operators.ConditionalCompareObjectEqual(e.KeyChar, Conversions.ToChar(","), false))
				{
					e.KeyChar = Conversions.ToChar("p");
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		private bool IsLatin(string stringToCheck)
		{
			// \p{IsBasicLatin} covers U+0000 to U+007F, so accented letters such as "é" fail.
			return (Regex.IsMatch(stringToCheck, @"\p{IsBasicLatin}"));
		}

		/// <summary>
		/// Hovering over the form, or over any control wired to this handler, activates the form.
		/// </summary>
		private void frmLocater_MouseEnter(object sender, EventArgs e)
		{
			if (!this.Focused)
			{
				FocusMe();
			}
		}

		/// <summary>
		/// While a rebind is in progress nothing happens; otherwise the first selected row's Sym
		/// value is copied into the symbol box.
		/// </summary>
		private void dgvLocates_SelectionChanged(object sender, EventArgs e)
		{
			if (!Conversions.ToBoolean(bInitDgvLocateDataSourse))
			{
				var dgv = (DataGridView)sender;
				if (dgv.SelectedRows.Count > 0)
				{
					tbSymbol.Text = Conversions.ToString(dgv.SelectedRows[0].Cells["Sym"].Value);
				}
			}
		}

		private void dgvLocates_Click(object sender, MouseEventArgs e)
		{
			if (!Conversions.ToBoolean(bInitDgvLocateDataSourse))
			{
				var dgv = (DataGridView)sender;
				// HitTest returns -1 for headers or empty space, so only left clicks on real rows
				// copy the symbol.
				int index = dgv.HitTest(e.X, e.Y).RowIndex;
				if (index > -1 && e.Button == MouseButtons.Left)
				{
					tbSymbol.Text = Conversions.ToString(dgv.Rows[index].Cells["Sym"].Value);
				}
			}
		}

		/// <summary>
		/// Rebinding can regenerate columns, so "_User" is hidden again here and the rebind flag is
		/// lowered.
		/// </summary>
		private void dgvLocates_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			bInitDgvLocateDataSourse = false;
			dgvLocates.ClearSelection();
			dgvLocates.Columns["_User"].Visible = false;
		}

		private Client _client;
		private string orderedSym;
		private string orderedQty;
		private DataTable dtLocates;
		/// <summary>
		/// Declared as object, so readers convert it with Conversions.ToBoolean.
		/// </summary>
		private object bInitDgvLocateDataSourse;
		private delegate void SwitchTickerUIdlg(string symbol);
		private delegate void LocateUIdlg(byte[] bytes, int IdEvent);
	}
}
