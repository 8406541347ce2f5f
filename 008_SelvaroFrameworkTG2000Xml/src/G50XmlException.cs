/*
 * Declares the one exception type of this XML layer: an ApplicationException with the four usual
 * constructors, used by XmlBase to report failures while loading or parsing its configuration
 * file.
 */
namespace Selvaro.Framework.TG_2000.Xml {

  using System;
  using System.Runtime.Serialization;


  public sealed class G50XmlException : ApplicationException {


    public G50XmlException() : base() {
    }


    public G50XmlException( string message ) : base( message ) {
    }


    public G50XmlException( SerializationInfo info, StreamingContext context ) : base( info, context ) {
    }


    public G50XmlException( string message, Exception innerException ) : base( message, innerException ) {
    }

  }

}
