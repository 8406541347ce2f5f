namespace Selvaro.Framework.TG_2000.Xml {

  using System;


  /// <summary>
  /// 各要素を持つクラスのタイプ情報を返却するインターフェイス
  /// </summary>
  public interface IXmlType {
   
    /// <summary>
    /// 対象を含むＸｍｌの情報（Taype情報、Xmlの文字列）を返却
    /// </summary>
    /// <param name="xmlString">ＸＭＬッ文字列</param>
    /// <returns>Taype</returns>
    Type GetXmlType( string xmlString );
  }

}
