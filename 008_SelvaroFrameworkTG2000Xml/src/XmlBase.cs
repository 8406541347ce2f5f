/*
 * Builds request XML documents: each instance holds a declaration and a root element containing a
 * confirm element and a body element, and GetRequestXml or SetRequestXml refill those two from
 * subclass hooks and return the text. The static constructor reads tag names from ResourceStrings,
 * then loads the types listed in a configuration file beside the executing assembly and keeps one
 * instance of each. AnalizeXmlType asks those instances, in file order, which of them recognizes
 * the body of an incoming string. XmlFactory constructs subclasses and calls BuildDataXml.
 */
namespace Selvaro.Framework.TG_2000.Xml {
  using System;
  using System.IO;
  using System.Reflection;
  using System.Xml;
  using System.Collections.Generic;
  using System.Diagnostics;

  /// <summary>
  /// XMLの共通メソッド
  /// </summary>
  public abstract class XmlBase : IXmlType {


    #region 定数

    //!< 各要素を持つクラスファイルの情報を定義するファイル名
    public const string CONFIG_FILE_NAME = "G50XmlBase.dll.Config";

    #endregion


    #region リソース文字列を保持する変数

    //!< OnComGetRequestXmlAPI内処理で利用している文字列
    private static readonly string RootTagName;    //!< ルートタグ名
    private static readonly string ConfirmTagName; //!< 応答タグ名
    /// <summary>
    /// Text put in the confirm element by CreateConfirm, taken from GetGetActionText;
    /// RequestTagText holds the GetSetActionText text that CreateRequest uses.
    /// </summary>
    private static readonly string ConfirmTagText; //!< 応答タグ内文字列
    private static readonly string RequestTagText; //!< 要求タグ内文字列
    private static readonly string BodyTagName;    //!< ボディー(データ)タグ名

    #endregion


    #region メンバ変数

    /// <summary>
    /// Every element added under the confirm or body element must be created by this document,
    /// because XmlNode.AppendChild rejects nodes owned by another document.
    /// </summary>
    private        XmlDocument     m_Document;
    private        XmlElement      m_RootElement;      //!< 文書の先頭要素
    /// <summary>
    /// The confirm and body elements are kept as fields so that CreateConfirm and CreateRequest can
    /// empty and refill them without searching the document.
    /// </summary>
    private        XmlElement      m_Confirm;          //!< 応答/結果
    private        XmlElement      m_Body;          //!< XMLデータ
    private        XmlFactory.SCType m_EC;           //!< SC

    /// <summary>
    /// Shared by all instances and filled once by the static constructor; its order follows the
    /// configuration file and decides which entry wins in AnalizeXmlType.
    /// </summary>
    private static List<IXmlType>  m_TypeList = null;//!< 各要素を持つクラスのタイプ情報リスト

    /// <summary>
    /// The IsAttributeEnabled overloads invoke these delegates without a null check, so a null
    /// delegate makes them throw NullReferenceException.
    /// </summary>
    private IsAttributeEnabled     m_TagEnabled;       //!< XML属性チェック処理
    private IsAttributeValueEnabled m_TagValueEnabled; //!< XML属性値チェック処理

    #endregion


    #region コンストラクタ

    /// <summary>
    /// 静的コンストラクタ処理
    /// 各要素を持つクラス情報の取得
    /// 初期化
    /// </summary>
    static XmlBase() {

      // These names must be set before the list below is built, because creating each entry runs
      // its constructor, whose base constructor calls CreateXml and reads these names.
      RootTagName     = ResourceStrings.GetRootTagName();
      ConfirmTagName  = ResourceStrings.GetActionTagName();
      RequestTagText  = ResourceStrings.GetSetActionText();
      ConfirmTagText  = ResourceStrings.GetGetActionText();
      BodyTagName     = ResourceStrings.GetCommandsTagName();

      m_TypeList   = null;

      //コンフィグファイルから各要素を持つクラス情報を取得
      List<XmlTagInfo> infoList = GetXmlTypeInfo();

      //コンフィグファイルから取得した各要素を持つクラスのタイプ情報をリストに格納
      m_TypeList = new List<IXmlType>();
      // An exception from GetXmlTypeInfo or Assembly.LoadFrom escapes the static constructor, so
      // the first use of XmlBase throws TypeInitializationException and every later use fails the
      // same way.
      foreach ( XmlTagInfo info in infoList ) {

        // Each type is loaded from the path the configuration gives and is instantiated through
        // its non-public parameterless constructor; CreateXmlTag returns null when that fails.
        Type type = Assembly.LoadFrom( info.AssemblyPath ).GetType( info.FullName );
        m_TypeList.Add( XmlFactory.CreateXmlTag( type ) );
      }

      return;
    }


    /// <summary>
    /// コンストラクタ処理
    /// </summary>
    /// <param name="ec"></param>
    /// <param name="isEnabled"></param>
    /// <param name="isValueEnabled"></param>
    protected XmlBase( XmlFactory.SCType ec, IsAttributeEnabled isEnabled, IsAttributeValueEnabled isValueEnabled ) {

      this.m_EC = ec;
      m_TagEnabled       = isEnabled;
      m_TagValueEnabled  = isValueEnabled;

      // CreateXml runs here, so the document skeleton exists before any subclass constructor body
      // and before XmlFactory calls BuildDataXml.
      CreateXml();
    }


    /// <summary>
    /// 文字列からＸｍｌオブジェクト作成処理
    /// </summary>
    /// <param name="xmlString"></param>
    /// <returns></returns>
    public static Type AnalizeXmlType( string xmlString ) {

      // The body element counts only after an XML declaration has been read, so a string without a
      // declaration yields null.
      bool        reader_AtDeclaration = false;
      bool        includeMessage    = false;
      TypeMatcher  readXmlType      = new TypeMatcher();

      XmlTextReader reader = null;

      readXmlType.xmlType      = null;
      readXmlType.xmlRemainString   = string.Empty;

      try {

        reader = new XmlTextReader( new StringReader( xmlString ) );

        // Reading stops at the first element named BodyTagName. ReadInnerXml returns its content
        // as text and moves the reader past the element.
        while( reader.Read() ) {

          switch( reader.NodeType ) {

            case XmlNodeType.XmlDeclaration: //宣言
              reader_AtDeclaration = true;
              break;

            case XmlNodeType.Element:
              if( ( reader_AtDeclaration ) && ( reader.Name == BodyTagName ) ) {
                includeMessage = true;
                readXmlType.xmlRemainString = reader.ReadInnerXml();
              }
              break;

          }

          if( includeMessage ) {
            break;
          }
        }

      }
      catch( Exception ) {
      }

      // Parse errors were swallowed above; if the body was never reached the type list is not
      // consulted.
      if( includeMessage == false ) {
        return null;
      }

      // List.Find calls Matches on each entry in order and stops at the first true. The entry it
      // returns is not used: the type comes from the matcher's field, which holds the last Matches
      // result, and is null when nothing matches or the list is empty.
      m_TypeList.Find( readXmlType.Matches );

      return readXmlType.xmlType;
    }


    #endregion




    /// <summary>
    /// Device kind given at construction; subclasses may replace it through the protected setter.
    /// </summary>
    public XmlFactory.SCType ScType {

      get {
        return m_EC;
      }

      protected set {
        this.m_EC = value;
      }

    }


    #region プロパティ

    /// <summary>
    /// 各要素を持つクラスファイルの情報をコンフィグファイルから取得
    /// </summary>
    /// <returns></returns>
    private static List<XmlTagInfo> GetXmlTypeInfo() {

      // The configuration file and the assemblies it lists are found from the executing assembly's
      // directory plus GetPathSuffix, not from the current directory.
      string appDir   = System.IO.Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location );
      string xmlPath  = appDir + ResourceStrings.GetPathSuffix();

      // 設定ファイルの読み込み
      XmlDocument document = new XmlDocument();
      XmlNode   root;
      try {
        // A missing or malformed file is rethrown as G50XmlException carrying the load-error
        // message.
        document.Load( xmlPath + ResourceStrings.GetConfigFileName() );
      } catch (Exception ex) {
        throw new G50XmlException( ResourceStrings.GetLoadErrorMessage(), ex );
      }

      // If the XPath matches nothing, root is null and the loop below fails inside its try, which
      // reports the failure with the parse-error message.
      root = document.SelectSingleNode( ResourceStrings.GetTagListXPath() );

      XmlTagInfo tagInfo;
      List<XmlTagInfo> infoList = new List<XmlTagInfo>();

      try {
        // Every child of the list node must have the assembly and name attributes, and each of its
        // children the name attribute. A missing attribute, or a non-element node such as a
        // comment (whose Attributes is null), ends the load with G50XmlException.
        foreach( XmlNode element in root.ChildNodes ) {

          tagInfo = new XmlTagInfo();
          tagInfo.ClassName  = new List<string>();
          // The assembly path is relative to the same base path as the configuration file.
          tagInfo.AssemblyPath  = xmlPath + element.Attributes[ ResourceStrings.GetAssemblyAttributeName() ].Value;
          tagInfo.FullName   = element.Attributes[ ResourceStrings.GetNameAttributeName() ].Value;

          foreach( XmlNode elementCLass in element.ChildNodes ) {
            tagInfo.ClassName.Add( elementCLass.Attributes[ ResourceStrings.GetNameAttributeName() ].Value );
          }

          infoList.Add( tagInfo );
        }
      }
      catch( Exception ex ) {
        throw new G50XmlException( ResourceStrings.GetParseErrorMessage(), ex );
      }

      return infoList;
    }


    /// <summary>
    /// 取得要求Xml文書かを判定
    /// </summary>
    public bool IsSupportedGetRequest {
      get { 

        Type currentType = GetType(); 

        Type[] paramTypes = new Type[] { typeof( System.Xml.XmlDocument ) };

        // GetMethod(string, Type[]) searches public methods only, so this looks on the runtime
        // type for a public method with that name taking an XmlDocument and is true when that
        // method is not abstract there.
        return ( ! currentType.GetMethod( ResourceStrings.GetRequestMethodName(), paramTypes ).IsAbstract );

      }
    }


    /// <summary>
    /// 設定要求Xml文書かを判定
    /// </summary>
    public bool IsSupportedSetRequest {
      get { return true; }
    }

    #endregion


    #region パブリックメソッド

    /// <summary>
    /// Ｘｍｌ取得処理
    /// 計算機器に対して取得要求するときに使用
    /// ＤＯＭのイニシアライズ→要求のＸｍｌ文章作成→取得
    /// </summary>
    /// <returns>Xml文書の文字列表現を返します</returns>
    public string GetRequestXml() {

      // CreateConfirm empties both elements first, so repeated calls do not pile up commands.
      CreateConfirm();

      return ToString();
    }


    /// <summary>
    /// Ｘｍｌ設定処理
    /// 計算機器に対して設定要求するときに使用
    /// ＤＯＭのイニシアライズ→要求のＸｍｌ文章作成→ＤＯＭを元に与えられたXMLを更新→取得
    /// </summary>
    /// <returns>設定要求のXML</returns>
    public string SetRequestXml() {

      CreateRequest();

      return ToString();
    }


    /// <summary>
    /// Ｘｍｌ文書の文字列表現を返します。
    /// </summary>
    public override string ToString() {
      // InnerXml adds no indentation and includes the declaration; the line breaks in the text
      // come from the whitespace nodes that CreateXml, CreateConfirm and CreateRequest insert.
      return m_Document.InnerXml;
    }


    #endregion


    #region プロテクトメソッド

    /// <summary>
    /// 属性ＯＮ/ＯＦＦチェック
    /// </summary>
    /// <param name="ecAttrValue">取り込み対象XMLに記述されているxmlAtr_Ecの値</param>
    /// <param name="scType">取り込み対象のAG屋EC1/2/3屋GUの値</param>
    /// <returns>チェック結果</returns>
    protected bool ConvertEcType( string             ecAttrValue,
                                  out XmlFactory.SCType scType ) {
      // scType stays AG when parsing fails. Enum.Parse is case-sensitive and accepts names,
      // aliases and numbers: "SC5000" gives EC1 and true, "G50" gives G50 and false, "7" gives the
      // undefined value 7 and false, and null or an unknown name is caught and gives AG and false.
      scType         = XmlFactory.SCType.AG;
      
      try {
        //(1) 取り込み対象XMLに記述されているxmlAtr_Ecの値をAGの値に変換する
        scType = (XmlFactory.SCType)Enum.Parse( typeof(XmlFactory.SCType), ecAttrValue );

        //(2) 取り込んだ値をチェックし機器タイプの変換状態を返却する
        if( scType == XmlFactory.SCType.EC1 || scType == XmlFactory.SCType.EC2 || scType == XmlFactory.SCType.EC3  ) {
          return true;
        }
        return false;
      }
      catch (Exception) {
        return false;
      }
    }


    /// <summary>
    /// 属性ＯＮ/ＯＦＦ取得
    /// </summary>
    protected bool IsAttributeEnabled( Enum attr ) {
      return m_TagEnabled( attr );
    }


    /// <summary>
    /// 属性ＯＮ/ＯＦＦ取得
    /// </summary>
    protected bool IsAttributeEnabled( Enum attr, ref XmlValue value ) {
      return m_TagValueEnabled( attr, ref value );
    }


    #region 以下暫定

    /// <summary>
    /// ルートタグの属性値のチェック処理を行うかどうか
    /// </summary>
    protected IsAttributeEnabled IsEnabled {
      get{ return m_TagEnabled; }
    }


    /// <summary>
    /// ルートタグの属性値の存在チェックを行うかどうか
    /// </summary>
    protected IsAttributeValueEnabled IsValueEnabled {
      get{ return m_TagValueEnabled; }
    }


    #endregion


    #endregion



    #region ユーザー入力コントロールに対するコールバックメソッド(派生先で実装)

    /// <summary>
    /// XMLからパラメータを生成＆取得
    /// </summary>
    /// <param name="xmlString"></param>
    public abstract void CreateXmlFromString( string xmlString );


    #endregion


    #region プロテクトメソッド(XMLの編集に使用)

    /// <summary>
    /// XMLの変換する
    /// </summary>
    /// <param name="doc"></param>
    protected virtual void CreateDataXml( XmlDocument doc ) {
    }


    /// <summary>
    /// XMLタイプ取得
    /// </summary>
    /// <param name="xmlString"></param>
    /// <returns></returns>
    public virtual Type GetXmlType( string xmlString ) {

      // By default a string matches this class when it contains any element named
      // GetTargetTagName(), and reading stops at the first one. A parse error is written to Debug
      // output and counts as no match, so an element after the error is never seen.
      XmlTextReader reader = null;

      try {

        reader = new XmlTextReader( new StringReader( xmlString ) );

        while( reader.Read() ) {
          if( ( reader.NodeType == XmlNodeType.Element ) && ( reader.Name == GetTargetTagName() ) ) {
            return GetType();
          }
        }
      }
      catch( Exception ex ) {
        Debug.WriteLine( ex.ToString() );
      }

      return null;
    }


    /// <summary>
    /// 計算機器にオレオレアプリが取得要求する要素「名前」を返します。
    /// この取得要求を持つ要素は複数存在することがあるので、リストを返します。
    /// </summary>
    /// <param name="doc"></param>
    /// <returns></returns>
    protected virtual List<XmlElement> CreateGetCommand( XmlDocument doc ) {
      return null;
    }


    /// <summary>
    /// 計算機器にオレオレアプリが設定要求する要素「名前」を返します。
    /// この設定要求を持つ要素は複数存在することがあるので、リストを返します。
    /// </summary>
    /// <param name="doc"></param>
    /// <returns></returns>
    protected virtual List<XmlElement> CreateSetCommand( XmlDocument doc ) {
      return null;
    }


    /// <summary>
    /// 属性値を持つ要素名を取得
    /// </summary>
    /// <returns>ルートタグの名称</returns>
    protected abstract string GetTargetTagName();

    #endregion

    /// <summary>
    /// Xml文書作成
    /// </summary>
    internal void BuildDataXml() {
      // Every XmlFactory.CreateXml overload calls this right after construction, and before
      // CreateXmlFromString in the overloads that take a string.
      CreateDataXml( m_Document );
    }


    /// <summary>
    /// 応答を取得するXML文書を作成する。
    /// </summary>
    private void CreateConfirm() {
      
      // XmlElement.RemoveAll also removes attributes, so anything a subclass set on this element
      // is dropped.
      m_Confirm.RemoveAll();
      m_Confirm.AppendChild(m_Document.CreateTextNode(ConfirmTagText));

      m_Body.RemoveAll();
      // The body ends up as a newline followed by each command with its own newline; a null list
      // leaves only the first newline.
      XmlWhitespace space = m_Document.CreateWhitespace( Environment.NewLine );
      m_Body.AppendChild( space );

      List<XmlElement> commandList = CreateGetCommand( m_Document );

      if( commandList != null ) {
        foreach( XmlElement command in commandList ) {

          m_Body.AppendChild( command );

          space = m_Document.CreateWhitespace( Environment.NewLine );
          // Inserting right after the command just appended has the same effect as appending, so
          // each newline directly follows its command.
          m_Body.InsertAfter( space, command );
        }
      }

    }


    /// <summary>
    /// 設定を行うXML文書を作成する。
    /// </summary>
    private void CreateRequest() {

      // Same layout as CreateConfirm, but the confirm element gets the set-action text and the
      // commands come from CreateSetCommand.
      m_Confirm.RemoveAll();
      m_Confirm.AppendChild(m_Document.CreateTextNode(RequestTagText));

      m_Body.RemoveAll();
      XmlWhitespace space = m_Document.CreateWhitespace( Environment.NewLine );
      m_Body.AppendChild( space );

      List<XmlElement> commandList = CreateSetCommand( m_Document );

      if( commandList != null ) {
        foreach( XmlElement command in commandList ) {

          m_Body.AppendChild( command );

          space = m_Document.CreateWhitespace( Environment.NewLine );
          m_Body.InsertAfter( space, command );
        }
      }
    }


    /// <summary>
    /// XMLファイルの作る
    /// </summary>
    private void CreateXml() {

      try {

        m_Document      = new XmlDocument();
        // The standalone argument is null, so the declaration carries only version and encoding.
        XmlDeclaration np_Declaration = m_Document.CreateXmlDeclaration( ResourceStrings.GetXmlVersion(), ResourceStrings.GetXmlEncoding(), null );
        m_Document.AppendChild( np_Declaration );

        // The root's children, in order, are a newline, the confirm element, a newline, the body
        // element and a newline; later calls replace only the contents of the two elements.
        m_RootElement   = m_Document.CreateElement( RootTagName );
        m_Document.AppendChild( m_RootElement );

        XmlWhitespace space = m_Document.CreateWhitespace( Environment.NewLine );
        m_RootElement.AppendChild( space );

        m_Confirm       = m_Document.CreateElement( ConfirmTagName );
        m_RootElement.AppendChild( m_Confirm );

        XmlWhitespace space2 = m_Document.CreateWhitespace( Environment.NewLine );
        m_RootElement.AppendChild( space2 );

        m_Body          = m_Document.CreateElement( BodyTagName );
        m_RootElement.AppendChild( m_Body );

        XmlWhitespace space3 = m_Document.CreateWhitespace( Environment.NewLine );
        m_RootElement.AppendChild( space3 );
      }
      catch( Exception ex ) {

        new G50XmlException( ResourceStrings.GetInitErrorMessage(), ex );
      }
    }


    #region ローカルクラス

    /// <summary>
    /// One entry per child of the configured list node: the assembly path, the type's full name and
    /// the name attributes of the child's own children.
    /// </summary>
    private sealed class XmlTagInfo {

      public string     AssemblyPath = "";
      public string     FullName     = "";
      public List<string>   ClassName; //!< 構造体のリスト

    }


    /// <summary>
    /// Carries the input string in and the result out of List.Find, whose predicate receives only
    /// the list entry.
    /// </summary>
    private sealed class TypeMatcher {

      public Type   xmlType      = null;
      public string xmlRemainString   = string.Empty;

      internal bool Matches( IXmlType targetType ) {

        // Every result is stored, including null, so after a failed search xmlType is null.
        xmlType  = targetType.GetXmlType( xmlRemainString );

        if( xmlType == null ) {
          return false;
        }
        else {
          return true;
        }
      }
    }

    #endregion

  }

}
