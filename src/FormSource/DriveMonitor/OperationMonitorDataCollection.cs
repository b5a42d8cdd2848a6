/*
 * Loads operation monitor items from one INI section into a list and finds them by ID. The
 * constructor reads the row count, then reads ID, function and name for each row. It keeps only
 * rows with a non-empty name and resets the count to the number kept. A second list starts empty
 * and is filled only through the indexer setter, and RefreshDataList empties it again.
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
	public class OperationMonitorData
	{
		/// <summary>
		/// ID is kept as text and parsed to int on each lookup in GetData.
		/// </summary>
		public string ID { get; set; }
		public string Function { get; set; }
		public string DisplayName { get; set; }
		public byte Mode { get; set; }
		public string FormatType { get; set; }

		public OperationMonitorData()
		{
			ID = string.Empty;
			Function = string.Empty;
			DisplayName = string.Empty;
			Mode = 0;
			FormatType = string.Empty;
		}
	}

	/// <summary>
	/// 運転モニタ項目情報リストを格納したクラス
	/// </summary>
	public class OperationMonitorDataCollection
	{
		private const string SECTION_OPE_NAME = "OperationMonitorListItem";
		private const string KEY_COUNT_OPE = "OperationRowCount";
		private const string KEY_ID = "ID{0}";
		private const string KEY_FUNC = "Func{0}";
		private const string KEY_ITEM = "Item{0}";
		private const string KEY_MODE = "Mode{0}";
		private const string KEY_TYPE = "DataType{0}";

		/// <summary>
		///	モニタリスト項目
		/// </summary>
		private List<OperationMonitorData> dataList;

		/// <summary>
		///	モニタリスト項目
		/// </summary>
		private List<OperationMonitorData> allDataList;

		/// <summary>
		/// 解放済みフラグ
		/// </summary>
		private bool gDisposed;
		
		/// <summary>
		/// 運転モニタリスト項目数
		/// </summary>
		public int OperationItemCount {get; set;}

		/// <summary>
		/// 運転モニタリスト項目数
		/// </summary>
		public int OperationItemAllCount { get; private set; }
		
		/// <summary>
		/// 運転モニタリスト項目情報プロパティ
		/// </summary>
		/// <param name="idx">モニタリスト内インデックス</param>
		/// <returns></returns>
		public OperationMonitorData this[int idx]
		{
			get { return dataList[idx]; }
			// The setter ignores idx and appends to the display list.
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
		public OperationMonitorDataCollection(string path)
		{
			// Both lists exist before the file check, so a missing file gives empty lists and zero
			// counts rather than null.
			dataList = new List<OperationMonitorData>();
			allDataList = new List<OperationMonitorData>();

			if ( !System.IO.File.Exists( path ) )
			{
				OperationItemAllCount = 0;
				OperationItemCount = 0;
				return;
			}

			J1_Editor.Class.CINIread.cIni ini = new J1_Editor.Class.CINIread.cIni( path );

			// リスト項目数をセット
			OperationItemAllCount = Convert.ToInt32( ini.GetIniString( SECTION_OPE_NAME, KEY_COUNT_OPE ) );

			// リスト情報を取得してセット
			for ( int i = 0; i < OperationItemAllCount; ++i )
			{
				OperationMonitorData data = new OperationMonitorData();
				string val = string.Empty;

				// Keys use the raw row index i, so a skipped row leaves a gap in key numbers but
				// not in the list.
				val = ini.GetIniString( SECTION_OPE_NAME, string.Format( KEY_ID, i.ToString() ) );
				data.ID = val;

				val = ini.GetIniString( SECTION_OPE_NAME, string.Format( KEY_FUNC, i.ToString() ) );
				data.Function = val;
				val = ini.GetIniString( SECTION_OPE_NAME, string.Format( KEY_ITEM, i.ToString() ) );

				// Only rows with a name are added. Mode goes through Convert.ToByte, so 0–255
				// only, and an empty Mode stays 0.
				if ( val != string.Empty)
				{
					data.DisplayName = val;
					val = ini.GetIniString( SECTION_OPE_NAME, string.Format( KEY_MODE, i.ToString() ) );

					if ( !string.IsNullOrEmpty( val ) )
					{
						data.Mode = Convert.ToByte( val );
					}
					val = ini.GetIniString( SECTION_OPE_NAME, string.Format( KEY_TYPE, i.ToString() ) );
					data.FormatType = val;
					allDataList.Add( data );
				}
			}
			//正規のの運転項目数
			OperationItemAllCount = allDataList.Count;
		}

		/// <summary>
		/// ドライブモニタで項目レベルを変更した時にリストをクリアするための関数
		/// 2012/08/14
		/// </summary>
		public void RefreshDataList()
		{
			dataList = new List<OperationMonitorData>();
		}
		
		/// <summary>
		/// 運転モニタ項目取得
		/// </summary>
		/// <param name="index">ID</param>
		/// <returns>運転モニタデータ</returns>
		public OperationMonitorData GetData(int index)
		{
			for(int i = 0; i < OperationItemAllCount; ++i)
			{
				// int.Parse runs on each stored ID until a match, so every ID checked must be
				// integer text; an empty ID string throws FormatException.
				if(index == int.Parse(allDataList[i].ID))
				{
					return allDataList[i];
				}
			}
			return null;
		}

		/// <summary>
		/// 運転モニタ項目一覧取得
		/// </summary>
		/// <returns>運転モニタデータリスト</returns>
		public List<OperationMonitorData> GetAllList()
		{
			return allDataList;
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
				// Both lists exist here because the constructor creates them first.
				dataList.Clear();
				dataList = null;
				allDataList.Clear();
				allDataList = null;
			}

			gDisposed = true;
		}
		#endregion
	}
}
