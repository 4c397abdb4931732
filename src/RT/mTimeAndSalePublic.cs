/*
 * Program-wide shared state and constants, held as static members of one non-instantiable class.
 * It keeps the single listener and quote-worker instances and lookup dictionaries for exchange
 * codes and size filters. It also holds enums that fix field positions in update and history
 * records, fixed message strings, culture and number-format settings, a gray palette, default
 * window geometry and one shared random generator. Most members are mutable statics with no
 * locking, so code that shares them must coordinate itself.
 */
using System.Collections.Generic;
using System.Globalization;


namespace RT
{
	/// <summary>
	/// The attribute marks the class as a Visual Basic standard module, so Visual Basic code can
	/// use its members without the class name; every member here is static, constant or a nested
	/// type.
	/// </summary>
	[global::Microsoft.VisualBasic.CompilerServices.StandardModule]
	sealed class mTimeAndSalePublic
	{

		// Экземпляр лиснера
		public static ClsTcpListener oTcpListener = null;
		// Экземпляр обработчика котировок
		public static ClsQuoteWorker oQuoteWorker = null;

		// словарь соответсвия метакода (механизмы и т.д.) и биржи (для тестов)
		public static readonly Dictionary<string, string> dicExchDefTest = new Dictionary<string, string>
	{
		{ "0", "ARCA" },
		{ "1", "NASDAQ" },
		{ "2", "EDGA" },
		{ "3", "EDGX" },
		{ "4", "BATS" },
		{ "5", "BYX" }
	};
		// фильтр принтов по объёму
		public static readonly Dictionary<string, string> dicFilterPrintBuQty = new Dictionary<string, string>
	{
		{ "Unlimit", "" },
		{ "Size >= 500", "Size >= 500" },
		{ "Size >= 1000", "Size >= 1000" },
		{ "Size >= 2000", "Size >= 2000" },
		{ "Size >= 5000", "Size >= 5000" },
		{ "Size >= 10000", "Size >= 10000" }
	};

		/// <summary>
		/// Stored as a byte, with only two defined values, 0 and 1.
		/// </summary>
		public enum SetOfStock : byte
		{
			Main = 0,
			Second = 1
		}

		public struct IqFeedMsg
		{
			public const string iqfeedConnected = "Data Feed is connected";
			public const string iqfeedDisconnected = "Data Feed is disconnected";
		}

		/// <summary>
		/// The constructor presets the protocol string to "6.0", while product_id stays null until
		/// a caller assigns it.
		/// </summary>
		public class VB_Config
		{

			public string most_recent_protocol;
			public string product_id;

			public VB_Config()
			{
				most_recent_protocol = "6.0";
			}
		}

		/// <summary>
		/// Zero-based positions of the fields in an update record; Lenght is 20, one past Lf at 19,
		/// so it equals the number of fields before it.
		/// </summary>
		public enum updFields
		{
			Message_ID = 0,
			Symbol = 1,
			Bid = 2,
			Bid_Market_Center = 3,
			Bid_Size = 4,
			Bid_Time = 5,
			Ask = 6,
			Ask_Market_Center = 7,
			Ask_Size = 8,
			Ask_Time = 9,
			Extended_Trade = 10,
			Extended_Trade_Market_Center = 11,
			Extended_Trade_Size = 12,
			Extended_Trade_Time = 13,
			Last = 14,
			Last_Market_Center = 15,
			Last_Size = 16,
			Last_Time = 17,
			Message_Contents = 18,
			Lf = 19,
			Lenght = 20
		}

		/// <summary>
		/// Zero-based positions of the ten fields in a history record, from TimeStamp at 0 to
		/// TradeConditions at 9.
		/// </summary>
		public enum historyFields
		{
			TimeStamp = 0,
			Last = 1,
			LastSize = 2,
			TotalVolume = 3,
			Bid = 4,
			Ask = 5,
			TickID = 6,
			BasisForLast = 7,
			TradeMarketCenter = 8,
			TradeConditions = 9
		}



		public struct protocolUDP
		{
			public const string StopUDPLstnr = "UDPSTOPLISTENER";
		}

		public struct SysMsg
		{
			/// <summary>
			/// Both messages begin with the same "S," prefix and differ only in the text after it.
			/// </summary>
			public const string Connected = "S,SERVER CONNECTED";
			public const string Disconnected = "S,SERVER DISCONNECTED";
		}

		public const char Sign4HideGridColumn = '_';
		public const char tab = '\t';
		public const int maxStoredLast = 600;
		public const int maxStoredBidAsk = 10;


		/// <summary>
		/// Культура en-US
		/// </summary>
		public static readonly CultureInfo cultEn = CultureInfo.GetCultureInfo("en-US");
		/// <summary>
		/// Инвариантное
		/// </summary>
		public static readonly CultureInfo culInvar = CultureInfo.InvariantCulture;
		/// <summary>
		/// нумерация
		/// </summary>
		public static readonly System.Globalization.NumberFormatInfo EnNumberFormat = cultEn.NumberFormat;
		/// <summary>
		/// перепись бирж
		/// </summary>
		public static readonly Dictionary<int, string> dicListMarkets = new Dictionary<int, string>();
		#region группы цветов
		/// <summary>
		/// Shades run from White to DimGray, lightest to darkest, with one custom ARGB color in
		/// second place.
		/// </summary>
		static readonly System.Drawing.Color[] gray = new System.Drawing.Color[]
			{
			System.Drawing.Color.White,
			System.Drawing.Color.FromArgb(-986896),
			System.Drawing.Color.Gainsboro,
			System.Drawing.Color.Silver,
			System.Drawing.Color.DarkGray,
			System.Drawing.Color.Gray,
			System.Drawing.Color.DimGray
			};

		/// <summary>
		/// The List constructor copies the array's elements, so edits to this list leave the array
		/// unchanged; readonly fixes only the reference, not the contents.
		/// </summary>
		public static readonly List<System.Drawing.Color> shadesOfGray = new List<System.Drawing.Color>(gray);
		#endregion группы цветов

		/// <summary>
		/// Default window geometry: the window opens at 0,0 with width 800 and height 644 (the designer's size).
		/// </summary>
		public static int _frmlvl2x = 0;
		public static int _frmlvl2y = 0;
		public static int _frmlvl2h = 644;
		public static int _frmlvl2w = 800;


		// for gerenation
		public static System.Random rnd = new System.Random();
	}
}
