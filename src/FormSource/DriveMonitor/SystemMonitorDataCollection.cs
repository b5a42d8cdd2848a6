/*
 * Loads system and maintenance monitor items from two INI sections into one list. It also reads a
 * grouping of display names and a serial-number display setting. The constructor reads both row
 * counts and walks one index across them, reading system keys first, then maintenance keys with
 * the index shifted back to 0. Rows with an empty name are dropped. The counts are then reset to
 * the kept rows, so the first SystemItemCount list entries are system items and the rest are
 * maintenance items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace J1_Editor.FormSource.DriveMonitor
{
	/// <summary>
	/// 運転モニタ項目情報を格納したクラス
	/// </summary>
	public class SystemMonitorData
	{
		public string Function { get; set; }
		public string DisplayName { get; set; }
		public byte Mode { get; set; }
		public string FormatType { get; set; }

		public SystemMonitorData()
		{
			Function = string.Empty;
			DisplayName = string.Empty;
			Mode = 0;
			FormatType = string.Empty;
		}
	}

	/// <summary>
	/// 運転モニタ項目情報リストを格納したクラス
	/// </summary>
	public class SystemMonitorDataCollection : IDisposable
	{
		private const string SECTION_SYS_NAME = "SystemMonitor";
		private const string KEY_COUNT_SYS = "SystemRowCount";
		private const string SECTION_MNT_NAME = "MaintenanceMonitor";
		private const string KEY_COUNT_MNT = "MaintenanceRowCount";
		private const string KEY_FUNC = "Func{0}";
		private const string KEY_ITEM = "Item{0}";
		private const string KEY_MODE = "Mode{0}";
		private const string KEY_CHEK = "Check{0}";
		private const string KEY_TYPE = "DataType{0}";

		/// <summary>
		/// DispList{0}Cnt takes the group number, and DispList{0}_{1} takes the group and member
		/// numbers; group 1, member 0 reads DispList1_0.
		/// </summary>
		private const string KEY_LIST_ALLCNT = "DispListCnt";
		private const string KEY_LIST_CNT = "DispList{0}Cnt";
		private const string KEY_LIST_ITEM = "DispList{0}_{1}";

		private const string KEY_SERIAL      = "Serial";
		private const string KEY_SERIAL_ITEM = "SerialDisplay";

		/// <summary>
		///	モニタリスト項目
		/// </summary>
		private List<SystemMonitorData> dataList;

		/// <summary>
		/// 解放済みフラグ
		/// </summary>
		private bool gDisposed;

		/// <summary>
		/// 運転モニタリスト項目数
		/// </summary>
		public int SystemItemCount       { get; private set; }

		/// <summary>
		/// 保守モニタリスト項目数
		/// </summary>
		public int MaintenanceItemCount  { get; private set; }

		/// <summary>
		/// モニタリスト項目全体数
		/// </summary>
		public int Count { get { return  SystemItemCount + MaintenanceItemCount; } }

		/// <summary>
		/// モニタリスト項目情報プロパティ
		/// </summary>
		/// <param name="idx">モニタリスト内インデックス</param>
		/// <returns></returns>
		public SystemMonitorData this[int idx]
		{
			get { return dataList[idx]; }
		}

		/// <summary>
		/// 運転モニタ最初に表示する枠リスト
		/// </summary>
		public List<List<string>> DispList { get; private set; }

		/// <summary>
		/// シリアル番号の表示
		/// </summary>
		public bool IsSerialDisplay { get; private set; }

		/// <summary>
		/// シリアル番号のパス
		/// </summary>

		public string SerialDisplay { get; private set; }

		/// <summary>
		/// 解放対象のハンドル
		/// </summary>
		private SafeHandle gHandle = new SafeFileHandle( IntPtr.Zero, true );

		/// <summary>
		/// コンストラクタ　リストを作成
		/// </summary>
		/// <param name="path">リストファイルへのパス</param>
		public SystemMonitorDataCollection(string path)
		{
			// The list exists before the file check. On a missing file, DispList and SerialDisplay
			// stay null and IsSerialDisplay stays false.
			dataList = new List<SystemMonitorData>();
			if ( !System.IO.File.Exists( path ) )
			{
				SystemItemCount = 0;
				MaintenanceItemCount = 0;
				return;
			}

			J1_Editor.Class.CINIread.cIni ini = new J1_Editor.Class.CINIread.cIni( path );

			// リスト項目数をセット
			SystemItemCount = Convert.ToInt32( ini.GetIniString( SECTION_SYS_NAME, KEY_COUNT_SYS ) );
			// Maintenance rows come from their own section with their own count key.
			MaintenanceItemCount = Convert.ToInt32( ini.GetIniString( SECTION_MNT_NAME, KEY_COUNT_MNT ) );

			// Kept-row counters; the counts are set from them after the loop.
			int sysitemcnt = 0;
			int mntitemcnt = 0;

			// リスト情報を取得してセット
			for ( int i = 0; i < Count; ++i )
			{
				SystemMonitorData data = new SystemMonitorData();
				string val = string.Empty;
				// 運転項目の場合
				if ( i < SystemItemCount )
				{
					val = ini.GetIniString( SECTION_SYS_NAME, string.Format( KEY_FUNC, i.ToString() ) );
					data.Function = val;
					val = ini.GetIniString( SECTION_SYS_NAME, string.Format( KEY_ITEM, i.ToString() ) );

					if ( val == string.Empty )
					{
						// Empty name: the row is skipped and not counted.
						continue;
					}
					data.DisplayName = val;
					val = ini.GetIniString( SECTION_SYS_NAME, string.Format( KEY_MODE, i.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.Mode = Convert.ToByte( val );
					}
					val = ini.GetIniString( SECTION_SYS_NAME, string.Format( KEY_TYPE, i.ToString() ) );
					data.FormatType = val;
					++sysitemcnt;
				}
				else
				{
					// Maintenance keys restart at 0: with SystemRowCount 2 and MaintenanceRowCount
					// 3, i = 2–4 read Func0–Func2 from the maintenance section.
					val = ini.GetIniString( SECTION_MNT_NAME, string.Format( KEY_FUNC, ( i - SystemItemCount ).ToString() ) );
					data.Function = val;
					val = ini.GetIniString( SECTION_MNT_NAME, string.Format( KEY_ITEM, ( i - SystemItemCount ).ToString() ) );

					if ( val == string.Empty )
					{
						continue;
					}
					data.DisplayName = val;
					val = ini.GetIniString( SECTION_MNT_NAME, string.Format( KEY_MODE, ( i - SystemItemCount ).ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.Mode = Convert.ToByte( val );
					}
					val = ini.GetIniString( SECTION_MNT_NAME, string.Format( KEY_TYPE, ( i - SystemItemCount ).ToString() ) );
					data.FormatType = val;
					++mntitemcnt;
				}
				dataList.Add( data );
			}
			//運転項目数
			SystemItemCount = sysitemcnt;
			MaintenanceItemCount = mntitemcnt;

			// モニタ項目枠リスト
			{
				DispList     = new List<List<string>>();
				// Read from the system section independently of the item rows. Each group becomes
				// its own list of names in key order, added as read with no empty check.
				int dCount = Convert.ToInt32( ini.GetIniString( SECTION_SYS_NAME, KEY_LIST_ALLCNT ) );

				for ( int m = 0; m < dCount; ++m )
				{
					int memCount = Convert.ToInt32( ini.GetIniString( SECTION_SYS_NAME, string.Format( KEY_LIST_CNT, m ) ) );

					var memList  = new List<string>();
					for ( int n = 0; n < memCount; ++n )
					{
						string memName = ini.GetIniString( SECTION_SYS_NAME, string.Format( KEY_LIST_ITEM, m, n ) );
						memList.Add( memName );
					}
					DispList.Add( memList );
				}
			}

			// シリアル番号
			string serial = ini.GetIniString( SECTION_SYS_NAME, KEY_SERIAL );
			// Only the exact, case-sensitive text ON enables the serial display; any other value,
			// including on, turns it off and clears the path.
			if ( serial == "ON" )
			{
				IsSerialDisplay = true;
				SerialDisplay = ini.GetIniString( SECTION_SYS_NAME, KEY_SERIAL_ITEM );
			}
			else
			{
				IsSerialDisplay = false;
				SerialDisplay = "";
			}	
		}

		#region IDisposableメンバの実装

		/// <summary>
		/// Disposeパターンの実装
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// マネージ，アンマネージリソースの解放
		/// </summary>
		/// <param name="disposing">マネージ，アンマネージ双方のリソースを解放するための判定フラグ</param>
		protected virtual void Dispose( bool disposing )
		{
			if ( gDisposed )
			{
				return;
			}
			// マネージ，アンマネージの両リソースを解放するように指示されているとき
			if ( disposing )
			{
				// ここにマネージリソースを解放する記述
				gHandle.Dispose();
				// dataList is created first in the constructor, so it exists here even when the
				// file was missing.
				dataList.Clear();
				dataList = null;
			}

			gDisposed = true;
		}
		#endregion
	}
}
