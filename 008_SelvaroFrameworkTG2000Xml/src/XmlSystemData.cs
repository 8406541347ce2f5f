/*
 * Fetches one SystemData element with model, version, number and M-NET address attributes, and
 * parses the reply into a single SystemDataValue. In Code mode the get request puts "*" in all
 * four attributes. The reply is read from the first SystemData element. The three strings keep
 * whatever GetAttribute returns, and MnetAdrs is parsed as an integer.
 */
namespace Selvaro.Framework.TG_2000.Xml {
  using System.Collections.Generic;
  using System.Globalization;
  using System.Xml;

  /// <summary>
  /// システムデータのXMLタグ
  /// </summary>
  public sealed class XmlSystemData : XmlBase {

    /// <summary>
    /// 取得モード（Code: 形名・バージョン・製造番号・アドレス）
    /// </summary>
    public enum SystemDataMode {
      Code
    }

    /// <summary>
    /// システムデータの値
    /// </summary>
    public struct SystemDataValue {
      public string Model;
      public string Version;
      public string Number;
      public int    MnetAdrs;
    }

    private const string TAG_NAME = "SystemData";

    /// <summary>
    /// With Code as the only enum member, CreateGetCommand adds the four attributes. A value
    /// outside Code would send a bare SystemData element.
    /// </summary>
    private SystemDataMode  m_Mode = SystemDataMode.Code;
    private SystemDataValue m_Value;

    /// <summary>
    /// XmlFactoryがリフレクションで呼ぶコンストラクタ
    /// </summary>
    private XmlSystemData() : base( XmlFactory.SCType.G50, null, null ) {
    }

    public void SetMode( SystemDataMode mode ) {
      m_Mode = mode;
    }

    /// <summary>
    /// Returns a copy of the struct, which changes only when CreateXmlFromString runs.
    /// </summary>
    public SystemDataValue GetAllValues() {
      return m_Value;
    }

    protected override string GetTargetTagName() {
      return TAG_NAME;
    }

    protected override List<XmlElement> CreateGetCommand( XmlDocument doc ) {

      XmlElement command = doc.CreateElement( TAG_NAME );
      if( m_Mode == SystemDataMode.Code ) {
        command.SetAttribute( nameof( SystemDataValue.Model ), "*" );
        command.SetAttribute( nameof( SystemDataValue.Version ), "*" );
        command.SetAttribute( nameof( SystemDataValue.Number ), "*" );
        command.SetAttribute( nameof( SystemDataValue.MnetAdrs ), "*" );
      }
      return new List<XmlElement> { command };
    }

    public override void CreateXmlFromString( string xmlString ) {

      XmlDocument doc = new XmlDocument();
      doc.LoadXml( xmlString );

      // The first element of the reply carries the values.
      XmlElement element = (XmlElement)doc.GetElementsByTagName( TAG_NAME )[ 0 ];
      m_Value.Model    = element.GetAttribute( nameof( SystemDataValue.Model ) );
      m_Value.Version  = element.GetAttribute( nameof( SystemDataValue.Version ) );
      m_Value.Number   = element.GetAttribute( nameof( SystemDataValue.Number ) );
      // The only field that can fail: a missing or non-numeric MnetAdrs throws FormatException
      // after the three strings are already stored.
      m_Value.MnetAdrs = int.Parse( element.GetAttribute( nameof( SystemDataValue.MnetAdrs ) ), CultureInfo.InvariantCulture );
    }
  }

}
