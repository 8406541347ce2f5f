/*
 * Creates XmlBase subclasses and the entries of its type list through reflection, using non-public
 * instance constructors chosen by their argument lists. Each CreateXml overload picks a signature
 * from the optional arguments it was given, invokes that constructor, calls BuildDataXml and, when
 * given a string, CreateXmlFromString. Failures are written with Debug.WriteLine instead of being
 * thrown. AnalizeXmlType forwards to XmlBase, and SCType lists the device kinds with alias names
 * sharing their values.
 */
namespace Selvaro.Framework.TG_2000.Xml {
  using System;
  using System.Reflection;
  using System.Xml;
  using System.Diagnostics;

  /// <summary>
  /// XmlBaseの生成クラス
  /// </summary>
  public sealed class XmlFactory {


    #region リソース文字列を保持する変数


    /// <summary>
    /// Set once by the static constructor from ResourceStrings; it is public and writable, so any
    /// caller can replace it.
    /// </summary>
    public static string xmlAtr_Ec;

    #endregion


    static XmlFactory() {
      xmlAtr_Ec = ResourceStrings.GetScTypeAttributeName();
    }


    /// <summary>
    /// Ｘｍｌ作成パ処理（空文書作成）
    /// </summary>
    /// <param name="xmlType">作成対象XMLタグのType</param>
    /// <param name="isEnabled">属性のON/OFFチェック処理(属性のチェック処理が必要な場合はnull以外を指定)</param>
    /// <param name="isValueEnabled">属性値のON/OFFチェック処理(属性値のチェック処理が必要な場合はnull以外を指定)</param>
    /// <returns>Xmlファイル作成処理</returns>
    public static XmlBase CreateXml( Type   xmlType ,
                                     IsAttributeEnabled      isEnabled ,
                                     IsAttributeValueEnabled isValueEnabled ) {

      Type[] constructorParam   = null;
      object[] constructorArg  = null;

      XmlBase   xmlObj = null;

      // Only non-public instance constructors are searched, so a subclass whose matching
      // constructor is public is not found.
      BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;

      try {

        // Both delegates must be non-null for the two-delegate constructor to be used; if either
        // is null, both are dropped and the parameterless constructor is called, as when isEnabled
        // is given but isValueEnabled is null.
        if( ( isEnabled != null ) && ( isValueEnabled != null ) ) {
          constructorParam  = new Type[] { typeof( IsAttributeEnabled ), typeof( IsAttributeValueEnabled ) };
          constructorArg    = new object[] { isEnabled, isValueEnabled };
        }
        else {
          constructorParam  = new Type[] { };
          constructorArg    = new object[] { };
        }

        // GetConstructor returns null when no signature matches, so the Invoke call throws; the
        // catch below logs it and null is returned.
        xmlObj = (XmlBase)xmlType.GetConstructor( flags, null, constructorParam, null ).Invoke( constructorArg );

        xmlObj.BuildDataXml();
      }
      catch( Exception ex ) {
        Debug.WriteLine( ex.Message );
      }

      // A failure in BuildDataXml happens after xmlObj was assigned, so the partly built object is
      // still returned; only a construction failure yields null.
      return xmlObj;
    }


    /// <summary>
    /// Ｘｍｌ作成処理（文字列からＯｂｊｆｃｔ）
    /// </summary>
    /// <param name="xmlType">作成対象XMLタグのType</param>
    /// <param name="xmlString">作成対象のXML文字列</param>
    /// <param name="isEnabled">属性のON/OFFチェック処理(属性のチェック処理が必要な場合はnull以外を指定)</param>
    /// <param name="isValueEnabled">属性値のON/OFFチェック処理(属性値のチェック処理が必要な場合はnull以外を指定)</param>
    /// <returns>Objtect型のＸｍｌタグ情報</returns>
    public static XmlBase CreateXml( Type       xmlType ,
                                     string      xmlString ,
                                     IsAttributeEnabled  isEnabled  ,
                                     IsAttributeValueEnabled  isValueEnabled ) {

      Type[] constructorParam    = null;
      object[] constructorArg    = null;

      XmlBase   xmlObj = null;

      BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;

      try {

        if( ( isEnabled != null ) && ( isValueEnabled != null ) ) {
          constructorParam  = new Type[] { typeof( IsAttributeEnabled ), typeof( IsAttributeValueEnabled ) };
          constructorArg    = new object[] { isEnabled, isValueEnabled };
        }
        else {
          constructorParam  = new Type[] { };
          constructorArg    = new object[] { };
        }

        xmlObj = (XmlBase)xmlType.GetConstructor( flags, null, constructorParam, null ).Invoke( constructorArg );

        xmlObj.BuildDataXml();

        // Runs after BuildDataXml, so the subclass's CreateDataXml hook has already filled the
        // document; an exception here still returns the object.
        xmlObj.CreateXmlFromString( xmlString );
      }
      catch( Exception ex ) {
        Debug.WriteLine( ex.Message );
      }

      return xmlObj;
    }


    /// <summary>
    /// Ｘｍｌ作成処理（空文書作成)
    /// </summary>
    /// <param name="xmlType">作成対象XMLタグのType</param>
    /// <param name="scType">取り込み対象のAG屋EC1/2/3屋GUの値</param>
    /// <param name="isEnabled">属性のON/OFFチェック処理(属性のチェック処理が必要な場合はnull以外を指定)</param>
    /// <param name="isValueEnabled">属性値のON/OFFチェック処理(属性値のチェック処理が必要な場合はnull以外を指定)</param>
    /// <returns>Ｘｍｌオブジェクト作成処理</returns>
    public static XmlBase CreateXml( Type        xmlType ,
                                     SCType      scType  ,
                                     IsAttributeEnabled  isEnabled  ,
                                     IsAttributeValueEnabled  isValueEnabled ) {

      Type[] constructorParam    = null;
      object[] constructorArg    = null;

      XmlBase    xmlObj = null;

      BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;

      try {

        // Same choice as the overloads above, but scType is always the first argument, so these
        // subclasses need non-public constructors that take SCType first.
        if( ( isEnabled != null ) && ( isValueEnabled != null ) ) {
          constructorParam  = new Type[] { typeof( SCType ), typeof( IsAttributeEnabled ), typeof( IsAttributeValueEnabled ) };
          constructorArg    = new object[] { scType, isEnabled, isValueEnabled };
        }
        else {
          constructorParam  = new Type[] { typeof( SCType ) };
          constructorArg    = new object[] { scType };
        }

        xmlObj = (XmlBase)xmlType.GetConstructor( flags, null, constructorParam, null ).Invoke( constructorArg );

        xmlObj.BuildDataXml();
      }
      catch( Exception ex ) {
        Debug.WriteLine( ex.Message );
      }

      return xmlObj;
    }


    /// <summary>
    /// Ｘｍｌ作成処理（文字列からＯｂｊｆｃｔ）
    /// </summary>
    /// <param name="xmlType">作成対象XMLタグのType</param>
    /// <param name="xmlString">取り込み文字列</param>
    /// <param name="scType">取り込み対象のAG屋EC1/2/3屋GUの値</param>
    /// <param name="isEnabled">属性のON/OFFチェック処理(属性のチェック処理が必要な場合はnull以外を指定)</param>
    /// <param name="isValueEnabled">属性値のON/OFFチェック処理(属性値のチェック処理が必要な場合はnull以外を指定)</param>
    /// <returns>Objtect型のＸｍｌタグ情報</returns>
    public static XmlBase CreateXml( Type        xmlType ,
                                     string      xmlString ,
                                     SCType      scType  ,
                                     IsAttributeEnabled  isEnabled  ,
                                     IsAttributeValueEnabled  isValueEnabled ) {

      Type[] constructorParam    = null;
      object[] constructorArg    = null;

      XmlBase    xmlObj = null;

      BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;

      try {

        if( ( isEnabled != null ) && ( isValueEnabled != null ) ) {
          constructorParam  = new Type[] { typeof( SCType ), typeof( IsAttributeEnabled ), typeof( IsAttributeValueEnabled ) };
          constructorArg    = new object[] { scType, isEnabled, isValueEnabled };
        }
        else {
          constructorParam  = new Type[] { typeof( SCType ) };
          constructorArg    = new object[] { scType };
        }

        xmlObj = (XmlBase)xmlType.GetConstructor( flags, null, constructorParam, null ).Invoke( constructorArg );

        xmlObj.BuildDataXml();

        xmlObj.CreateXmlFromString( xmlString );
      }
      catch( Exception ex ) {
        Debug.WriteLine( ex.Message );
      }

      return xmlObj;
    }


    /// <summary>
    /// XmlBaseの継承クラスからXML層に所属するクラスのタイプ情報を所有するIXmlTypeを作成
    /// </summary>
    /// <param name="xmlType">XML層に所属するクラスのタイプ情報</param>
    /// <returns>IXmlType</returns>
    public static IXmlType CreateXmlTag( Type xmlType ) {

      Type[] constructorParam     = null;
      object[] constructorArg      = null;

      IXmlType xmlTag = null;

      BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;

      try {

        constructorParam   = new Type[] { };
        constructorArg     = new object[] { };

        // Uses the non-public parameterless constructor; any failure, including a null xmlType, is
        // logged and yields null.
        xmlTag = (IXmlType)xmlType.GetConstructor( flags, null, constructorParam, null ).Invoke( constructorArg );
      }
      catch( Exception ex ) {
        Debug.WriteLine( ex.Message );
      }

      return xmlTag;
    }


    /// <summary>
    /// Ｘｍｌ文字列から該当するＸＭＬクラスのタイプ情報を返却
    /// </summary>
    /// <param name="xmlString">作成対象のXML文字列</param>
    /// <returns>XmlBaseのType</returns>
    public static Type AnalizeXmlType( string xmlString ) {
      // The first call here runs XmlBase's static constructor, which loads the configuration file
      // and every assembly it lists.
      return XmlBase.AnalizeXmlType(  xmlString );
    }


    ///<summary>
    /// 機器タイプを表す列挙
    /// 
    /// AG : アドバンスギア
    /// EC1: フリーアドバンスギア1世代
    /// EC2: フリーアドバンスギア2世代
    /// EC3: フリーアドバンスギア3世代
    /// G50: TG-2000G
    /// 
    ///</summary>
    public enum SCType : int {
      /// <summary>
      /// AG to G50 take the values 0 to 4 and the alias names reuse those values, so Enum.Parse
      /// accepts either name, and ToString on a shared value may return either one.
      /// </summary>
      AG = 0, EC1, EC2, EC3, G50,
      // The names the IncidentReport plug-in (012, written for another version of this base) uses: its default kind, whose
      // lists carry no Ec attribute, and the three kinds whose lists carry one, which ConvertEcType reads back as EC1 to EC3.
      SC2000 = G50, SC5000 = EC1, SCQuint = EC2, SC5000V6 = EC3
    }
  }

}
