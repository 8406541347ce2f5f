/*
 * Declares the two callback types that XmlBase stores and invokes to check attributes, and
 * XmlValue, a struct whose int, double and bool fields share the bytes at offset 8.
 */
namespace Selvaro.Framework.TG_2000.Xml {

  using System;
  using System.Runtime.InteropServices;


  /// <summary>
  /// ルートタグの属性値のチェック処理を行うかどうか
  /// </summary>
  /// <param name="attr">属性：属性判定を行うEnumのタイプを指定</param>
  /// <returns>属性判定を行うの時にtrue否でfalse</returns>
  public delegate bool IsAttributeEnabled( Enum attr );


  /// <summary>
  /// ルートタグの属性値の存在チェックを行うかどうか
  /// </summary>
  /// <param name="attr">属性：属性判定を行うEnumのタイプを指定</param>
  /// <param name="value">属性値の参照を指定</param>
  /// <returns>属性判定を行うの時にtrue否でfalse</returns>
  public delegate bool IsAttributeValueEnabled( Enum attr, ref XmlValue value );



  /// <summary>
  /// XML属性値を取得／設定を行う構造体 
  /// </summary>
  [StructLayout(LayoutKind.Explicit)] 
  public struct XmlValue {
    [FieldOffset( 0 )] public System.Type valType;
    /// <summary>
    /// These three fields overlap, so writing one overwrites the others, and reading one other than
    /// the last written reinterprets the same bytes.
    /// </summary>
    [FieldOffset( 8 )] public int        int32Val;  
    [FieldOffset( 8 )] public double     doubleVal; 
    [FieldOffset( 8 )] public bool       boolVal;
    [FieldOffset( 16 )] public string    stringVal; 
  } ;

}
