/*
 * Builds, in its constructor, one SMTP sender and one POP receiver from a MailDataParam and hands
 * out those same two objects through the IXmlCommFactory methods. Both are created by reflection
 * on their non-public constructors, and the receiver is started before the constructor returns.
 */
using System;
using System.Reflection;

namespace Selvaro.Framework.CommunicationEngine.Kernel.G50Mail
{
    /// <summary>
    /// G50 xml通信 工厂类
    /// </summary>
    internal sealed class XmlMailFactory : IXmlCommFactory
    {
        #region 字段

        /// <summary>
        /// 通信参数基类
        /// </summary>
        private MailDataParam _param;

        /// <summary>
        /// 发送接口
        /// </summary>
        private IXmlSend _send;

        /// <summary>
        /// 接收接口
        /// </summary>
        private IXmlRecv _recv;

        #endregion

        #region 构造

        /// <summary>
        /// 初始化<see cref="T:Selvaro.Framework.CommunicationEngine.Kernel.G50Mail.XmlMailFactory"/>类的新实例。
        /// </summary>
        internal XmlMailFactory(XmlCommTypeParam param)
        {
            this._send = null;
            this._recv = null;
            // The check is on the exact type, so a subclass of MailDataParam is rejected too, and
            // the exception carries no message.
            if(param.GetType() != typeof(MailDataParam))
            {
                throw new ApplicationException();
            }
            this._param = (MailDataParam)param;
            Type type;
            const BindingFlags flag = BindingFlags.Instance | BindingFlags.NonPublic;
            Type[] paramsType = null;
            try
            {
                type = typeof(XmlSmtp);
                paramsType = new Type[0];
                object[] inParams = new object[0];
                // GetConstructor returns null when no matching non-public parameterless
                // constructor exists, and the resulting exception is caught below like any other.
                XmlSmtp smtp = (XmlSmtp)type.GetConstructor(flag, null, paramsType, null).Invoke(inParams);
                smtp.Server = this._param.SmtpServer;
                smtp.FromName = this._param.FromName;
                smtp.FromAddress = this._param.FromAddress;
                smtp.ToAddress = this._param.ToAddress;
                smtp.Subject = this._param.Subject;
                this._send = smtp;
            }
            catch(Exception)
            {
                // Any failure here, including from the property setters, is replaced by this
                // message and the original exception is dropped.
                throw new ApplicationException(StringResources.GetSecondString());
            }
            try
            {
                type = typeof(Pop);
                // The constructor must take exactly (string, string, string, int): server, user,
                // password and interval in seconds.
                paramsType = new Type[] { typeof(string), typeof(string), typeof(string), typeof(int) };
                object[] inParams = new object[] { this._param.PopServer, this._param.User, this._param.Password, this._param.IntervalSec };
                Pop pop = (Pop)type.GetConstructor(flag, null, paramsType, null).Invoke(inParams);
                // Start runs here, so receiving begins as soon as the factory exists; if it
                // throws, the constructor fails even though the sender was already built.
                pop.Start();
                this._recv = pop;
            }
            catch(Exception)
            {
                throw new ApplicationException(StringResources.GetSecondString());
            }
        }

        #endregion // 构造

        #region IXmlCommFactory 成员
        /// <summary>
        /// 创建发送接口
        /// </summary>
        public IXmlSend CreateXmlSend()
        {
            // Returns the instance built in the constructor on every call rather than a new one,
            // so all callers share it.
            if(null == this._send)
            {
                throw new InvalidOperationException(StringResources.GetFirstString());
            }
            return this._send;
        }

        /// <summary>
        /// 创建接收接口
        /// </summary>
        public IXmlRecv CreateXmlRecv()
        {
            if(null == this._recv)
            {
                throw new InvalidOperationException(StringResources.GetFirstString());
            }
            return this._recv;
        }
        #endregion // IXmlCommFactory 成员
    }
}
