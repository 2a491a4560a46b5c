using System;

namespace FirmwareUpdateInterface
{
    // ＵＳＢ　ＤＥＵＧ　ツールの実装に用いるインターフェイス

    public class InstrumentInfo
    {
        public string InstrumentName;  // 例 ＭＳ９Ｘ９ - ｗｉｔｈ　ＦＦ３
        public string FirmwareVersion;  // 例 １．１．６．５
        public string InstrumentSerialNumber;  // 機器のシリアル番号
        public string ModelName;  // モデル名
        public string ModelNumber;  // モデル番号
        public string SerialNumber;  // 本体のシリアル番号
        public string FirmwareDowngradeLimit;  // ダウングレード可能な最低ＦＷバージョン
        public DateTime NextServiceDate;  // 次回サービス日
        public DateTime HardwareWarranty;  // ハードウエア保証期限
        public bool BatteryOk;  // バッテリー状態
        public int BatteryLevel;  // バッテリー残量（％）
    }

    /// <summary>
    /// Implementers raise Info, Status, Progress and Log.
    /// </summary>
    public interface IFirmwareUpdate
    {
        event EventHandler<InstrumentInfo> Info;  // 機器情報
        event EventHandler<UpdateStatus> Status;  // ステータス
        /// <summary>
        /// Subscribers receive a whole-number percentage from 0 to 100, not a fraction.
        /// </summary>
        event EventHandler<int> Progress;  // ０から１００（％）の整数値
        event EventHandler<string> Log;  // デバッグ用のログ

        // USB 機器の列挙と ２秒間の待ち
        void SearchInstrument();

        // ファームウエア更新の開始
        void StartUpdate(string path);

        // 与えられた（ＵＳＢ　ＤＥＵＧ　ツールの）ファイルから、見出し情報を元にＦＷバージョンを取得。
        string GetFirmwareVersion(string path);

        // ステータス取得
        UpdateStatus GetStatus();

        // ファームウエア更新の後始末。更新操作を行った場合は GetStatus と更新ファイルの削除を行う
        void Cleanup();
    }

    public enum UpdateStatus
    {
        Unknown = 0,
        Updating = 1,  // 更新中
        Done = 2,  // 更新完了
        Failed = 3,  // 更新失敗
        /// <summary>
        /// Error is 99, leaving a gap after Failed, so casts from stored or transmitted integers must
        /// not assume consecutive values.
        /// </summary>
        Error = 99,
    }
}
