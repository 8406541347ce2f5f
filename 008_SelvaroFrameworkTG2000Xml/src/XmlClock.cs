/*
 * Reads and writes the controller clock as one Clock element whose six attributes, Year through
 * Second, are named by the AttributeNames table. The get request puts "*" in every attribute, and
 * the set request writes the six numbers stored by SetValue in table order. CreateXmlFromString
 * takes the first Clock element of the reply and parses each attribute back into m_Value. GetValue
 * returns it as a copy, since ClockValue is a struct.
 */
namespace Selvaro.Framework.TG_2000.Xml {
  using System.Collections.Generic;
  using System.Globalization;
  using System.Xml;

  /// <summary>
  /// 時計(日時)のXMLタグ
  /// </summary>
  public sealed class XmlClock : XmlBase {

    /// <summary>
    /// 日時の値
    /// </summary>
    public struct ClockValue {
      public int Year;
      public int Month;
      public int Day;
      public int Hour;
      public int Minute;
      public int Second;
    }

    private const string TAG_NAME = "Clock";

    /// <summary>
    /// Order matters: CreateSetCommand pairs this array by index with its values array, and
    /// CreateXmlFromString reads indexes 0 to 5 as Year to Second, so any reorder here must be
    /// matched in both places.
    /// </summary>
    private static readonly string[] AttributeNames = {
      nameof( ClockValue.Year ), nameof( ClockValue.Month ), nameof( ClockValue.Day ),
      nameof( ClockValue.Hour ), nameof( ClockValue.Minute ), nameof( ClockValue.Second ) };

    private ClockValue m_Value;

    /// <summary>
    /// XmlFactoryがリフレクションで呼ぶコンストラクタ
    /// </summary>
    private XmlClock() : base( XmlFactory.SCType.G50, null, null ) {
    }

    public void SetValue( ClockValue value ) {
      m_Value = value;
    }

    public ClockValue GetValue() {
      return m_Value;
    }

    protected override string GetTargetTagName() {
      return TAG_NAME;
    }

    protected override List<XmlElement> CreateGetCommand( XmlDocument doc ) {

      XmlElement command = doc.CreateElement( TAG_NAME );
      foreach( string name in AttributeNames ) {
        command.SetAttribute( name, "*" );
      }
      return new List<XmlElement> { command };
    }

    protected override List<XmlElement> CreateSetCommand( XmlDocument doc ) {

      // Same order as AttributeNames. Numbers are written without padding, e.g. Month 7 becomes
      // Month="7".
      int[] values = { m_Value.Year, m_Value.Month, m_Value.Day, m_Value.Hour, m_Value.Minute, m_Value.Second };
      XmlElement command = doc.CreateElement( TAG_NAME );
      for( int i = 0; i < AttributeNames.Length; i++ ) {
        command.SetAttribute( AttributeNames[ i ], values[ i ].ToString( CultureInfo.InvariantCulture ) );
      }
      return new List<XmlElement> { command };
    }

    public override void CreateXmlFromString( string xmlString ) {

      XmlDocument doc = new XmlDocument();
      doc.LoadXml( xmlString );

      // With no Clock element in the reply, the indexer yields null and the next line throws
      // NullReferenceException. A missing or non-numeric attribute throws FormatException, leaving
      // the fields before it already overwritten.
      XmlElement element = (XmlElement)doc.GetElementsByTagName( TAG_NAME )[ 0 ];
      m_Value.Year   = int.Parse( element.GetAttribute( AttributeNames[ 0 ] ), CultureInfo.InvariantCulture );
      m_Value.Month  = int.Parse( element.GetAttribute( AttributeNames[ 1 ] ), CultureInfo.InvariantCulture );
      m_Value.Day    = int.Parse( element.GetAttribute( AttributeNames[ 2 ] ), CultureInfo.InvariantCulture );
      m_Value.Hour   = int.Parse( element.GetAttribute( AttributeNames[ 3 ] ), CultureInfo.InvariantCulture );
      m_Value.Minute = int.Parse( element.GetAttribute( AttributeNames[ 4 ] ), CultureInfo.InvariantCulture );
      m_Value.Second = int.Parse( element.GetAttribute( AttributeNames[ 5 ] ), CultureInfo.InvariantCulture );
    }
  }

}
