/*
 * Loads I/O monitor item definitions from one INI section into four lists, one per item kind:
 * digital input, digital output, analog input and analog output. It also builds one combined list
 * and finds items by their ID. The constructor reads each kind's count, then walks one flat index
 * across all four kinds. It picks the kind by index range and builds key names from the offset
 * within that kind. Entries whose name key is empty are dropped, and the counts are then reset to
 * the number actually kept. Display colours come from the same section, and Dispose clears and
 * releases all lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace J1_Editor.FormSource.DriveMonitor
{
	/// <summary>
	/// モニタ項目情報を格納したクラス
	/// </summary>
	public class IOMonitorData
	{
		/// <summary>
		/// For analog output items, FunctionCode, ReferenceBitPositon, FormatType and DisplayUnit
		/// hold copies of the 0 variants read from the file, so code reading only these plain
		/// fields sees the first of the two settings.
		/// </summary>
		public string FunctionCode { get; set; }
		public int ReferenceBitPositon { get; set; }
		/// <summary>
		/// Set only for digital items and analog output items; analog input items leave it null.
		/// NormalReferenceBitPosition is set only for digital items.
		/// </summary>
		public string NomalFunctionCode { get; set; }
		public int NormalReferenceBitPosition { get; set; }		
		public string DisplayName { get; set; }
		public string FunctionNo { get; set; }
		/// <summary>
		/// Stays 0 when the item's ID key is empty, and 0 is then the value the lookup methods
		/// match against.
		/// </summary>
		public int ID { get; set; }
		public string DisplayFunction { get; set; }
		public string DisplayUnit { get; set; }
		public string FormatType { get; set; }
		public string DisplayUnit0 { get; set; }
		public string DisplayUnit1 { get; set; }
		/// <summary>
		/// The 0 and 1 variants are filled only for analog output items; other kinds leave them
		/// null or 0.
		/// </summary>
		public string FunctionCode0 { get; set; }
		public int ReferenceBitPositon0{ get; set; }
		public string FormatType0 { get; set; }
		public string FunctionCode1 { get; set; }
		public int ReferenceBitPositon1 { get; set; }
		public string FormatType1 { get; set; }


		/// <summary>
		/// Only these four fields get empty-string or zero defaults; the other strings stay null
		/// until the loader assigns them.
		/// </summary>
		public IOMonitorData()
		{
			FunctionCode = string.Empty;
			ReferenceBitPositon = 0;
			DisplayName = string.Empty;
			FunctionNo = string.Empty;
		}
	}

	/// <summary>
	/// モニタ項目情報リストを格納したクラス
	/// </summary>
	public class IOMonitorDataCollection
	{
		/// <summary>
		/// Every key below is read from this one section. Keys ending in {0} are formatted with the
		/// zero-based offset within their item kind, so FuncY{0} with offset 2 becomes FuncY2.
		/// </summary>
		private const string SECTION_NAME = "IOMonitorListItem";
		private const string KEY_CNT_X = "XControls";
		private const string KEY_CNT_Y = "YControls";
		private const string KEY_NORMAL_FUNC_X = "NFuncX{0}";
		private const string KEY_NORMAL_FUNC_Y = "NFuncY{0}";
		private const string KEY_NORMAL_BIT_X = "NBitX{0}";
		private const string KEY_NORMAL_BIT_Y = "NBitY{0}";
		private const string KEY_LINK_FUNK = "LinkFunc";
		private const string KEY_FUNC_X = "FuncX{0}";
		private const string KEY_FUNC_Y = "FuncY{0}";
		private const string KEY_BIT_X = "BitX{0}";
		private const string KEY_NAME_X = "NameX{0}";
		private const string KEY_FUNC_NO_X = "FuncNoX{0}";
		private const string KEY_BIT_Y = "BitY{0}";
		private const string KEY_NAME_Y = "NameY{0}";
		private const string KEY_FUNC_NO_Y = "FuncNoY{0}";
		/// <summary>
		/// The constructor does not read these value-name patterns; they are handed out only
		/// through the static properties below.
		/// </summary>
		private const string VAL_NAME_X = "XValName{0}";
		private const string VAL_NAME_Y = "YValName{0}";
		private const string KEY_ID_X = "IDX{0}";
		private const string KEY_DISPLAY_X = "DisplayX{0}";
		private const string KEY_ID_Y = "IDY{0}";
		private const string KEY_DISPLAY_Y = "DisplayY{0}";		
		private const string KEY_CNT_AX = "AXControls";
		private const string KEY_CNT_AY = "AYControls";
		private const string KEY_ID_AX = "IDAX{0}";
		private const string KEY_NAME_AX = "NameAX{0}";
		private const string KEY_DISPLAY_AX = "DisplayAX{0}";
		private const string KEY_UNIT_AX = "UnitAX{0}";
		private const string KEY_FUNC_AX = "FuncAX{0}";
		private const string KEY_FORMAT_AX = "FormatAX{0}";
		private const string KEY_BIT_AX = "BitAX{0}";
		private const string KEY_ID_AY = "IDAY{0}";
		private const string KEY_NAME_AY = "NameAY{0}";
		private const string KEY_DISPLAY_AY = "DisplayAY{0}";
		private const string KEY_NORMAL_FUNC_AY = "NFuncAY{0}";
		private const string KEY_UNIT_AY = "UnitAY{0}";
		private const string KEY_UNIT0_AY = "Unit0AY{0}";
		private const string KEY_UNIT1_AY = "Unit1AY{0}";
		private const string KEY_FUNC_AY = "FuncAY{0}";
		private const string KEY_FUNC0_AY = "Func0AY{0}";
		private const string KEY_FUNC1_AY = "Func1AY{0}";
		private const string KEY_FORMAT_AY = "FormatAY{0}";
		private const string KEY_FORMAT0_AY = "Format0AY{0}";
		private const string KEY_FORMAT1_AY = "Format1AY{0}";
		private const string KEY_BIT_AY = "BitAY{0}";
		private const string KEY_BIT0_AY = "Bit0AY{0}";
		private const string KEY_BIT1_AY = "Bit1AY{0}";
		private const string VAL_NAME_AX = "AXValName{0}";
		private const string VAL_NAME_AY = "AYValName{0}";

		/// <summary>
		/// IOモニタリスト項目
		/// </summary>
		private List<IOMonitorData> dataList;

		/// <summary>
		/// IOモニタリスト入力項目
		/// </summary>
		public List<IOMonitorData> allInputDataList;

		/// <summary>
		/// IOモニタリスト出力項目
		/// </summary>
		public List<IOMonitorData> allOutputDataList;

		/// <summary>
		/// IOモニタアナログ入力項目
		/// </summary>
		public List<IOMonitorData> allInputAnalogDataList;

		/// <summary>
		/// IOモニタアナログ出力項目
		/// </summary>
		public List<IOMonitorData> allOutputAnalogDataList;

		/// <summary>
		/// 解放済みフラグ
		/// </summary>
		private bool gDisposed;

		/// <summary>
		/// 親クラスが使用しているセクション名
		/// </summary>
		public static string SectionName
		{
			// Static accessors let other classes reuse the section name and value-name patterns
			// without an instance.
			get { return SECTION_NAME; }
		}
		
		/// <summary>
		/// 親クラスが使用しているXデータ表示名
		/// </summary>
		public static string XValueName
		{
			get { return VAL_NAME_X; }
		}
		
		/// <summary>
		/// 親クラスが使用しているYデータ表示名
		/// </summary>
		public static string YValueName
		{
			get { return VAL_NAME_Y; }
		}
		
		/// <summary>
		/// 親クラスが使用しているXデータ表示名
		/// </summary>
		public static string AXValueName
		{
			get { return VAL_NAME_AX; }
		}
		
		/// <summary>
		/// 親クラスが使用しているYデータ表示名
		/// </summary>
		public static string AYValueName
		{
			get { return VAL_NAME_AY; }
		}

		/// <summary>
		/// 入力モニタリスト項目数
		/// </summary>
		public int InputCount { get; set; }

		/// <summary>
		/// 出力モニタリスト項目数
		/// </summary>
		public int OutputCount { get; set; }

		/// <summary>
		/// アナログ入力モニタリスト項目数
		/// </summary>
		public int InputAnalogCount { get; set; }

		/// <summary>
		/// アナログ出力モニタリスト項目数
		/// </summary>
		public int OutputAnalogCount { get; set; }

		/// <summary>
		/// ON時の文字色
		/// </summary>
		public System.Drawing.Color Color00 { get; set; }

		/// <summary>
		/// ON時の背景色
		/// </summary>
		public System.Drawing.Color Color01 { get; set; }

		/// <summary>
		/// OFF時の文字色
		/// </summary>
		public System.Drawing.Color Color10 { get; set; }

		/// <summary>
		/// OFF時の背景色
		/// </summary>
		public System.Drawing.Color Color11 { get; set; }

		/// <summary>
		/// 入力モニタリスト項目数
		/// </summary>
		public int InputCountAll { get; set; }

		/// <summary>
		/// 出力モニタリスト項目数
		/// </summary>
		public int OutputCountAll { get; set; }

		/// <summary>
		/// アナログ入力モニタリスト項目数
		/// </summary>
		public int InputAnalogCountAll { get; set; }

		/// <summary>
		///アナログ 出力モニタリスト項目数
		/// </summary>
		public int OutputAnalogCountAll { get; set; }

		/// <summary>
		/// モニタリスト項目全体数
		/// </summary>
		public int Count { get { return (InputCount + OutputCount + InputAnalogCount + OutputAnalogCount); } }

		/// <summary>
		/// ノーマルインバータ入力機能番号
		/// </summary>
		public string NormalInputFunctionCode { get; set; }

		/// <summary>
		/// ノーマルインバータ出力機能番号
		/// </summary>
		public string NormalOutputFunctionCode { get; set; }

		/// <summary>
		/// 連動機能機能番号
		/// </summary>
		public string LinkFunctionCode { get; set; }
		
		/// <summary>
		/// モニタリスト項目情報プロパティ
		/// </summary>
		/// <param name="idx">モニタリスト内インデックス</param>
		/// <returns></returns>
		public IOMonitorData this[int idx]
		{
			// Reads from the combined list. It holds kept items in the order digital input,
			// digital output, analog input, analog output, so a position is not an ID.
			get { return dataList[idx]; }
			// The setter ignores idx and appends, so assigning this[5] adds an item at the end of
			// the combined list rather than replacing position 5.
			set { dataList.Add( value ); }
		}

		/// <summary>
		/// 解放対象のハンドル
		/// </summary>
		private SafeHandle gHandle = new SafeFileHandle( IntPtr.Zero, true );

		/// <summary>
		/// コンストラクタ　リストを作成
		/// </summary>
		/// <param name="path">リストファイルへのパス</param>
		public IOMonitorDataCollection(string path)
		{
			// A missing file leaves every list null and all counts at 0. The GetAll methods then
			// return null, and the ID lookups return null because their loops run zero times.
			if ( !System.IO.File.Exists( path ) )
			{
				InputCount = 0;
				OutputCount = 0;
				InputAnalogCount = 0;
				OutputAnalogCount = 0;
				NormalInputFunctionCode = string.Empty;
				NormalOutputFunctionCode = string.Empty;
				return;
			}

			J1_Editor.Class.CINIread.cIni ini = new J1_Editor.Class.CINIread.cIni( path );

			// リスト項目数をセット
			InputCount = Convert.ToInt32( ini.GetIniString( SECTION_NAME, KEY_CNT_X ) );
			// Counts arrive as strings; a value Convert.ToInt32 cannot parse throws out of the
			// constructor. These raw counts only bound the loop below and are replaced by the kept
			// counts afterwards.
			OutputCount = Convert.ToInt32( ini.GetIniString( SECTION_NAME, KEY_CNT_Y ) );
			InputAnalogCount = Convert.ToInt32( ini.GetIniString( SECTION_NAME, KEY_CNT_AX ) );
			OutputAnalogCount = Convert.ToInt32( ini.GetIniString( SECTION_NAME, KEY_CNT_AY ) );
			// The All counts start as copies of the raw counts and are overwritten together with
			// them after the loop.
			InputCountAll = InputCount;
			OutputCountAll = OutputCount;
			InputAnalogCountAll = InputAnalogCount;
			OutputAnalogCountAll = OutputAnalogCount;
			// The per-kind lists are created only on this path, after the file was found.
			allInputDataList = new List<IOMonitorData>();
			allInputAnalogDataList = new List<IOMonitorData>();
			allOutputDataList = new List<IOMonitorData>();
			allOutputAnalogDataList = new List<IOMonitorData>();

			//データ表示色設定
			Color00 = ReadColorString( ini.GetIniString( SECTION_NAME, "Color00" ), true );
			// Text colours (Color00, Color10) fall back to red, and background colours (Color01,
			// Color11) fall back to green, when their value can't be parsed.
			Color01 = ReadColorString( ini.GetIniString( SECTION_NAME, "Color01" ), false );
			Color10 = ReadColorString( ini.GetIniString( SECTION_NAME, "Color10" ), true );
			Color11 = ReadColorString( ini.GetIniString( SECTION_NAME, "Color11" ), false );
			LinkFunctionCode = ini.GetIniString( SECTION_NAME, KEY_LINK_FUNK );
			// リスト情報を取得してセット
			dataList = new List<IOMonitorData>();

			// Count is the sum of the four raw counts, and one index i walks all of them. Example:
			// counts 3,2,1,1 make i 0–2 inputs X0–X2 and i 3–4 outputs Y0–Y1. i 5 becomes AX0 and
			// i 6 becomes AY0.
			for ( int i = 0; i < Count; ++i )
			{
				// A fresh item per index; an item skipped by continue is never added to any list.
				IOMonitorData data = new IOMonitorData();
				string val = string.Empty;
				// 入力項目の場合
				if ( i < InputCount )
				{
					// Function code and bit are read before the name check, so they are discarded
					// along with the item when the name is empty.
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FUNC_X, i.ToString() ) );
					data.FunctionCode = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_BIT_X, i.ToString() ) );
					if ( !string.IsNullOrEmpty( val ) )
					{
						// Convert.ToByte limits bit positions to 0–255; a larger or non-numeric
						// value throws out of the constructor.
						data.ReferenceBitPositon = Convert.ToByte( val );
					}
					//20151117変更通信設定とモニタの機能番号を個別で設定できるように
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NORMAL_FUNC_X, i.ToString() ) );
					data.NomalFunctionCode = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NORMAL_BIT_X, i.ToString() ) );
					if ( !string.IsNullOrEmpty( val ) )
					{
						data.NormalReferenceBitPosition = Convert.ToByte( val );
					}
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NAME_X, i.ToString() ) );

					// An empty name marks an unused slot, and later slots keep their key numbers.
					// With NameX1 empty, offset 2 is still read from NameX2 but lands at list
					// position 1.
					if ( val == string.Empty )
					{
						continue;
					}
					data.DisplayName = val;
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FUNC_NO_X, i.ToString() ) );
					data.FunctionNo = val;
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_ID_X, i.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						// int.Parse throws on non-numeric ID text; an empty or null value leaves
						// ID at 0.
						data.ID = int.Parse( val );
					}
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_DISPLAY_X, i.ToString() ) );
					data.DisplayFunction = val;
					// The same object is also added to the combined list below, so both lists
					// share one instance.
					allInputDataList.Add( data );
				}
				else if ( i < ( InputCount + OutputCount ) )
				{
					// Output keys restart at 0 by subtracting InputCount; for example, i = 4 with
					// InputCount 3 reads FuncY1.
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FUNC_Y, ( i - InputCount ).ToString() ) );
					data.FunctionCode = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_BIT_Y, ( i - InputCount ).ToString() ) );
					if ( !string.IsNullOrEmpty( val ) )
					{
						data.ReferenceBitPositon = Convert.ToByte( val );
					}
					//20151117変更通信設定とモニタの機能番号を個別で設定できるように
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NORMAL_FUNC_Y, ( i - InputCount ).ToString() ) );
					data.NomalFunctionCode = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NORMAL_BIT_Y, ( i - InputCount ).ToString() ) );
					if ( !string.IsNullOrEmpty( val ) )
					{
						data.NormalReferenceBitPosition = Convert.ToByte( val );
					}

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NAME_Y, ( i - InputCount ).ToString() ) );

					if ( val == string.Empty )
					{
						continue;
					}
					data.DisplayName = val;
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FUNC_NO_Y, ( i - InputCount ).ToString() ) );
					data.FunctionNo = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_ID_Y, ( i - InputCount ).ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.ID = int.Parse( val );
					}
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_DISPLAY_Y, ( i - InputCount ).ToString() ) );
					data.DisplayFunction = val;
					allOutputDataList.Add( data );
				}
				else if ( i < ( InputCount + OutputCount + InputAnalogCount ) )
				{
					// Analog input offset: counts 3 and 2 make i = 5 read IDAX0. Unlike the
					// digital kinds, ID and name are read first and no normal function code or bit
					// is stored.
					int ids = ( i - InputCount - OutputCount );
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_ID_AX, ids.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.ID = int.Parse( val );
					}

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NAME_AX, ids.ToString() ) );

					if ( val == string.Empty )
					{
						continue;
					}
					data.DisplayName = val;
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_DISPLAY_AX, ids.ToString() ) );
					data.DisplayFunction = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_UNIT_AX, ids.ToString() ) );
					data.DisplayUnit = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FUNC_AX, ids.ToString() ) );
					data.FunctionCode = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FORMAT_AX, ids.ToString() ) );
					data.FormatType = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_BIT_AX, ids.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.ReferenceBitPositon = Convert.ToByte( val );
					}
					allInputAnalogDataList.Add( data );
				}
				else
				{
					// Analog output offset subtracts all three preceding counts.
					int ids = ( i - InputCount - OutputCount - InputAnalogCount );
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_ID_AY, ids.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.ID = int.Parse( val );
					}

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NAME_AY, ids.ToString() ) );

					if ( val == string.Empty )
					{
						continue;
					}
					data.DisplayName = val;
					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_DISPLAY_AY, ids.ToString() ) );
					data.DisplayFunction = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_NORMAL_FUNC_AY, ids.ToString() ) );
					data.NomalFunctionCode = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_UNIT0_AY, ids.ToString() ) );
					// Unit0, Func0, Bit0 and Format0 are also copied into the plain fields, so the
					// first setting is the default view. The 1 variants exist only in their own
					// fields.
					data.DisplayUnit0 = val;
					data.DisplayUnit = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_UNIT1_AY, ids.ToString() ) );
					data.DisplayUnit1 = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FUNC0_AY, ids.ToString() ) );
					data.FunctionCode0 = val;
					data.FunctionCode = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FUNC1_AY, ids.ToString() ) );
					data.FunctionCode1 = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_BIT0_AY, ids.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.ReferenceBitPositon0 = Convert.ToByte( val );
						data.ReferenceBitPositon = Convert.ToByte( val );
					}

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_BIT1_AY, ids.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.ReferenceBitPositon1 = Convert.ToByte( val );
					}

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FORMAT0_AY, ids.ToString() ) );
					data.FormatType0 = val;
					data.FormatType = val;

					val = ini.GetIniString( SECTION_NAME, string.Format( KEY_FORMAT1_AY, ids.ToString() ) );
					data.FormatType1 = val;
					allOutputAnalogDataList.Add( data );
				}
				// Only kept items reach this line, so the combined order follows the kind ranges:
				// all inputs, then outputs, analog inputs and analog outputs.
				dataList.Add( data );
			}

			//正規ののX入力アイテム数
			InputCount = allInputDataList.Count;
			// Counts now equal the list sizes, so Count and the lookup loops are bounded by kept
			// items, not by the file's raw counts. For example, XControls=3 with one empty name
			// gives InputCount 2.
			InputCountAll = InputCount;
			//正規のYアイテム数
			OutputCount = allOutputDataList.Count;
			OutputCountAll = OutputCount;
			//正規のXアナログアイテム数
			InputAnalogCount = allInputAnalogDataList.Count;
			InputAnalogCountAll = InputAnalogCount;
			//正規のYアナログアイテム数
			OutputAnalogCount = allOutputAnalogDataList.Count;
			OutputAnalogCountAll = OutputAnalogCount;
		}

		/// <summary>
		/// ドライブモニタで項目レベルを変更した時にリストをクリアするための関数
		/// 2012/08/14
		/// </summary>
		public void RefreshDataList()
		{
			// Only the combined list is replaced; the four per-kind lists and counts keep their
			// contents. Afterwards the indexer reads from the new list, which the indexer setter
			// refills by appending.
			dataList = new List<IOMonitorData>();
		}
		
		/// <summary>
		/// 入力側のモニタ項目取得
		/// </summary>
		/// <param name="index">ID</param>
		/// <returns>モニタデータ</returns>
		public IOMonitorData GetInputData(int index)
		{
			// Linear search by the item's ID, not by list position. The first match wins, and
			// every item whose ID key was empty carries ID 0.
			for(int i = 0; i < InputCountAll; ++i)
			{
				if(index == allInputDataList[i].ID)
				{
					return allInputDataList[i];
				}
			}
			// null when no input item has the ID.
			return null;
		}
		
		/// <summary>
		/// 出力側のモニタ項目取得
		/// </summary>
		/// <param name="index">ID</param>
		/// <returns>モニタデータ</returns>
		public IOMonitorData GetOutputData(int index)
		{
			// Same first-match ID search over output items; null if none matches.
			for(int i = 0; i < OutputCountAll; ++i)
			{
				if(index == allOutputDataList[i].ID)
				{
					return allOutputDataList[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// アナログ入力側のモニタ項目取得
		/// </summary>
		/// <param name="index">ID</param>
		/// <returns>モニタデータ</returns>
		public IOMonitorData GetInputAnalogData(int index)
		{
			// Same first-match ID search over analog input items.
			for(int i = 0; i < InputAnalogCountAll; ++i)
			{
				if(index == allInputAnalogDataList[i].ID)
				{
					return allInputAnalogDataList[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// アナログ出力側のモニタ項目取得
		/// </summary>
		/// <param name="index">ID</param>
		/// <returns>モニタデータ</returns>
		public IOMonitorData GetOutputAnalogData(int index)
		{
			// Same first-match ID search over analog output items.
			for(int i = 0; i < OutputAnalogCountAll; ++i)
			{
				if(index == allOutputAnalogDataList[i].ID)
				{
					return allOutputAnalogDataList[i];
				}
			}
			return null;
		}

		/// <summary>
		/// 入力側のモニタ項目一覧取得
		/// </summary>
		/// <returns>モニタデータリスト</returns>
		public List<IOMonitorData> GetAllInputList()
		{
			// Returns the live list, not a copy, so caller changes are seen by the lookups; it is
			// null when the file was missing.
			return allInputDataList;
		}
		
		/// <summary>
		/// 出力側のモニタ項目一覧取得
		/// </summary>
		/// <returns>モニタデータリスト</returns>
		public List<IOMonitorData> GetAllOutputList()
		{
			return allOutputDataList;
		}
		
		/// <summary>
		/// アナログ入力側のモニタ項目一覧取得
		/// </summary>
		/// <returns>モニタデータリスト</returns>
		public List<IOMonitorData> GetAllInputAnalogList()
		{
			return allInputAnalogDataList;
		}
		
		/// <summary>
		/// アナログ出力側のモニタ項目一覧取得
		/// </summary>
		/// <returns>モニタデータリスト</returns>
		public List<IOMonitorData> GetAllOutputAnalogList()
		{
			return allOutputAnalogDataList;
		}

		/// <summary>
		/// "(R),(G),(B)"→Color に変換
		/// </summary>
		/// <param name="str">"(r),(g),(b)"</param>
		/// <param name="openFlg">カラーフォルト指定</param>
		private System.Drawing.Color ReadColorString( string str, bool openFlg )
		{
			try
			{
				// Every comma-separated part must parse as an integer, even past the third, but
				// only the first three become red, green and blue. For example, "255,128,0" gives
				// that colour with full alpha, while "10,20" fails at strArray[2].
				string[] strArray = str.Split( new char[] { ',' } );
				int[] getARGB = new int[strArray.Length];

				for ( int i = 0; i < strArray.Length; ++i )
				{
					getARGB[i] = int.Parse( strArray[i] );
				}
				return System.Drawing.Color.FromArgb( int.Parse( strArray[0] ), int.Parse( strArray[1] ), int.Parse( strArray[2] ) );
			}
			catch ( Exception )
			{
				// Any failure lands here and yields the fixed fallback, including a null string,
				// fewer than three parts or a component outside 0–255.
				if ( openFlg )
				{
					return System.Drawing.Color.Red;
				}
				else
				{
					return System.Drawing.Color.Green;
				}
			}
		}
		
		#region IDisposableメンバの実装

		/// <summary>
		/// Disposeパターンの実装
		/// </summary>
		public void Dispose()
		{
			// Runs the managed cleanup and marks the object done; SuppressFinalize then skips
			// finalization for it.
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// マネージ，アンマネージリソースの解放
		/// </summary>
		/// <param name="disposing">マネージ，アンマネージ双方のリソースを解放するための判定フラグ</param>
		protected virtual void Dispose( bool disposing )
		{
			// Repeated Dispose calls return here so the lists are not cleared twice. Without the
			// file the lists were never made, so each is cleared only if it exists.
			if(gDisposed)
			{
				return;
			}
			
			// マネージ，アンマネージの両リソースを解放するように指示されているとき
			if(disposing)
			{
				// ここにマネージリソースを解放する記述
				gHandle.Dispose();
				
				dataList?.Clear();
				dataList = null;
				allInputDataList?.Clear();
				allInputDataList = null;
				allOutputDataList?.Clear();
				allOutputDataList = null;
				allInputAnalogDataList?.Clear();
				allInputAnalogDataList = null;
				allOutputAnalogDataList?.Clear();
				allOutputAnalogDataList = null;
			}
			
			// Set even when disposing is false, so any later Dispose call returns at once.
			gDisposed = true;
		}
		#endregion
	}

}
