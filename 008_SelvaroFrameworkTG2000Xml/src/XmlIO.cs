/*
 * Requests and parses IO elements, one per unit address N with S as the contact state string.
 * AddKeyValue queues an address with S="*", and AddAllValues queues a full value. CreateGetCommand
 * emits one IO element per queued value in insertion order, and the set command is the same list.
 * CreateXmlFromString replaces the list with every IO element found in the reply.
 */
namespace Selvaro.Framework.TG_2000.Xml {
  using System.Collections.Generic;
  using System.Globalization;
  using System.Xml;

  /// <summary>
  /// 入出力(接点)状態のXMLタグ
  /// N is the unit address, S one character per contact.
  /// </summary>
  public sealed class XmlIO : XmlBase {

    /// <summary>
    /// 1装置分の値
    /// </summary>
    public struct IOValue {
      public int    N;
      public string S;
    }

    private const string TAG_NAME = "IO";

    private List<IOValue> m_Values = new List<IOValue>();

    /// <summary>
    /// XmlFactoryがリフレクションで呼ぶコンストラクタ
    /// </summary>
    private XmlIO() : base( XmlFactory.SCType.G50, null, null ) {
    }

    /// <summary>
    /// 取得対象のアドレスを追加（状態は要求）
    /// </summary>
    public void AddKeyValue( int n ) {
      IOValue value = new IOValue();
      value.N = n;
      value.S = "*";
      m_Values.Add( value );
    }

    /// <summary>
    /// The value is only read and a copy is stored, so ref makes no difference to the caller's
    /// variable.
    /// </summary>
    public void AddAllValues( ref IOValue value ) {
      m_Values.Add( value );
    }

    public List<IOValue> GetAllValues() {
      return m_Values;
    }

    protected override string GetTargetTagName() {
      return TAG_NAME;
    }

    protected override List<XmlElement> CreateGetCommand( XmlDocument doc ) {

      List<XmlElement> commands = new List<XmlElement>();
      foreach( IOValue value in m_Values ) {
        XmlElement command = doc.CreateElement( TAG_NAME );
        command.SetAttribute( nameof( IOValue.N ), value.N.ToString( CultureInfo.InvariantCulture ) );
        command.SetAttribute( nameof( IOValue.S ), value.S );
        commands.Add( command );
      }
      return commands;
    }

    protected override List<XmlElement> CreateSetCommand( XmlDocument doc ) {
      // Set and get send identical elements, so the S strings given through AddAllValues are what
      // a set request writes.
      return CreateGetCommand( doc );
    }

    public override void CreateXmlFromString( string xmlString ) {

      XmlDocument doc = new XmlDocument();
      doc.LoadXml( xmlString );

      // This also discards the queued request values, since requests and replies share m_Values.
      m_Values.Clear();
      foreach( XmlElement element in doc.GetElementsByTagName( TAG_NAME ) ) {
        IOValue value = new IOValue();
        // A missing N fails int.Parse; a missing S becomes an empty string.
        value.N = int.Parse( element.GetAttribute( nameof( IOValue.N ) ), CultureInfo.InvariantCulture );
        value.S = element.GetAttribute( nameof( IOValue.S ) );
        m_Values.Add( value );
      }
    }
  }

}
