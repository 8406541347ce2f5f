/*
 * Requests unit information per address and reads it back as MnetValue records. Values added with
 * AddAllValues supply the addresses. CreateGetCommand emits one Mnet element for each, with
 * Address set and "*" in Model, plus the four code attributes when the mode is Standard. No set
 * command is defined in this class. CreateXmlFromString replaces m_Values with one record per Mnet
 * element in the reply, so the request list and the parsed results share storage.
 */
namespace Selvaro.Framework.TG_2000.Xml {
  using System.Collections.Generic;
  using System.Globalization;
  using System.Xml;

  /// <summary>
  /// M-NET接続情報のXMLタグ
  /// Each value is one element; a get request names the wanted attributes with "*".
  /// </summary>
  public sealed class XmlMnet : XmlBase {

    /// <summary>
    /// 取得モード
    /// Standard asks for every attribute, Minimum for the model only.
    /// </summary>
    public enum MnetMode {
      Standard,
      Minimum
    }

    /// <summary>
    /// 1装置分の値
    /// </summary>
    public struct MnetValue {
      public int    Address;
      public string Model;
      public string AttributeCode;
      public string ModelCode;
      public string LocationCode;
      public string AlarmCode;
    }

    private const string TAG_NAME = "Mnet";

    /// <summary>
    /// Read when the request is built, so SetMode has to come before that to affect it.
    /// </summary>
    private MnetMode        m_Mode   = MnetMode.Standard;
    private List<MnetValue> m_Values = new List<MnetValue>();

    /// <summary>
    /// XmlFactoryがリフレクションで呼ぶコンストラクタ
    /// </summary>
    private XmlMnet() : base( XmlFactory.SCType.G50, null, null ) {
    }

    public void SetMode( MnetMode mode ) {
      m_Mode = mode;
    }

    /// <summary>
    /// CreateGetCommand uses only Address from the stored value; the other fields do not reach the
    /// request.
    /// </summary>
    public void AddAllValues( ref MnetValue value ) {
      m_Values.Add( value );
    }

    public List<MnetValue> GetAllValues() {
      return m_Values;
    }

    protected override string GetTargetTagName() {
      return TAG_NAME;
    }

    protected override List<XmlElement> CreateGetCommand( XmlDocument doc ) {

      List<XmlElement> commands = new List<XmlElement>();
      foreach( MnetValue value in m_Values ) {
        XmlElement command = doc.CreateElement( TAG_NAME );
        // Example in Standard mode for address 5: Address="5" Model="*" AttributeCode="*"
        // ModelCode="*" LocationCode="*" AlarmCode="*". In Minimum mode only Address and Model are
        // set.
        command.SetAttribute( nameof( MnetValue.Address ), value.Address.ToString( CultureInfo.InvariantCulture ) );
        command.SetAttribute( nameof( MnetValue.Model ), "*" );
        if( m_Mode == MnetMode.Standard ) {
          command.SetAttribute( nameof( MnetValue.AttributeCode ), "*" );
          command.SetAttribute( nameof( MnetValue.ModelCode ), "*" );
          command.SetAttribute( nameof( MnetValue.LocationCode ), "*" );
          command.SetAttribute( nameof( MnetValue.AlarmCode ), "*" );
        }
        commands.Add( command );
      }
      return commands;
    }

    public override void CreateXmlFromString( string xmlString ) {

      XmlDocument doc = new XmlDocument();
      doc.LoadXml( xmlString );

      // Attributes missing from the reply stay null, as in the Minimum mode.
      m_Values.Clear();
      foreach( XmlElement element in doc.GetElementsByTagName( TAG_NAME ) ) {
        MnetValue value = new MnetValue();
        // Address is the one required attribute: it goes through int.Parse, which throws when it
        // is absent.
        value.Address       = int.Parse( element.GetAttribute( nameof( MnetValue.Address ) ), CultureInfo.InvariantCulture );
        // GetAttributeNode returns null for an absent attribute, and ?. keeps that null.
        // GetAttribute would give an empty string instead, so this way "not sent" stays
        // distinguishable from "sent empty".
        value.Model         = element.GetAttributeNode( nameof( MnetValue.Model ) )?.Value;
        value.AttributeCode = element.GetAttributeNode( nameof( MnetValue.AttributeCode ) )?.Value;
        value.ModelCode     = element.GetAttributeNode( nameof( MnetValue.ModelCode ) )?.Value;
        value.LocationCode  = element.GetAttributeNode( nameof( MnetValue.LocationCode ) )?.Value;
        value.AlarmCode     = element.GetAttributeNode( nameof( MnetValue.AlarmCode ) )?.Value;
        m_Values.Add( value );
      }
    }
  }

}
