/*
 * Reads and writes a unit's numbered function settings and saves them to, or loads them from, a
 * text file. SettingFunctionICModel maps each function number to a value. The monitor methods send
 * a fixed sequence of commands and let MnetCommandsAnalyzer fill the model, carrying one running
 * item number across the commands. The setting methods pack the same numbers back into hex bytes
 * in the same order, so the command lists and their order must stay in step. Setting covers items
 * 1 to 256 on the standard path and 256 to 511 on the extended one, while Export and Import handle
 * items 1 to 255 as one line each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Selvaro.Framework.CommunicationEngine.Mnet;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Common;
using Selvaro.Framework.MaintenanceTool.MtNetLibrary.Properties;

using M4Analyzer = Selvaro.Framework.MaintenanceTool.MtNetLibrary.Command.MnetCommandsAnalyzer; //Maintetoolnet未実装時は未使用扱い、統合リリース時のみ使用
using M4Generator = Selvaro.Framework.MaintenanceTool.MtNetLibrary.MnetCommandsGenerator; //Maintetoolnet未実装時は未使用扱い、統合リリース時のみ使用
using System.IO;
using Val = Microsoft.VisualBasic.Conversion; // 非推奨

namespace Selvaro.Framework.MaintenanceTool.MtNetLibrary
{
    /// <summary>
    /// IC機能設定
    /// </summary>
    public class SettingFunctionIC
    {
        /// <summary>
        /// 機能設定No最大値
        /// </summary>
        public static readonly int FUNCTION_NO_MAX = 255;

        /// <summary>
        /// 機能設定No最小値
        /// </summary>
        public static readonly int FUNCTION_NO_MIN = 1;


        private MainteToolNetLibrary _mtNetPack;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mtNetPack">MtNetPack参照</param>
        public SettingFunctionIC( MainteToolNetLibrary mtNetPack )
        {
            _mtNetPack = mtNetPack;
        }

        /// <summary>
        /// 設定モジュールチェック
        /// </summary>
        /// <param name="addr">ユニットアドレス</param>
        /// <returns>true:設定モジュール有無=有　false:設定モジュール有無=無</returns>
        public Boolean CheckCanSettingIc( int addr )
        {
            bool ret = false;
            // The unit-attribute monitor reply is parsed. The unit accepts IC settings only when
            // OP has an eighth element whose hex value has bit 0x10 set: "3C" gives true, "2C"
            // gives false.
            SessionInfo req = M4Generator.UnitAtrMonReq( addr );
            MnetCommand res = new MnetCommand( _mtNetPack.MonManager.Polling( req.RequestCommand, addr ) );

            if ( res.OP.Count > 7 && ( (int)Val.Val( MnetConst.HEX_PREFIX + res.OP[7] ) & 0x10 ) != 0 )
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// リモコン設定 or IC設定 or ネットセンサ(簡易型)設定 or ネットセンサ(リモコン機能付)設定のモニタ送信
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="retData">送信結果</param>
        /// <returns>true:送信成功 false:送信失敗</returns>
        public Boolean SendMonitor( int addr, ref SettingFunctionICModel retData )
        {
            SettingFunctionICModel tmpData = new SettingFunctionICModel();
            // The running item number starts at 1 and is passed by reference to the analyzer for
            // every reply, so each command starts wherever the previous one left it.
            int currentItemNo = FUNCTION_NO_MIN;
            foreach ( string settingCmd in new string[] { IcCommand.SettingRmc, IcCommand.SettingIc, IcCommand.SettingNetSensor, IcCommand.SettingNetSensorWithRemocon, IcCommand.N5RegisterInformation, IcCommand.N6RegisterInformation, IcCommand.N7RegisterInformation, IcCommand.N8RegisterInformation, IcCommand.SettingSmashUnit } )
            {
                string request = MnetCommandsGenerator.FUNCTION_IC_MONITOR_REQUEST_START + settingCmd;

                MnetCommand res = new MnetCommand( _mtNetPack.MonManager.Polling( request, addr ) );
                // A nonzero analyzer result stops at that command and returns false. Values
                // collect in tmpData, which is copied to retData only after all nine commands
                // succeed, so on failure the caller's model is left as it was.
                if ( M4Analyzer.SetICFunctionMonitorRes( res.ToString(), settingCmd, ref currentItemNo, ref tmpData ) != 0 )
                {
                    //受信エラー
                    return false;
                }
            }

            retData = tmpData;

            return true;
        }

        /// <summary>
        /// リモコン設定(拡張)・IC設定(拡張)・ネットセンサ(簡易型)設定(拡張)・ネットセンサ(リモコン機能付)設定(拡張)・スマッシュユニット設定(拡張)(内部制御)のモニタ送信
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="retData">送信結果</param>
        /// <returns>true:送信成功 false:送信失敗</returns>
        public Boolean SendMonitorEx( int addr, ref SettingFunctionICModel retData )
        {
            int currentItemNo = FUNCTION_NO_MIN;
            // Extended items are numbered from 256 upward, following the standard range.
            currentItemNo = 256;

            foreach ( string settingCmd in new string[] { IcCommand.SettingRmcEx, IcCommand.SettingIcEx, IcCommand.SettingNetSensorEx, IcCommand.SettingNetSensorWithRemoconEx,
                                                          IcCommand.N5RegisterInformationEx,IcCommand.N6RegisterInformationEx,IcCommand.N7RegisterInformationEx,IcCommand.N8RegisterInformationEx,
                                                          IcCommand.SettingSmashUnitEx,IcCommand.SettingExtendedRemocon} )
            {
                string request = MnetCommandsGenerator.FUNCTION_IC_MONITOR_REQUEST_START + settingCmd;

                // An empty reply is treated as the unit not supporting the extended setting and
                // ends the method with false.
                string response = _mtNetPack.MonManager.Polling( request, addr );
                if ( ! String.IsNullOrEmpty( response ) )
                {
                    MnetCommand res = new MnetCommand( response );
                    // Parsed values go straight into retData, so a failure part way through leaves
                    // the items of earlier commands already updated.
                    if ( M4Analyzer.SetICFunctionMonitorResEx( res.ToString(), settingCmd, ref currentItemNo, ref retData ) != 0 )
                    {
                        //受信エラー
                        if ( ( settingCmd.Equals( IcCommand.SettingRmcEx ) && ( res.OP[1].Equals( MnetConst.MNET_CMD_CLASS_STATUS )) ) == true )
                        {
                            // A failed SettingRmcEx parse whose OP[1] is the status class code is
                            // let through, and the loop moves on to the next command; any other
                            // parse failure returns false.
                            continue;
                        }

                        return false;
                    }
                }
                else
                {
                    //未対応とみなす
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// リモコン拡張設定、内部制御のモニタに対応しているか
        /// </summary>
        /// <param name="adr">検査するアドレス</param>
        /// <returns>true：対応する　false：対応していない</returns>
        public Boolean IsMonitorFuncEx( int adr )
        {
            // 対応するK機種一覧
            List<int> EX_K_UNIT = new List<int>()
            {
                13,
                14,
                15,
                17,
                22,
                255
            };

            // The address indexes UnitAttributeInfo directly; the unit qualifies only with
            // attribute code 128 and a KisyuCode in the list above.
            UnitAttribute unitAttribute = this._mtNetPack.UnitAttributeInfo[ adr ];
            return unitAttribute.AttributeCode == 128 && EX_K_UNIT.Contains(unitAttribute.KisyuCode);
        }

        /// <summary>
        /// リモコン設定 or IC設定 or ネットセンサ(簡易型)設定 or ネットセンサ(リモコン機能付)設定の設定送信
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="monData">モニタ送信で受け取ったデータ</param>
        /// <returns>true:送信成功 false:送信失敗</returns>
        public Boolean SendSetting( int addr, SettingFunctionICModel monData )
        {
            int currentItemNo = FUNCTION_NO_MIN; //機能設定開始ID
            // Item 256 (FUNCTION_NO_MAX + 1) is the last item the Smash-unit command reads; the
            // indexer creates it if it is missing, and it is zeroed here. An existing item gets its
            // value back afterwards; a created one is removed only after every command has succeeded.
            bool hadExItem = monData.ContainsKey( FUNCTION_NO_MAX + 1 );
            int exItemValue = monData[FUNCTION_NO_MAX + 1].FuncValue;
            monData[FUNCTION_NO_MAX + 1].FuncValue = 0; // エラーを減らすために機能設定数を調整

            // Packing uses item numbers in a fixed order across these commands. SettingRmc uses
            // items 1-50, each later command 26 items (two per byte over 13 bytes), and
            // SettingSmashUnit 24 items over 12 bytes. So SettingIc starts at 51 and
            // SettingSmashUnit covers 233-256.
            foreach ( string settingCmd in new string[] { IcCommand.SettingRmc, IcCommand.SettingIc, IcCommand.SettingNetSensor, IcCommand.SettingNetSensorWithRemocon, IcCommand.N5RegisterInformation, IcCommand.N6RegisterInformation, IcCommand.N7RegisterInformation, IcCommand.N8RegisterInformation, IcCommand.SettingSmashUnit } )
            {
                StringBuilder request = new StringBuilder();
                request.Append( MnetCommandsGenerator.FUNCTION_IC_SETTING_REQUEST_START + settingCmd );

                if ( settingCmd == IcCommand.SettingRmc )
                {
                    // SettingRmc sends 13 bytes (rows 2 to 14), each normally holding four 2-bit
                    // items with the first item in the low bits. Rows 2, 10 and 12 use fixed item
                    // numbers, and items 34 and 42 take 3 bits.
                    for ( int i = 2; i <= 14; ++i )
                    {
                        int tmpRequestData = 0;
                        if ( i == 2 )
                        {
                            //2行目のみ4項目
                            tmpRequestData |= ( monData[32].FuncValue & 0x03 );
                            // Example: items 32=1, 1=2, 2=3 and 3=0 pack as 0x01|0x08|0x30|0x00 =
                            // 0x39. The mask drops a value's higher bits, so 5 in a 2-bit slot is
                            // sent as 1.
                            tmpRequestData |= ( ( monData[1].FuncValue & 0x03 ) << 2 );
                            tmpRequestData |= ( ( monData[2].FuncValue & 0x03 ) << 4 );
                            tmpRequestData |= ( ( monData[3].FuncValue & 0x03 ) << 6 );
                            // Rows 3 to 9 then read items 4 to 31, leaving item 32 to row 2 only.
                            currentItemNo = 4; //32項目の分を足す必要がない Default=4
                        }
                        else if ( i == 10 )
                        {
                            //10行目のみ4項目
                            tmpRequestData |= ( monData[33].FuncValue & 0x03 );
                            tmpRequestData |= ( ( monData[34].FuncValue & 0x07 ) << 2 );
                            tmpRequestData |= ( ( monData[35].FuncValue & 0x03 ) << 6 );
                            // Row 10 packs item 33 in bits 0-1, 34 in bits 2-4 and 35 in bits 6-7,
                            // with bit 5 unused; values 2, 5 and 1 give 0x56. Row 11 then reads
                            // items 36-39.
                            currentItemNo = 36; //33項目から8bit切りだしで3項目に伸ばしていく
                        }
                        else if ( i == 12 )
                        {
                            //12行目だけ4項目
                            tmpRequestData |= ( monData[40].FuncValue & 0x03 );
                            tmpRequestData |= ( ( monData[41].FuncValue & 0x03 ) << 2 );
                            tmpRequestData |= ( ( monData[42].FuncValue & 0x07 ) << 4 );
                            // Row 12 packs items 40 and 41 in two bits each and item 42 in bits
                            // 4-6; rows 13 and 14 then read items 43 to 50.
                            currentItemNo = 43;
                        }
                        else
                        {
                            //他はNormal
                            tmpRequestData |= ( monData[currentItemNo++].FuncValue & 0x03 );
                            tmpRequestData |= ( ( monData[currentItemNo++].FuncValue & 0x03 ) << 2 );
                            tmpRequestData |= ( ( monData[currentItemNo++].FuncValue & 0x03 ) << 4 );
                            tmpRequestData |= ( ( monData[currentItemNo++].FuncValue & 0x03 ) << 6 );
                        }

                        // Each byte is formatted with CSTR_FORMAT_2DIGIT_HEX and cut to its first
                        // two characters before it is appended.
                        request.Append( tmpRequestData.ToString( MnetConst.CSTR_FORMAT_2DIGIT_HEX ).Substring( 0, 2 ) );
                    }
                }
                else
                {
                    int tmpCnt = 14;

                    if ( settingCmd == IcCommand.SettingSmashUnit )
                    {
                        tmpCnt = 13;
                    }
                    for ( int i = 2; i <= tmpCnt; ++i ) //i=2は取得結果の縦方向に使う行数
                    {
                        int tmpRequestData = 0;
                        //アドレスごとに4つ分ビット演算
                        //アドレスの根拠となるのは拡張モニタ電文集＝指令.xlsx&M4リモコン/IC設定機能 依頼.xlsxの中身
                        tmpRequestData |= ( monData[currentItemNo++].FuncValue & 0x0F );
                        tmpRequestData |= ( ( monData[currentItemNo++].FuncValue & 0x0F ) << 4 );
                        request.Append( tmpRequestData.ToString( MnetConst.CSTR_FORMAT_2DIGIT_HEX ).Substring( 0, 2 ) );
                    }
                }

                // The reply must start with MNET_CMD_CLASS_JUDGE followed by the command just
                // sent. At the first empty or wrong reply the method stops, and commands the unit
                // already accepted are not undone.
                string response = _mtNetPack.MonManager.Polling( request.ToString(), addr );
                // 応答電文の中身は
                // FD+ 送信コマンド名
                // と想定する
                //
                if ( String.IsNullOrEmpty( response ) || !response.StartsWith( MnetConst.MNET_CMD_CLASS_JUDGE + settingCmd ) )
                {
                    //受信エラー
                    if ( hadExItem )
                    {
                        monData[FUNCTION_NO_MAX + 1].FuncValue = exItemValue;
                    }
                    return false;
                }
            }
            if ( hadExItem )
            {
                monData[FUNCTION_NO_MAX + 1].FuncValue = exItemValue;
            }
            else if ( monData.ContainsKey( FUNCTION_NO_MAX + 1 ) )
            {
                monData.Remove( FUNCTION_NO_MAX + 1 );
            }

            return true;
        }

        /// <summary>
        /// リモコン設定(拡張)・IC設定(拡張)・ネットセンサ(簡易型)設定(拡張)・ネットセンサ(リモコン機能付)設定(拡張)・スマッシュユニット設定(拡張)(内部制御)の設定送信
        /// </summary>
        /// <param name="addr">アドレス</param>
        /// <param name="monData">モニタ送信で受け取ったデータ</param>
        /// <returns>true:送信成功 false:送信失敗</returns>
        public Boolean SendSettingEx( int addr, SettingFunctionICModel monData )
        {
            int currentItemNo = FUNCTION_NO_MIN;

            // Extended items start at 256. The nine commands before SettingExtendedRemocon take 26
            // items each (256-489), and SettingExtendedRemocon takes 22 items (490-511) over 11
            // bytes.
            currentItemNo = 256;//モニタ機能設定の開始位置

            //厳密には異なるが、送信内容が同じで、Data数も同数なので、I:FD(v2.5.P.48～)に合わせて設定2～14までは同じ動きで対応する。
            foreach ( string settingCmd in new string[] { IcCommand.SettingRmcEx, IcCommand.SettingIcEx, IcCommand.SettingNetSensorEx, IcCommand.SettingNetSensorWithRemoconEx,
                                                          IcCommand.N5RegisterInformationEx,IcCommand.N6RegisterInformationEx,IcCommand.N7RegisterInformationEx,IcCommand.N8RegisterInformationEx,
                                                          IcCommand.SettingSmashUnitEx,IcCommand.SettingExtendedRemocon} )
            {
                StringBuilder request = new StringBuilder();
                request.Append( MnetCommandsGenerator.FUNCTION_IC_SETTING_REQUEST_START + settingCmd );

                //厳密には異なるが、送信内容が同じで、Data数も同数なので、設定2～14までは同じ動きで対応する。
                int tmpCnt = 14;
                if ( settingCmd == IcCommand.SettingExtendedRemocon )
                {
                    tmpCnt = 12;
                }
                for ( int i = 2; i <= tmpCnt; ++i )
                {
                    int tmpRequestData = 0;
                    //アドレスごとに4つ分ビット演算
                    //アドレスの根拠となるのは拡張モニタ電文集＝指令.xlsx&R/DチャンネルOSリモコン機能 依頼書.xlsxの中身
                    tmpRequestData |= ( monData[currentItemNo++].FuncValue & 0x0F );
                    tmpRequestData |= ( ( monData[currentItemNo++].FuncValue & 0x0F ) << 4 );
                    request.Append( tmpRequestData.ToString( MnetConst.CSTR_FORMAT_2DIGIT_HEX ).Substring( 0, 2 ) );
                }

                // As in SendSetting, a reply that does not start with MNET_CMD_CLASS_JUDGE plus
                // the command ends the loop with false, leaving earlier commands applied.
                string response = _mtNetPack.MonManager.Polling( request.ToString(), addr );
                // 応答電文の中身は
                // FD+ 送信コマンド名
                // と想定する
                //
                if ( String.IsNullOrEmpty( response ) || !response.StartsWith( MnetConst.MNET_CMD_CLASS_JUDGE + settingCmd ) )
                {
                    //受信エラー
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// モニタ内容を保存する
        /// </summary>
        /// <param name="filepath">出力ファイル</param>
        /// <param name="monData">情報</param>
        /// <returns>true:出力成功 false:出力失敗</returns>
        public Boolean Export( String filepath, SettingFunctionICModel monData )
        {
            try
            {
                // The target directory is created if it is absent and the file is then
                // overwritten; any exception from the path, the directory or the writing returns
                // false.
                System.IO.Directory.CreateDirectory( System.IO.Path.GetDirectoryName( filepath ) );
                using ( StreamWriter writer = new StreamWriter( filepath, false, Encoding.GetEncoding( CommonMnet.CSTR_SJIS ) ) )
                {
                    //ファイルを上書きで開き、書き込む
                    if ( monData != null )
                    {
                        // Writes one line per item from 1 to 255, numbered with
                        // CSTR_FORMAT_3DIGIT_ADD and followed by the separator. Items above 255
                        // are not written. A null model leaves an empty file and still returns
                        // true.
                        for ( int i = FUNCTION_NO_MIN; i <= FUNCTION_NO_MAX; ++i )
                        {
                            StringBuilder output = new StringBuilder();
                            output.Append( i.ToString( MnetConst.CSTR_FORMAT_3DIGIT_ADD ) + CommonMnet.BUS_PM_NUMBER_SEPRATOR );
                            // ContainsKey is checked first because the indexer would add a missing
                            // item to the model; a missing item is written as 0.
                            if ( monData.ContainsKey( i ) )
                            {
                                output.Append( monData[i].FuncValue );
                            }
                            else
                            {
                                output.Append( 0 );
                            }
                            writer.WriteLine( output.ToString() );
                        }
                    }

                }
            }
            catch ( Exception )
            {
                //Exportの失敗
                return false;
            }
            return true;
        }

        /// <summary>
        /// モニタ内容を読み込む
        /// </summary>
        /// <param name="filepath">読み込みファイル</param>
        /// <param name="retModel">情報</param>
        /// <returns>true:読み込み成功 false:読み込み失敗</returns>
        public Boolean Import( string filepath, ref SettingFunctionICModel retModel )
        {
            Dictionary<int, int> functionDictionary = new Dictionary<int, int>();
            try
            {
                string csvData;
                using ( System.IO.StreamReader sr = new System.IO.StreamReader( filepath, Encoding.GetEncoding( CommonMnet.CSTR_SJIS ) ) )
                {
                    csvData = sr.ReadToEnd();
                }

                // Lines are split on Environment.NewLine, which StreamWriter.WriteLine also uses
                // by default, and blank lines are skipped.
                foreach ( var lines in csvData.Split( new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries ) )
                {

                    // Each line must split into exactly two non-empty parts, otherwise the whole
                    // import fails without touching retModel. Val turns text that is not a number
                    // into 0, and a number that appears twice keeps its last value.
                    var items = lines.Split( new string[] { CommonMnet.BUS_PM_NUMBER_SEPRATOR }, StringSplitOptions.RemoveEmptyEntries );
                    if ( items.Length == 2 )
                    {
                        int no = (int)Val.Val( items[0].Trim() );
                        int value = (int)Val.Val( items[1].Trim() );
                        functionDictionary[no] = value; //登録
                    }
                    else
                    {
                        //タグの数が合わない
                        return false;
                    }
                }
            }
            catch ( Exception )
            {
                // Read or decoding errors also return false with retModel unchanged.
                return false;
            }


            //格納前チェック
            foreach ( int key in retModel.Keys )
            {
                // Every item up to 255 already in retModel must appear in the file before any
                // value is copied, so the import updates either all of them or none. Numbers in
                // the file that retModel lacks are ignored, and items above 255 keep their values.
                if ( key <= FUNCTION_NO_MAX && !functionDictionary.ContainsKey( key ) )
                {
                    //設定対象のキーが読み込んだデータに入っていない。
                    return false;
                }
            }

            //格納
            foreach ( int key in retModel.Keys )
            {
                if ( key <= FUNCTION_NO_MAX )
                {
                    // Only keys that already exist are read, so the indexer adds no entries while
                    // Keys is being enumerated.
                    retModel[key].FuncValue = functionDictionary[key];
                }
            }

            return true;
        }

        /// <summary>
        /// モニタ機能設定項目番号の数値リストを返却する
        /// </summary>
        /// <returns>機能番号指定レンジ</returns>
        public FunctionSettingNoRange GetItemNoRange()
        {
            // Returns the fixed range 1 to 255, not the extended numbers from 256.
            FunctionSettingNoRange ret = new FunctionSettingNoRange();
            ret.MinItemNo = FUNCTION_NO_MIN;
            ret.MaxItemNo = FUNCTION_NO_MAX;

            return ret;
        }

    }

    /// <summary>
    /// IC拡張設定の各種データを格納するクラス
    /// </summary>
    public class SettingFunctionICModel
    {
        //値
        private Dictionary<int, Data> _value = new Dictionary<int, Data>();

        //添字アクセス用
        public Data this[int key]
        {
            get
            {
                // Reading an absent number adds a new Data with FuncValue and MaxValue 0, so a
                // read changes ContainsKey and Keys; check ContainsKey first when presence
                // matters.
                if(!_value.ContainsKey(key))
                {
                    _value.Add(key, new Data() );
                }
                return _value[key];
            }
            set
            {
                // The setter replaces an existing entry or adds a new one.
                _value[key] = value;
            }
        }

        /// <summary>
        /// キーの削除
        /// </summary>
        /// <param name="key">削除対象キー</param>
        /// <returns>削除成功:true, 削除失敗:false</returns>
        public bool Remove( int key )
        {
            return _value.Remove( key );
        }

        /// <summary>
        /// キーが存在するかを調査する
        /// </summary>
        /// <param name="key">対象キー</param>
        /// <returns>true:対象キー有 false:対象キー無</returns>
        public bool ContainsKey( int key )
        {
            return _value.ContainsKey( key );
        }

        /// <summary>
        /// キーコレクションを返却する
        /// </summary>
        public Dictionary<int, Data>.KeyCollection Keys
        {
            get
            {
                return _value.Keys;
            }
        }

        /// <summary>
        /// 設定値格納用クラス
        /// </summary>
        public class Data
        {
            /// <summary>
            /// 設定値
            /// </summary>
            public int FuncValue;

            /// <summary>
            /// 設定可能最大値
            /// </summary>
            public int MaxValue;
        }
    }

}
